/*
 * Tests core helpers, each on its own: the maintenance state file under the configured root path,
 * debounced file watching, flat JSON for key-value pairs, queues written keyed by name, the
 * AutoMapper profile, topic filters and message queueing, the data store state and the full
 * exception message. Work done on other threads is awaited with the shared Eventually helper, and
 * files go into fresh temporary directories.
 */
using AutoMapper;
using Elvalin.Kiosk.Core.Models.Converters;
using Elvalin.Kiosk.Core.Models.Data;
using Elvalin.Kiosk.Core.Models.Enums;
using Elvalin.Kiosk.Core.Models.Helpers;
using Elvalin.Kiosk.Core.Models.Requests;
using Elvalin.Kiosk.Core.Models.Requests.EventDispatcher;
using Elvalin.Kiosk.Core.Models.Responses.TaskQueue;
using Elvalin.Kiosk.Core.Models.Services.DataStore;
using Elvalin.Kiosk.Core.Models.Services.EventDispatcher;
using Elvalin.Kiosk.Core.Models.Services.Messages;
using Elvalin.Kiosk.Core.Models.Services.TaskQueque;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Elvalin.Kiosk.Tests
{
    public class CoreJobsTests
    {
        [Fact]
        public void MaintenanceStateIsKeptInTheRootPathFile()
        {
            // Pointing the shared configuration's RootPath at a new temp directory keeps the
            // maintenance file away from any real install; the file is expected as
            // elvalin.kiosk.maintenance under that root.
            var root = Directory.CreateTempSubdirectory().FullName;
            Utils.GetCommonConfiguration().RootPath = root;

            // Stopping before any start is expected to write no file at all.
            Maintenance.StopMaintenance(MaintenanceStateEnum.Failed);
            Assert.False(File.Exists(Path.Combine(root, "elvalin.kiosk.maintenance")));

            Maintenance.StartMaintenance();
            Maintenance.SetStepInfo("Step: copy", 40);
            // This call gives only a progress value, so the step text from the call before is
            // expected to stay: step "Step: copy" with progress 60.
            Maintenance.SetStepInfo(progress: 60);
            Maintenance.AddLogString("copied", "a.bin");
            Maintenance.AddLogString("checked");
            // While maintenance runs, the platform state is expected to be Initializing.
            Assert.Equal(PlatfomStateEnum.Initializing, Maintenance.GetPlatformState());

            Maintenance.StopMaintenance();
            // Setting Failed after the stop is expected to leave the recorded state Done, as the
            // next assertion checks.
            Maintenance.SetState(MaintenanceStateEnum.Failed);
            var info = Maintenance.MaintenanceInfo;
            Assert.Equal(MaintenanceStateEnum.Done, info.State);
            Assert.Equal(("Step: copy", 60), (info.Step, info.Progress));
            Assert.Equal(new[] { "copied", "checked" }, info.Logs.Select(l => l.Log));
            Assert.Equal("a.bin", info.Logs[0].Data);
            Assert.Equal(PlatfomStateEnum.UnInitilized, Maintenance.GetPlatformState());

            // With maintenance stopped the state was UnInitilized; any package config file, even
            // an empty JSON object, is expected to make it Initialized.
            File.WriteAllText(Utils.PackageConfigPath, "{}");
            Assert.Equal(PlatfomStateEnum.Initialized, Maintenance.GetPlatformState());
        }

        [Fact]
        public void FileWatcherRunsOncePerBurst()
        {
            var dir = Directory.CreateTempSubdirectory().FullName;
            var runs = 0;
            // A 3000 ms debounce means the six writes below, made in quick succession, are
            // expected to give exactly one run.
            using var watcher = new FileWatcher(dir, () => Interlocked.Increment(ref runs), debounce: 3000);

            for (var i = 0; i < 5; i++) File.WriteAllText(Path.Combine(dir, $"site{i}.conf"), "x");
            File.WriteAllText(Path.Combine(dir, "notes.txt"), "x");
            ZenrivanServiceTests.Eventually(() => runs > 0, "the burst gave no run");
            Assert.Equal(1, runs);

            // A deletion is expected to count as a change and give a second run.
            File.Delete(Path.Combine(dir, "site0.conf"));
            ZenrivanServiceTests.Eventually(() => runs > 1, "the delete gave no run");
            Assert.Equal(2, runs);

            var failingDir = Directory.CreateTempSubdirectory().FullName;
            var tries = 0;
            // This callback throws on its first call only; the later change must still run it, so
            // a failing run is expected not to stop the watcher.
            using var failingOnce = new FileWatcher(failingDir, () => { if (Interlocked.Increment(ref tries) == 1) throw new IOException("reload failed"); }, debounce: 200);
            File.WriteAllText(Path.Combine(failingDir, "a.conf"), "x");
            ZenrivanServiceTests.Eventually(() => tries > 0, "the change gave no run");
            File.WriteAllText(Path.Combine(failingDir, "b.conf"), "x");
            ZenrivanServiceTests.Eventually(() => tries > 1, "a failed run stopped later runs");
        }

        [Fact]
        public void KeyValuePairsAreOneFlatJsonObject()
        {
            var pairs = new KeyValuePairs
            {
                List = new List<KeyValue>
                {
                    new KeyValue { Key = "name", Value = "locker" },
                    new KeyValue { Key = "size", Value = 3 },
                    new KeyValue { Key = "sub", Value = new KeyValuePairs { List = new List<KeyValue> { new KeyValue { Key = "a", Value = true } } } }
                }
            };
            // The list is expected to become one object whose property names are the keys, and a
            // nested KeyValuePairs value becomes a nested object.
            Assert.Equal("{\"name\":\"locker\",\"size\":3,\"sub\":{\"a\":true}}", JsonConvert.SerializeObject(pairs));

            var read = JsonConvert.DeserializeObject<KeyValuePairs>("{\"k\":\"v\",\"n\":{\"x\":1}}");
            Assert.Equal(new[] { "k", "n" }, read.List.Select(p => p.Key));
            Assert.Equal("v", read.List[0].Value);
            // A nested object value is expected to come back as its JSON text, not as a
            // KeyValuePairs, so the test parses that text again.
            Assert.Equal(1, (int)JObject.Parse((string)read.List[1].Value)["x"]);
            // A JSON array is expected to give null rather than a list.
            Assert.Null(JsonConvert.DeserializeObject<KeyValuePairs>("[1,2]"));
        }

        [Fact]
        public void QueuesAreWrittenAsAnObjectKeyedByName()
        {
            var queues = new[]
            {
                new TaskGetInfoQueue { Name = "default", Tasks = new[] { new TaskGetInfoTaskState { RunAt = 5 } } },
                new TaskGetInfoQueue { Name = "rfid", Tasks = new TaskGetInfoTaskState[0] }
            };
            // The converter is expected to write the array as one object with a property per queue
            // Name, in array order, each holding that queue's tasks.
            var json = JObject.Parse(JsonConvert.SerializeObject(queues, new TaskGetInfoQueueConverter()));

            Assert.Equal(new[] { "default", "rfid" }, json.Properties().Select(p => p.Name));
            Assert.Equal(5, (long)json["default"][0]["RunAt"]);
            Assert.Empty(json["rfid"]);
            // Reading is expected to throw NotSupportedException.
            Assert.Throws<NotSupportedException>(() => JsonConvert.DeserializeObject<TaskGetInfoQueue[]>("{}", new TaskGetInfoQueueConverter()));
        }

        [Fact]
        public void MappingProfileMapsTaskTimesHandlersAndCommands()
        {
            var mapper = new MapperConfiguration(c => c.AddProfile<MappingProfile>()).CreateMapper();
            var task = new TaskInfo { Name = "scan", Delay = 1500, RetryCounter = 2, State = TaskStateEnum.Waiting, Created = new DateTime(2026, 1, 2, 3, 4, 5, DateTimeKind.Utc) };

            var waiting = mapper.Map<TaskGetInfoTaskState>(task);
            // For a waiting task, RunAt is expected to be Created in Unix milliseconds plus Delay,
            // so 1500 ms after creation; Started stays null and Retried takes RetryCounter, 2.
            Assert.Equal(new DateTimeOffset(task.Created).ToUnixTimeMilliseconds() + 1500, waiting.RunAt);
            Assert.Null(waiting.Started);
            Assert.Equal(2, waiting.Task.Retried);

            task.State = TaskStateEnum.Success;
            task.Started = task.Created.AddSeconds(10);
            task.Finished = task.Created.AddSeconds(12);
            var done = mapper.Map<TaskGetInfoTaskState>(task);
            // Once the task has succeeded, RunAt is expected to equal Started; Finished, 12 s
            // after creation, is Started (10 s) plus 2000 ms.
            Assert.Equal((TaskStateEnum.Success, done.Started.Value, done.Started.Value + 2000), (done.State, done.RunAt, done.Finished.Value));

            var native = mapper.Map<EventSubscription>(new AttachNativeEventHandlerRequest
            {
                EventName = "door",
                Service = new FakeService(),
                Handler = new PlatformNativeCall { Operation = "OnDoor", Params = "p" }
            });
            // The handler's Service is expected to be taken from the service's Name, "fake", with
            // Operation and Params copied from the native call.
            Assert.Equal(("fake", "OnDoor", "p"), (native.Handler.Service, native.Handler.Operation, native.Handler.Params));

            var command = mapper.Map<PlatformCommand>(new PlatformApiCommand { Service = "Locker", Operation = "Scan", Params = 7 });
            // Params is expected to map to Data and keep the boxed int 7.
            Assert.Equal(("Locker", "Scan", (object)7), (command.Service, command.Operation, command.Data));
        }

        [Fact]
        public void TopicSubscriberFiltersAndQueues()
        {
            var signal = new AutoResetEvent(false);
            var subscriber = new TopicSubscriber(signal)
            {
                Filter = new[] { new TopicFilter { Param = "cell.id", Op = "=", Value = 5 } }
            };
            // The dotted path cell.id is walked into the message; "5" as text is expected to match
            // the number 5, a JObject is walked the same way, a null message passes and an object
            // without the path fails.
            Assert.True(subscriber.CheckFilter(new { cell = new { id = "5" } }));
            Assert.False(subscriber.CheckFilter(JObject.Parse("{\"cell\":{\"id\":6}}")));
            Assert.True(subscriber.CheckFilter(null));
            Assert.False(subscriber.CheckFilter(new { other = 5 }));

            subscriber.Filter = new[]
            {
                new TopicFilter { Param = "cell.id", Op = "=", Value = 1 },
                new TopicFilter { Param = "missing.path", Op = "=", Value = 1 }
            };
            // Neither filter matches this message, so it is expected to be rejected.
            Assert.False(subscriber.CheckFilter(new { cell = new { id = 2 } }));
            subscriber.Filter = new[] { new TopicFilter { Param = "cell.id", Op = ">", Value = 1 } };
            // A ">" filter is expected to reject even an id of 2.
            Assert.False(subscriber.CheckFilter(new { cell = new { id = 2 } }));

            subscriber.Enqueue(new WebSocketResponse { RequestId = "a" });
            subscriber.Enqueue(new WebSocketResponse { RequestId = "b" });
            // The signal is expected to be set by the enqueues and to stay set until waited on;
            // MessageCount counts queued messages and Dequeue hands back the oldest first.
            Assert.True(signal.WaitOne(0));
            Assert.Equal(2, subscriber.MessageCount);
            Assert.Equal("a", subscriber.Dequeue().RequestId);
            Assert.Equal(1, subscriber.MessageCount);
        }

        [Fact]
        public void DataStoreStateKeepsKeysAndSubtrees()
        {
            var state = new DataStoreState();
            state.SetKey("locker.a", "1");
            state.SetKey("locker.b", "2");
            state.SetKey("other", "3");
            state.SetKey("locker.a", "10");
            // Setting an existing key replaces its value, and deleting an absent key is expected
            // not to throw.
            state.DeleteKey("absent");

            Assert.Equal("10", state.GetValue("locker.a"));
            Assert.Null(state.GetValue("absent"));
            // GetSubTree is expected to take keys by prefix and keep their full names; the order
            // is not relied on, hence the sort.
            Assert.Equal(new[] { "locker.a", "locker.b" }, state.GetSubTree("locker.").List.Select(p => p.Key).OrderBy(k => k));

            var copy = state.Clone();
            // Deleting from the clone is expected to leave the original's key in place.
            copy.DeleteKey("other");
            Assert.Equal("3", state.GetValue("other"));

            var update = new DataStoreState();
            update.SetKey("locker.b", "20");
            update.SetKey("new", "4");
            // Merge is expected to overwrite keys present in the update, add new ones and keep the
            // rest.
            state.Merge(update);
            Assert.Equal(("10", "20", "4"), (state.GetValue("locker.a"), state.GetValue("locker.b"), state.GetValue("new")));
        }

        [Fact]
        public void FullMessageWalksInnerExceptions()
        {
            Exception caught = null;
            try
            {
                try { throw new InvalidOperationException("inner"); }
                catch (Exception ex) { throw new ApplicationException("outer", ex); }
            }
            catch (Exception ex) { caught = ex; }

            var message = caught.GetFullMessage();
            // The full message is expected to start with the outer message, a newline and " STACK:
            // ", followed by " Inner: " with the inner message and " Inner stack: "; the test's
            // own method name comes from a stack trace.
            Assert.StartsWith("outer\n STACK: \n", message);
            Assert.Contains("\n Inner: inner Inner stack: ", message);
            Assert.Contains(nameof(FullMessageWalksInnerExceptions), message);
        }

        /// <summary>
        /// A minimal IService whose Name the mapping test expects to find as the handler's Service.
        /// </summary>
        private class FakeService : Elvalin.Kiosk.Core.Models.Interfaces.IService
        {
            public string Name => "fake";
            public ServiceTypeEnum ServiceProcessorType => ServiceTypeEnum.Native;
            public string[] Interfaces => new string[0];
        }
    }
}
