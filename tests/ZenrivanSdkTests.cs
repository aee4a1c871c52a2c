using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using SdkApi.Modules.Zenrivan.C001.Device;
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;
using SdkApi.Modules.Zenrivan.C001.Device.Msg;
using SdkApi.Modules.Zenrivan.C001.Device.Res;
using Xunit;
using ZenrivanBoardStandIn;

namespace Elvalin.Kiosk.Tests
{
    public sealed class ZenrivanSdkTests : IDisposable
    {
        private readonly int port = FreePort();
        private readonly ZenrivanCtrlServer server;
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
            Assert.True(reports.TryTake(out var report, 5000), $"no {typeof(T).Name} report");
            return Assert.IsType<T>(report);
        }

        private static BoardFrame NextFrame(ZenrivanBoard board)
        {
            Assert.True(board.Received.TryTake(out var frame, 5000), "the board received nothing");
            return frame;
        }

        private (ZenrivanBoard, ResDevOnline) Connect(int rs485Locks = 0)
        {
            var board = new ZenrivanBoard { Rs485Locks = rs485Locks, Serial = new byte[] { 9, 8, 7, 6 } };
            board.Connect("127.0.0.1", port);
            return (board, Next<ResDevOnline>());
        }

        [Fact]
        public void BoardComesOnlineAndIsAnsweredOnHeartBeat()
        {
            var (board, online) = Connect();
            using var _ = board;

            Assert.Equal(("127.0.0.1", "02:00:00:00:00:01", "C001"), (online.DevIPStr, online.MacStr, System.Text.Encoding.ASCII.GetString(online.DevType)));
            Assert.StartsWith("127.0.0.1:", online.DevIp);

            board.SendHeartBeat();
            var answer = NextFrame(board);
            Assert.Equal(((byte)eCmdType.HartBeat, (byte)eHartBeat.SoftHartBeat, true), (answer.Type, answer.Tag, answer.CrcOk));
        }

        [Fact]
        public void RequestsArriveWithTypeTagDataAndCrc()
        {
            var (board, online) = Connect();
            using var _ = board;

            server.SendAsync(online.DevIp, new ReqRfidMoreAntInventory { ReadTime = 3, AntNum = new byte[] { 1, 2 } });
            var inventory = NextFrame(board);
            Assert.Equal(((byte)eCmdType.RFID, (byte)eRFID.MoreAntCheck, true), (inventory.Type, inventory.Tag, inventory.CrcOk));
            Assert.Equal(new byte[] { 3, 1, 2, 0, 0 }, inventory.Data);

            server.SendAsync(online.DevIp, new Req485LockOpen { LockNum = 4 });
            var open = NextFrame(board);
            Assert.Equal(((byte)eCmdType.Rs485Lock, (byte)e485LockCmd.Unlock, true), (open.Type, open.Tag, open.CrcOk));
            Assert.Equal(new byte[] { 4 }, open.Data);

            Assert.IsType<InvalidOperationException>(Record.Exception(() => { server.SendAsync("127.0.0.1:1", new ReqOpenLock()); }));
        }

        [Fact]
        public void InventoryPushesEachTagThenEndsAfterStop()
        {
            var (board, online) = Connect();
            using var _ = board;
            board.Tags.AddRange(new[] { new BoardTag("E200A1", 1, 40), new BoardTag("E200B2", 2, 55), new BoardTag("E200C3", 3, 60) });

            server.SendAsync(online.DevIp, new ReqRfidMoreAntInventory { ReadTime = 1, AntNum = new byte[] { 1, 2 } });
            var first = Next<ResRFID>();
            var second = Next<ResRFID>();
            Assert.Equal((byte)eRFID.RealEpc, first.CmdTag);
            Assert.Equal(new[] { ("E200A1", 1, 40), ("E200B2", 2, 55) },
                new[] { first, second }.Select(r => (r.SingleTag.epc, r.SingleTag.antid, r.SingleTag.rssi)));

            server.SendAsync(online.DevIp, new ReqRfidStopInventory());
            Assert.Equal((byte)eRFID.EndRead, Next<ResRFID>().CmdTag);
        }

        [Fact]
        public void LockAndCardReportsAreParsed()
        {
            var (board, online) = Connect(rs485Locks: 2);
            using var _ = board;

            server.SendAsync(online.DevIp, new ReqOpenLock());
            Assert.Equal(1, Next<ResLock>().ElectLock);

            server.SendAsync(online.DevIp, new Req485LockAllOpen());
            Assert.Equal(new[] { (e485LockCmd.Unlock, (byte)1), (e485LockCmd.Unlock, (byte)2) },
                new[] { Next<Res485Lock>(), Next<Res485Lock>() }.Select(r => (r.LockCmd, r.LockNum)));
            board.CloseLock(2);
            var shut = Next<Res485Lock>();
            Assert.Equal((e485LockCmd.GetLockStaus, (byte)2, online.DevIp), (shut.LockCmd, shut.LockNum, shut.DevIp));

            board.SendCard("a1b2c3d4");
            Assert.Equal("A1B2C3D4", Next<ResHFCard>().IDNumStr);

            var single = new ZenrivanBoard();
            using var __ = single;
            single.Connect("127.0.0.1", port);
            Next<ResDevOnline>();
            single.CloseLock(1);
            Assert.False(Next<ResLockInitiative>().IsOpen);
        }

        [Fact]
        public void StreamIsCutIntoFramesPastNoiseAndShortReads()
        {
            var card = new ReqBase { CmdType = eCmdType.HFCard, CmdTag = (byte)eHFCard.NotifyIdCardNum, CmdData = new byte[] { 0x12, 0x34 } }.FrameData;
            using var raw = new TcpClient("127.0.0.1", port);
            var stream = raw.GetStream();

            stream.Write(new byte[] { 0x00, 0x16, 0x00, 0x55 }.Concat(card.Take(9)).ToArray());
            stream.Flush();
            Thread.Sleep(300);
            Assert.Empty(reports);
            stream.Write(card.Skip(9).Concat(card).ToArray());

            Assert.Equal("1234", Next<ResHFCard>().IDNumStr);
            Assert.Equal("1234", Next<ResHFCard>().IDNumStr);
        }
    }
}
