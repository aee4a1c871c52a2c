/*
 * Checks that starting an enroll session again while a poll is still running leaves polling on a
 * single loop. The fake device notes the managed thread of each poll and holds the first poll open
 * on an event, so the restart happens while the old loop is mid-poll. After the poll is let go,
 * every later poll must come from one thread.
 */
using System.Collections.Concurrent;
using Elvalin.Kiosk.SmartLocker.Device.Models;
using Elvalin.Kiosk.SmartLocker.Models.Requests;
using KioskHost;
using Xunit;

namespace Elvalin.Kiosk.Tests
{
    public class ContinuousRFIDHelperTests
    {
        /// <summary>
        /// Notes the thread of each poll; the first poll lasts until FirstPollEnds is set.
        /// </summary>
        private class PolledDevice : ISmartLockerRFIDAsyncDevice
        {
            public ManualResetEventSlim FirstPollEnds { get; } = new ManualResetEventSlim();
            public ConcurrentQueue<int> Threads { get; } = new ConcurrentQueue<int>();
            public bool StartAsyncScan() => true;
            public void StopAsyncScan() { }

            public EnrollItemsRequest EnrollItemsAsyncScan()
            {
                Threads.Enqueue(Environment.CurrentManagedThreadId);
                FirstPollEnds.Wait();
                return new EnrollItemsRequest { Channels = [] };
            }
        }

        [Fact]
        public void ASessionStartedAgainDuringAPollPollsOnOneLoop()
        {
            var device = new PolledDevice();
            var helper = new SmartLockerContinuosRFIDHelper(device, new TaskQueue(), CancellationToken.None);
            Assert.True(helper.StartEntroll());
            ZenrivanServiceTests.Eventually(() => device.Threads.Count == 1, "the session did not poll");

            // The restart runs on its own task so the test can release the held poll even if
            // StartEntroll blocks on it; the one-second wait gives the restart time to act while
            // the first poll is still held.
            var restart = Task.Run(() => helper.StartEntroll());
            restart.Wait(1000);
            device.FirstPollEnds.Set();
            Assert.True(restart.Result);
            // Only polls after the release count, and four of them are awaited so that a second
            // loop would show its thread before the single-thread check.
            var before = device.Threads.Count;
            ZenrivanServiceTests.Eventually(() => device.Threads.Count >= before + 4, "the new session did not poll");
            helper.StopEnroll();
            Assert.Single(device.Threads.Skip(before).Distinct());
        }
    }
}
