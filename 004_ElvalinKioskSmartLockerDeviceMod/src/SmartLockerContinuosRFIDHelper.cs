/*
 * Runs a continuous RFID scan on the task queue and gathers the tags it reads into a shared stash
 * of channels. StartEntroll stops any earlier loop, starts the device scan and, only if that
 * succeeds, queues a loop that polls the device roughly every 500 ms and merges each result by
 * device serial and channel. While the loop runs, GetSnapshotDelta returns the tags that are new
 * since its previous call. StopEnroll ends the loop and returns the whole stash. Both stash lists
 * are guarded by locking ChannelInfoStashFull.
 */
using System.Collections.Generic;
using Elvalin.Kiosk.SmartLocker.Models.Requests;
using Elvalin.Kiosk.SmartLocker.Device.Models;
using System.Threading;
using System.Threading.Tasks;
using Elvalin.Kiosk.SmartLocker.Models.Common;
using Elvalin.Kiosk.Core.Models.Interfaces;
using Newtonsoft.Json;
using System.Linq;
using Elvalin.Kiosk.Core.Models.Helpers;

namespace Elvalin.Kiosk.SmartLocker.Device.Models
{
    public class SmartLockerContinuosRFIDHelper
    {
        ISmartLockerRFIDAsyncDevice Device { get; }
        ITaskQueue Tasks { get; }
        Task RuningTask { get; set; }
        /// <summary>
        /// Linked to the source token, so cancelling either the caller's token or this source ends
        /// the loop.
        /// </summary>
        CancellationTokenSource StopToken { get; set; }
        CancellationToken SourceCancellationToken { get; set; }
        /// <summary>
        /// When false, each poll replaces the stash instead of adding to it, and the delta returns
        /// every stashed tag without removing repeats.
        /// </summary>
        bool CombineTags { get; set; }

        /// <summary>
        /// Tags gathered in the current session; this list is also the lock object that guards both
        /// lists.
        /// </summary>
        List<SmartLocker.Models.Requests.ChannelInfo> ChannelInfoStashFull = new List<SmartLocker.Models.Requests.ChannelInfo>();
        /// <summary>
        /// Copy of the full stash as it stood at the last GetSnapshotDelta, used to tell new tags
        /// from ones already reported.
        /// </summary>
        List<SmartLocker.Models.Requests.ChannelInfo> ChannelInfoStashSnapshot = new List<SmartLocker.Models.Requests.ChannelInfo>();

        public SmartLockerContinuosRFIDHelper(ISmartLockerRFIDAsyncDevice device, ITaskQueue taskQueue, CancellationToken cancellationToken)
        {
            this.Tasks = taskQueue;
            this.Device = device;
            this.RuningTask = null;
            this.SourceCancellationToken = cancellationToken;
            // Created here so that StopAndWaitTask can cancel it and StartEntroll can dispose it
            // even before the first session.
            this.StopToken = CancellationTokenSource.CreateLinkedTokenSource(this.SourceCancellationToken);
        }

        public bool StartEntroll(bool combineTags = true)
        {
            CombineTags = combineTags;
            // Ends any earlier session's loop before the device scan is restarted, so two loops
            // never write to the stash at once.
            StopAndWaitTask();
            var started = Device.StartAsyncScan();
            // A fresh source is needed because the previous one was cancelled in StopAndWaitTask;
            // its loop has ended there, so the old source is released.
            StopToken.Dispose();
            StopToken = CancellationTokenSource.CreateLinkedTokenSource(SourceCancellationToken);
            // If the device did not start, no loop is queued and the stash keeps the previous
            // session's contents.
            if (started) RuningTask = Tasks.RegisterAndRun(new Core.Models.Requests.TaskQueue.TaskAddRequest() { Action = () =>
            {
                // Clearing happens inside the queued task, so a new session starts empty only once
                // the task actually runs.
                lock (ChannelInfoStashFull)
                {
                    ChannelInfoStashFull.Clear();
                    ChannelInfoStashSnapshot.Clear();
                }
                while(!StopToken.Token.IsCancellationRequested){
                    var tags = Device.EnrollItemsAsyncScan();
                    lock(ChannelInfoStashFull){
                        // Without combining, only the channels from the latest poll remain.
                        if(!CombineTags) ChannelInfoStashFull.Clear();
                        foreach(var chan in tags.Channels){
                            // Channels are matched on channel number and device serial together;
                            // for example, channel 1 on two devices gives two separate entries.
                            var channel = ChannelInfoStashFull.FirstOrDefault(t => t.Channel == chan.Channel && t.DeviceSerialNumber == chan.DeviceSerialNumber);
                            if(channel == null){
                                ChannelInfoStashFull.Add(chan);
                            }else{
                                // Concat keeps repeats, so a tag read in three polls is stored
                                // three times; StopEnroll returns it that way, while the combining
                                // delta reports it once.
                                channel.UIDs = channel.UIDs.Concat(chan.UIDs).ToArray();
                            }
                        }
                    }
                    // Pause between polls, which is given the stop token.
                    Core.Models.Helpers.Utils.Wait(500, StopToken.Token);
                }
            }, Queue="device/rfid/scan", Name="Continuous scan"});
            return started;
        }

        /// <summary>
        /// A failure to stop the device scan is swallowed so the token is still cancelled. A loop
        /// still running is waited for, so it cannot go on under the next session's token.
        /// </summary>
        private void StopAndWaitTask()
        {
            try{
                Device.StopAsyncScan();
            }catch{}
            StopToken.Cancel();
            if(RuningTask != null){
                RuningTask.Wait();
            }
        }
        public EnrollItemsRequest StopEnroll()
        {
            // The loop is stopped first so the stash no longer changes while it is being copied.
            StopAndWaitTask();
            lock(ChannelInfoStashFull){
                return new EnrollItemsRequest(){
                    Channels = ChannelInfoStashFull.ToArray()
                };
            }
        }

        /// <summary>
        /// Returns tags not present in the previous snapshot, grouped by device and antenna, then
        /// makes the current stash the new snapshot.
        /// </summary>
        public EnrollItemsRequest GetSnapshotDelta(){
            var tagList = new List<(string Serial, TagData Tag)>();
            var snapshotList = new List<SmartLocker.Models.Requests.ChannelInfo>();
            lock(ChannelInfoStashFull){
                // Unique codes of every tag held at the previous call; the loop clears the
                // snapshot when it starts, so on the first call of a session every tag counts as
                // new.
                var tagsAlreadyRead = ChannelInfoStashSnapshot.SelectMany(t => t.UIDs).Select(t => t.GetUniqueCode()).Distinct().ToArray();
                foreach(var chan in ChannelInfoStashFull){
                    foreach(var tag in chan.UIDs){
                        // When combining, a tag is kept only if neither an earlier delta nor this
                        // one already holds it; for example, a tag stored three times yields one
                        // entry.
                        if(!CombineTags || 
                        (!tagsAlreadyRead.Contains(tag.GetUniqueCode()) &&
                         !tagList.Any(t => t.Tag.GetUniqueCode() == tag.GetUniqueCode())))
                        {
                            tagList.Add((chan.DeviceSerialNumber, tag));
                        }
                    }
                }
                // Output channels come from each tag's device serial and Antenna, not the stash
                // channel it was stored under.
                var driverChannels = tagList.Select(t=>(t.Serial, t.Tag.Antenna)).Distinct().ToArray();
                foreach(var channelId in driverChannels){
                    var channel = new SmartLocker.Models.Requests.ChannelInfo();
                    channel.UIDs = tagList.Where(t => (t.Serial, t.Tag.Antenna) == channelId).Select(t => t.Tag).ToArray();
                    channel.DeviceSerialNumber = channelId.Serial;
                    channel.Channel = channelId.Antenna;
                    snapshotList.Add(channel);
                }
                // Deep copy made through a JSON round trip, so later Concat calls that replace
                // stash channels' UIDs do not change the snapshot.
                ChannelInfoStashSnapshot = JsonConvert.DeserializeObject<List<SmartLocker.Models.Requests.ChannelInfo>>(JsonConvert.SerializeObject(ChannelInfoStashFull));
            }
            var diff = new EnrollItemsRequest(){
                Channels = snapshotList.ToArray()
            };
            return diff;
        }
    }
}
