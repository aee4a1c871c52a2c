using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using SdkApi.Modules.Zenrivan.C001.Device;
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;
using SdkApi.Modules.Zenrivan.C001.Device.Msg;
using SdkApi.Modules.Zenrivan.C001.Device.Msg._0x29_Weigh;
using SdkApi.Modules.Zenrivan.C001.Device.Res;
using Xunit;
using ZenrivanBoardStandIn;

namespace Elvalin.Kiosk.Tests
{
    public sealed class ZenrivanSdkTests : IDisposable
    {
        private readonly int port = FreePort();
        private readonly ZenrivanCtrlServer server;
        /// <summary>
        /// Receives the reports of all six notify events, so Next sees them in the order they were
        /// raised.
        /// </summary>
        private readonly BlockingCollection<ResBase> reports = new BlockingCollection<ResBase>();

        public ZenrivanSdkTests()
        {
            server = new ZenrivanCtrlServer("127.0.0.1", port);
            server.dNotifyDeviceOnline += reports.Add;
            server.dNotifyRFID += reports.Add;
            server.dNotifyLockInitiative += reports.Add;
            server.dNotifyLock += reports.Add;
            server.dNotify485Lock += reports.Add;
            server.dNotifyHF += reports.Add;
            server.OnStart();
        }

        public void Dispose() => server.Dispose();

        /// <summary>
        /// Lets the system pick a free port and then frees it for the server; another process could
        /// take it in between.
        /// </summary>
        internal static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var free = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return free;
        }

        private T Next<T>() where T : ResBase
        {
            // Fails if no report comes within 5 seconds or if the next report is of another type.
            Assert.True(reports.TryTake(out var report, 5000), $"no {typeof(T).Name} report");
            return Assert.IsType<T>(report);
        }

        private static BoardFrame NextFrame(ZenrivanBoard board)
        {
            Assert.True(board.Received.TryTake(out var frame, 5000), "the board received nothing");
            return frame;
        }

        private (ZenrivanBoard, ResDevOnline) Connect()
        {
            // Connecting the board makes the server report the device as online, which Connect
            // waits for.
            var board = new ZenrivanBoard { Serial = new byte[] { 9, 8, 7, 6 } };
            board.Connect("127.0.0.1", port);
            return (board, Next<ResDevOnline>());
        }

        [Fact]
        public void BoardComesOnlineAndIsAnsweredOnHeartBeat()
        {
            var (board, online) = Connect();
            using var _ = board;

            // DevIPStr is the bare address, while DevIp adds the port and is the key SendAsync
            // takes.
            Assert.Equal(("127.0.0.1", "02:00:00:00:00:01", "C001"), (online.DevIPStr, online.MacStr, System.Text.Encoding.ASCII.GetString(online.DevType)));
            Assert.StartsWith("127.0.0.1:", online.DevIp);

            board.SendHeartBeat();
            var answer = NextFrame(board);
            // The board gets an answer with the heartbeat type and tag and a valid check value.
            Assert.Equal(((byte)eCmdType.HartBeat, (byte)eHartBeat.SoftHartBeat, true), (answer.Type, answer.Tag, answer.CrcOk));
        }

        [Fact]
        public void RequestsArriveWithTypeTagDataAndCrc()
        {
            var (board, online) = Connect();
            using var _ = board;

            // The lock number is sent as the single data byte.
            server.SendAsync(online.DevIp, new Req485LockOpen { LockNum = 4 });
            var open = NextFrame(board);
            Assert.Equal(((byte)eCmdType.Rs485Lock, (byte)e485LockCmd.Unlock, true), (open.Type, open.Tag, open.CrcOk));
            Assert.Equal(new byte[] { 4 }, open.Data);

            // Short user ids are front-padded, and each field stands at its documented offset.
            byte[] Sent(ReqBase request)
            {
                server.SendAsync(online.DevIp, request);
                var frame = NextFrame(board);
                Assert.Equal(((byte)request.CmdType, request.CmdTag), (frame.Type, frame.Tag));
                return frame.Data;
            }
            // The user id "0102" is read as the bytes 1 and 2 and front-padded to six bytes,
            // followed by Id 5.
            Assert.Equal(new byte[] { 0, 0, 0, 0, 1, 2, 5 }, Sent(new ReqGetFingerTemple { UserId = "0102", Id = 5 }));
            // "0A" fills six bytes as 0x0A, then the finger id 1 and the template bytes AA BB.
            Assert.Equal(new byte[] { 0, 0, 0, 0, 0, 0, 0x0A, 1, 0xAA, 0xBB }, Sent(new ReqFingerTempleToDeviceUid6 { UserIDStr = "0A", FingerID = 1, TemplateStr = "AABB" }));
            // The delete requests put a 1 for a user or a 2 for a template before a four-byte user
            // id, "7" becoming 0, 0, 0, 7.
            Assert.Equal(new byte[] { 1, 0, 0, 0, 7 }, Sent(new ReqFingerprintDeleteUser { UserId = "7" }));
            Assert.Equal(new byte[] { 2, 0, 0, 0, 7 }, Sent(new ReqFingerprintDeleteTemplate { UserId = "7" }));
            Assert.Equal(new byte[] { 3 }, Sent(new ReqWeightGetCalibrationArg { ScaleAddr = 3 }));
            var reportOn = new ReqHfr8ReportOnOff { OnOff = true };
            Assert.Equal(new byte[] { 1 }, Sent(reportOn));
            // The report switch request is tagged with the ReportOnOff value.
            Assert.Equal((byte)eHfr8Module.ReportOnOff, reportOn.CmdTag);

            // Sending to an address with no connected board throws InvalidOperationException at
            // once instead of returning a failed task.
            Assert.IsType<InvalidOperationException>(Record.Exception(() => { server.SendAsync("127.0.0.1:1", new ReqOpenLock()); }));
        }

        [Fact]
        public void StreamIsCutIntoFramesPastNoiseAndShortReads()
        {
            var card = new ReqBase { CmdType = eCmdType.HFCard, CmdTag = (byte)eHFCard.NotifyIdCardNum, CmdData = new byte[] { 0x12, 0x34 } }.FrameData;
            using var raw = new TcpClient("127.0.0.1", port);
            var stream = raw.GetStream();

            var heartBeat = new ReqBase { CmdType = eCmdType.HartBeat, CmdTag = (byte)eHartBeat.SoftHartBeat }.FrameData;
            // Four stray bytes come first, then a full heartbeat, then only the first nine bytes
            // of the card frame.
            stream.Write(new byte[] { 0x00, 0x16, 0x00, 0x55 }.Concat(heartBeat).Concat(card.Take(9)).ToArray());
            // The heartbeat's answer shows the server has read the cut-off frame before the rest
            // is sent.
            stream.ReadTimeout = 5000;
            Assert.True(stream.Read(new byte[64]) > 0);
            // The rest of the first card frame is sent together with a second whole card frame.
            stream.Write(card.Skip(9).Concat(card).ToArray());

            // Both card frames are read as reports, with the bytes 0x12 and 0x34 shown as "1234".
            Assert.Equal("1234", Next<ResHFCard>().IDNumStr);
            Assert.Equal("1234", Next<ResHFCard>().IDNumStr);
        }
    }
}
