// The kiosk platform's part, and no more, for starting the device services outside the platform:
// a console logger, a service manager holding the services and the task queue, a task queue that
// runs each task on its own task, a JSON settings file as configuration, and a processor that
// calls [PlatformOperation] methods by name and prints the messages services send.
using System.Collections.Concurrent;
using System.Reflection;
using System.Runtime.ExceptionServices;
using Elvalin.Kiosk.Core.Models.Data;
using Elvalin.Kiosk.Core.Models.Helpers;
using Elvalin.Kiosk.Core.Models.Interfaces;
using Elvalin.Kiosk.Core.Models.Requests.Messages;
using Elvalin.Kiosk.Core.Models.Requests.TaskQueue;
using Elvalin.Kiosk.Core.Models.Responses;
using Elvalin.Kiosk.Core.Models.Responses.TaskQueue;
using Elvalin.Kiosk.SmartLocker.Device.Models;
using Elvalin.Kiosk.SmartLocker.Device.Zenrivan;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace KioskHost
{
    /// <summary>
    /// Logs go to standard error, which keeps them apart from the results and messages Program
    /// prints on standard output. A line reads like "12:03:04.567 info [SmartKioskZenrivanService]
    /// text".
    /// </summary>
    public class ConsoleLogger<T> : IPlatformLogger<T>
    {
        private static void Write(string level, string message) => Console.Error.WriteLine($"{DateTime.Now:HH:mm:ss.fff} {level} [{typeof(T).Name}] {message}");
        public void LogInformation(string message) => Write("info", message);
        public void LogError(string message) => Write("error", message);
        public void LogDebug(string message) => Write("debug", message);
        public void LogWarning(string message) => Write("warn", message);
        public void LogTrace(string message) => Write("trace", message);
        public void LogCritical(string message) => Write("critical", message);
    }

    /// <summary>
    /// Runs every task at once on a task of its own; queues, delays and retries are the platform's.
    /// </summary>
    public class TaskQueue : ITaskQueue
    {
        /// <summary>
        /// Starts request.Action at once and ignores every other field of the request. LongRunning
        /// gives it a dedicated thread, so a blocking loop does not hold a pool thread.
        /// </summary>
        public Task RegisterAndRun(TaskAddRequest request) => Task.Factory.StartNew(request.Action, TaskCreationOptions.LongRunning);

        /// <summary>
        /// This and every operation below throw NotSupportedException, so a service that calls them
        /// fails under this host.
        /// </summary>
        public void AddQueue(TaskQueueAddRequest request) => throw new NotSupportedException();
        public void EmptyQueue(TaskQueueEmptyRequest request) => throw new NotSupportedException();
        public void RemoveQueue(TaskQueueEmptyRequest request) => throw new NotSupportedException();
        public void RemoveQueueAsync(TaskQueueEmptyRequest request) => throw new NotSupportedException();
        public TaskGetInfoResponse GetInfo() => throw new NotSupportedException();
        public TaskGetInfoTaskState[] GetTasksByTag(TaskQueueGetByTagRequest request) => throw new NotSupportedException();
        public TaskStateResponse GetTaskRunInfo(TaskInfoRequest request) => throw new NotSupportedException();
        public TaskQueueAddResponse AddTask(TaskAddRequest request) => throw new NotSupportedException();
        public void CancelTask(TaskInfoRequest request) => throw new NotSupportedException();
        public void CancelTaskAsync(TaskInfoRequest request) => throw new NotSupportedException();
    }

    public class ServiceManager : IServiceManager
    {
        private readonly List<IService> services = new List<IService>();

        public ITaskQueue TaskQueue { get; } = new TaskQueue();

        /// <summary>
        /// Matches on the interface names each service lists in Interfaces, not on its CLR type.
        /// </summary>
        public IService[] GetByInterface(string interfaceName) => services.Where(s => s.Interfaces.Contains(interfaceName)).ToArray();
        /// <summary>
        /// The first service with that name wins, so later services with the same name cannot be
        /// reached.
        /// </summary>
        public IService GetByName(string name) => services.FirstOrDefault(s => s.Name == name);
        public IService[] GetByType(Type type) => services.Where(type.IsInstanceOfType).ToArray();
        public T[] GetByType<T>() where T : class => services.OfType<T>().ToArray();
        /// <summary>
        /// The task queue is checked first, so GetInterfaceByType&lt;ITaskQueue&gt;() returns the
        /// host's queue.
        /// </summary>
        public T GetInterfaceByType<T>() where T : class => TaskQueue as T ?? services.OfType<T>().FirstOrDefault();
        public IService[] GetServices() => services.ToArray();
        /// <summary>
        /// No duplicate check is made and the list is not locked.
        /// </summary>
        public void RegisterService(IService service) => services.Add(service);
        public void Unregister(IService service) => services.Remove(service);
    }

    /// <summary>
    /// Values as container / section / key in a JSON settings file; SetValue is kept in memory.
    /// </summary>
    public class JsonConfiguration : IPlatformConfiguration
    {
        private readonly string path;
        private JObject settings;

        public JsonConfiguration(string path)
        {
            this.path = path;
            ReloadConfiguration();
        }

        /// <summary>
        /// Replaces the whole object, so values added by SetValue are lost. A missing file or
        /// invalid JSON throws.
        /// </summary>
        public void ReloadConfiguration() => settings = JObject.Parse(File.ReadAllText(path));

        public string GetValue(string container, string section, string key)
        {
            // An absent path throws KeyNotFoundException, and so does a JSON null, because it
            // casts to a null string.
            return Find(container, section, key) ?? throw new KeyNotFoundException($"{container}/{section}/{key} is not set");
        }

        private string Find(string container, string section, string key) => (string)settings[container]?[section]?[key];

        public bool GetBoolValue(string container, string section, string key, bool defaultValue = false)
        {
            // A JSON true casts to "True", which parses. Text such as "yes" falls back to
            // defaultValue.
            return bool.TryParse(Find(container, section, key), out var value) ? value : defaultValue;
        }

        public int GetIntValue(string container, string section, string key, int defaultValue = 0)
        {
            // A JSON 5 reads as 5, while 5.5 or "abc" fail to parse and give defaultValue.
            return int.TryParse(Find(container, section, key), out var value) ? value : defaultValue;
        }

        public void SetValue(string container, string section, string key, string value)
        {
            lock (settings)
            {
                // ??= creates a missing container or section object, for example "Zenrivan" → {}.
                // An existing non-object value there makes the cast throw.
                var containerObject = (JObject)(settings[container] ??= new JObject());
                var sectionObject = (JObject)(containerObject[section] ??= new JObject());
                // Stored as a string in memory only; the file is never written.
                sectionObject[key] = value;
            }
        }
    }

    public class Processor : IPlatformProcessor
    {
        private readonly IServiceManager serviceManager;

        public Processor(IServiceManager serviceManager)
        {
            this.serviceManager = serviceManager;
        }

        /// <summary>
        /// Every message sent through "Messages"/"send", as it was printed.
        /// </summary>
        public BlockingCollection<SendMessageRequest> Sent { get; } = new BlockingCollection<SendMessageRequest>();

        /// <summary>
        /// Calls the service's [PlatformOperation] method of that name, its one parameter read
        /// from data.
        /// </summary>
        public object Invoke(string serviceName, string operation, object data)
        {
            // Message sends are handled here before any service lookup. The data is converted
            // through JSON to SendMessageRequest, printed, recorded in Sent, and null is returned.
            if (serviceName == "Messages" && operation == "send")
            {
                var message = JToken.FromObject(data).ToObject<SendMessageRequest>();
                Console.WriteLine($"message {message.Topic}: {JsonConvert.SerializeObject(message.Params)}");
                Sent.Add(message);
                return null;
            }

            var service = serviceManager.GetByName(serviceName) ?? throw new KeyNotFoundException($"No service {serviceName}");
            // Takes the first public method whose name matches exactly (case-sensitive) and
            // carries the attribute. Among overloads, whichever GetMethods lists first is used.
            var method = service.GetType().GetMethods().FirstOrDefault(m => m.Name == operation && m.GetCustomAttribute<PlatformOperationAttribute>() != null)
                         ?? throw new KeyNotFoundException($"{serviceName} has no operation {operation}");
            // Each parameter gets data converted through JSON to its own type, so every parameter
            // of a two-parameter method gets the same data. Null data passes null, which
            // reflection turns into the default for a value-type parameter.
            var args = method.GetParameters().Select(p => data == null ? null : JToken.FromObject(data).ToObject(p.ParameterType)).ToArray();
            try
            {
                return method.Invoke(service, args);
            }
            catch (TargetInvocationException ex)
            {
                // Rethrows the service's own exception with its original stack instead of the
                // reflection wrapper. The bare throw below is never reached and only closes the
                // block.
                ExceptionDispatchInfo.Throw(ex.InnerException);
                throw;
            }
        }

        public PlatformResponse ProcessCommand(PlatformCommand command, CancellationToken cancellationToken)
            => ProcessCommand(command.Service, command.Operation, cancellationToken, command.Data);

        public PlatformResponse<T> ProcessCommand<T>(PlatformCommand command, CancellationToken cancellationToken)
            => ProcessCommand<T>(command.Service, command.Operation, cancellationToken, command.Data);

        public PlatformResponse<T> ProcessCommand<T>(string serviceName, string operation, CancellationToken cancellationToken, object data = null)
        {
            var result = Invoke(serviceName, operation, data);
            // The result is converted to T through JSON, for example an int 3 becomes 3L for long.
            // A null result gives default(T).
            return new PlatformResponse<T> { Data = result == null ? default : JToken.FromObject(result).ToObject<T>() };
        }

        /// <summary>
        /// The untyped form returns the method's result as it is.
        /// </summary>
        public PlatformResponse ProcessCommand(string serviceName, string operation, CancellationToken cancellationToken, object data = null)
            => new PlatformResponse { Data = Invoke(serviceName, operation, data) };

        public void RegisterProcessor(IServiceProcessor serviceProcessor) => throw new NotSupportedException();

        public void StartServices()
        {
            // Only services implementing IStartableService are started, in registration order.
            foreach (var service in serviceManager.GetServices().OfType<IStartableService>())
                service.StartService();
        }

        public void StopServices()
        {
            foreach (var service in serviceManager.GetServices().OfType<IStartableService>())
                service.StopService();
        }
    }

    /// <summary>
    /// One device service as the platform runs it: created with the host's parts, given its
    /// devices and started.
    /// </summary>
    public class PlatformHost
    {
        public ServiceManager ServiceManager { get; } = new ServiceManager();

        public Processor Processor { get; }

        public JsonConfiguration Configuration { get; }

        public IStartableService Service { get; }

        public PlatformHost(string serviceName, string settingsPath, string devicesPath)
        {
            // The processor shares this ServiceManager, so Invoke finds the service registered
            // below.
            Processor = new Processor(ServiceManager);
            Configuration = new JsonConfiguration(settingsPath);
            // An unknown name throws ArgumentException before anything is registered or started.
            Service = serviceName switch
            {
                "Device.Zenrivan" => new SmartKioskZenrivanService(new ConsoleLogger<SmartKioskZenrivanService>(), ServiceManager, Processor, Configuration),
                "RFIDDevice.Silion" => new Elvalin.Kiosk.SmartLocker.Device.Silion.RFID.Services.SmartKioskRFIDService(
                    new ConsoleLogger<Elvalin.Kiosk.SmartLocker.Device.Silion.RFID.Services.SmartKioskRFIDService>(), ServiceManager, Processor, Configuration),
                "SmartKioskRFIDService.Silion" => new Elvalin.Kiosk.SmartLocker.Device.Readers.RFID.Services.SmartKioskRFIDService(
                    new ConsoleLogger<Elvalin.Kiosk.SmartLocker.Device.Readers.RFID.Services.SmartKioskRFIDService>(), ServiceManager, Processor, Configuration),
                _ => throw new ArgumentException($"Unknown service {serviceName}")
            };
            // Registration must come before Run, because Run finds the service through
            // GetByName(Service.Name).
            ServiceManager.RegisterService(Service);
            // The device list is passed to SetDevices before StartServices, so the service already
            // has its devices when it starts. A missing or malformed file throws here.
            Run("SetDevices", JsonConvert.DeserializeObject<SmartKioskDeviceInfo[]>(File.ReadAllText(devicesPath)));
            Processor.StartServices();
        }

        /// <summary>
        /// Calls an operation of the service, as a typed command does.
        /// </summary>
        public object Run(string operation, object data = null) => Processor.Invoke(Service.Name, operation, data);
    }
}
