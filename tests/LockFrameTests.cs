/*
 * Builds lock-board frames with LockMessage and reads them back through the response classes,
 * checking the bytes, the parsed board, type and channel states, and the messages given for
 * damaged, empty or bad-header frames. Each test encodes first and then decodes, so a change to
 * either side of the frame format shows up here.
 */
using Elvalin.Kiosk.SmartLocker.Device.Locks;
using Xunit;

namespace Elvalin.Kiosk.Tests
{
    public class LockFrameTests
    {
        [Fact]
        public void SingleLockReplyIsReadBack()
        {
            // The data bytes 0, 3, 1 come back as channel 3 with status Close, so the channel is
            // the second data byte and the status the third.
            var frame = new LockMessage { BoardId = 2, MessageType = MessageType.ReadSingleLock, Data = new byte[] { 0, 3, 1 } }.Message();

            // Only the first seven bytes are fixed here; the rest of the frame is the data
            // followed by its check byte.
            Assert.Equal(new byte[] { 0x57, 0x4B, 0x4C, 0x59, 11, 2, 0x83 }, frame.Take(7));
            Assert.True(LockResponse.IsValidMessage(frame));
            var reply = new SingleLockResponse(frame);
            Assert.True(reply.IsSuccess);
            Assert.Equal(2, reply.BoardId);
            Assert.Equal(MessageType.ReadSingleLock, reply.MessageType);
            Assert.Equal(3, reply.State.Channel);
            Assert.Equal(LockStatusEnum.Close, reply.State.Status);
        }

        [Fact]
        public void AllLocksReplyListsEveryChannelAndChecksItsLength()
        {
            // The second data byte, 3, is the channel count, and the three bytes after it give one
            // status each for channels 1 to 3: 1 reads as Close, 0 as Open, 0xff as LockCross.
            var frame = new LockMessage { BoardId = 1, MessageType = MessageType.ReadAllLocks, Data = new byte[] { 0, 3, 1, 0, 0xff } }.Message();

            var reply = new AllLockResponse(frame);
            Assert.Equal(new[] { (1, LockStatusEnum.Close), (2, LockStatusEnum.Open), (3, LockStatusEnum.LockCross) },
                reply.States.Select(s => (s.Channel, s.Status)));

            // This frame still claims three channels but carries only one status byte, so the
            // constructor throws ArgumentException instead of returning fewer states.
            var shortFrame = new LockMessage { BoardId = 1, MessageType = MessageType.ReadAllLocks, Data = new byte[] { 0, 3, 1 } }.Message();
            Assert.Throws<ArgumentException>(() => new AllLockResponse(shortFrame));
        }

        [Fact]
        public void DamagedFramesAreRejected()
        {
            var frame = new LockMessage { BoardId = 1, MessageType = MessageType.OpenLock, Data = new byte[] { 0 } }.Message();
            // Flipping the lowest bit of the last byte breaks the check value while leaving the
            // frame's length and header as they were.
            frame[^1] ^= 0x01;

            Assert.False(LockResponse.IsValidMessage(frame));
            var reply = new LockResponse(frame);
            Assert.False(reply.IsSuccess);
            Assert.Equal("Invalid crc", reply.ResultMessage);

            // A frame built without Data is reported as "No data" rather than as a check failure.
            var empty = new LockResponse(new LockMessage { BoardId = 1, MessageType = MessageType.OpenLock }.Message());
            Assert.Equal((false, "No data"), (empty.IsSuccess, empty.ResultMessage));

            var badHeader = new LockMessage { BoardId = 1, MessageType = MessageType.OpenLock }.Message();
            // Zeroing the first header byte, with the check byte left as built, gives "Invalid
            // header" and not "Invalid crc".
            badHeader[0] = 0;
            Assert.Equal("Invalid header", new LockResponse(badHeader).ResultMessage);
        }
    }
}
