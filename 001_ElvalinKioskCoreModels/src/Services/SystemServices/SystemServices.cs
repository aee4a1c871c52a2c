using Elvalin.Kiosk.Core.Models.Data;
using Elvalin.Kiosk.Core.Models.Enums;
using Elvalin.Kiosk.Core.Models.Helpers;
using Elvalin.Kiosk.Core.Models.Interfaces;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Runtime;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace Elvalin.Kiosk.Core.Models.Services.SystemServices;

/// <summary>
/// Keeps a process-wide list of helper programs and starts, checks and stops them; the list is
/// static, so every instance returned by Instance shares it.
/// </summary>
public class SystemServices : ISystemServices
{
    public const string PLATFORM_SERVICE_CODE = "platform";
    private bool IsDevelopmentMode  {get; set; } = false;  

    public static string RootPath = "config";

    // Platform stop timeout (graceful): 3 minutes.

    private static readonly TimeSpan StopTimeout = TimeSpan.FromMinutes(3);

    [DllImport("libc", SetLastError = true)]
    private static extern int kill(int pid, int sig);

    private const int SIGTERM = 15;

    [DllImport("kernel32.dll", SetLastError = true)]
    private static extern bool GenerateConsoleCtrlEvent(uint dwCtrlEvent, uint dwProcessGroupId);

    [DllImport("kernel32.dll", SetLastError = true)]
    private static extern bool SetConsoleCtrlHandler(IntPtr handler, bool add);

    private const uint CTRL_BREAK_EVENT = 1;

    public void Initilize(bool IsDevelopment = false)
    {
        // Runs only once per process; later calls return early because the shared list is already
        // filled.
        if (Services.Count > 0) return;

        // The parameter is not used; the mode comes from Utils.IsDevelopment.
        IsDevelopmentMode = Helpers.Utils.IsDevelopment;

        // In development mode the platform entry is not added, so EmitServiceStarted matches the
        // platform by its code instead.
        if (!IsDevelopmentMode)
        {
            this.AddService(new SystemServiceInfo()
            {
                Name = "services.platform",
                Code = SystemServices.PLATFORM_SERVICE_CODE,
                ExePath = Path.Combine(Helpers.Utils.ExePath, Helpers.Utils.StartupExe),
                Arguments = SystemServices.PLATFORM_SERVICE_CODE,
                Type = SystemServiceTypeEnum.Platform
            });
        }

        // Packages from services.json are added after the platform, so StopServices, which walks
        // the list in reverse, stops them before the platform.
        var serv = LoadExternalServices();

        foreach (var item in serv)
        {
            this.AddService(item);
        }
    }

    public void AddService(string name, string exe, string code, string arguments = "")
    {
        var system = new SystemServiceInfo()
        {
            Name = name,
            Code = code,
            ExePath = exe,
            Arguments = arguments
        };

        this.AddService(system);
    }

    public static ISystemServices Instance()
    {
        return new SystemServices();
    }

    /// <summary>
    /// Re-attaches each entry to a running process whose command line matches, so processes started
    /// outside this class also count as running.
    /// </summary>
    private void CheckServicesState()
    {
        var prc = GetAllProcesses();

        lock (Services)
        {
            foreach (var item in Services)
            {
                SetServiceProcess(item, prc);
            }
        }
    }

    private string ServiceConfigFile
    {
        // Resolved against the current working directory, so the file location depends on where
        // the program was started.
        get { return Path.Combine(Path.GetFullPath(RootPath), "services.json"); }
    }

    private SystemServiceInfo[] LoadExternalServices()
    {
        if (File.Exists(ServiceConfigFile))
        {
            // A file holding only "null" deserializes to null, and the callers then fail when they
            // enumerate it.
            return JsonConvert.DeserializeObject<SystemServiceInfo[]>(File.ReadAllText(ServiceConfigFile));
        }

        return new SystemServiceInfo[0];
    }

    private void SaveExternalServices(SystemServiceInfo[] serviceInfos)
    {
        File.WriteAllText(ServiceConfigFile, JsonConvert.SerializeObject(serviceInfos));
    }

    /// <summary>
    /// Only TerminalPackage entries can be removed; the platform and system entries stay. The
    /// running process is not stopped here.
    /// </summary>
    public void UnRegisterService(string code)
    {

        // If several entries share a code, only the first one is removed.
        var serv = Services.FirstOrDefault(t => t.Code == code);

        if (serv != null && serv.Type == SystemServiceTypeEnum.TerminalPackage)
        {
            lock (Services) Services.Remove(serv);

            var tmp = new List<SystemServiceInfo>(LoadExternalServices());

            var ext = tmp.FirstOrDefault(t => t.Code == serv.Code);

            if (ext != null)
            {
                tmp.Remove(ext);
                SaveExternalServices(tmp.ToArray());
            }
        }
    }

    /// <summary>
    /// A package that is registered again is stopped first and its old in-memory entry removed.
    /// </summary>
    public void RegisterService(SystemServiceInfo service)
    {
        var tmp = new List<SystemServiceInfo>(LoadExternalServices());

        var ext = tmp.FirstOrDefault(t => t.Code == service.Code);

        if (ext != null)
        {
            // StopService(string) looks up the in-memory entry by code, not the instance read from
            // the file.
            StopService(ext.Code);

            lock (Services) Services.RemoveAll(t => t.Code == ext.Code);

            tmp.Remove(ext);
        }

        tmp.Add(service);

        this.AddService(service);

        SaveExternalServices(tmp.ToArray());
    }

    public SystemServiceState[] GetServices()
    {
        this.CheckServicesState();

        return Services.Select(t => new SystemServiceState()
        {
            Name = t.Name,
            Code = t.Code,
            DependsOn = t.DependsOn,
            State = IsRunning(t.Code) ? SystemServiceStateEnum.Running : SystemServiceStateEnum.Stopped
        }).OrderBy(t => t.Name).ToArray();
    }

    public SystemServiceState GetService(string code = null, string name = null)
    {
        // At least one key is needed; if both are given, both must match.
        if (string.IsNullOrEmpty(code) && string.IsNullOrEmpty(name)) return null;

        this.CheckServicesState();

        return Services.Where(t =>
        (t.Code == code || string.IsNullOrEmpty(code)) &&
            (t.Name == name || string.IsNullOrEmpty(name))
        ).Select(t => new SystemServiceState()
        {
            Name = t.Name,
            Code = t.Code,
            DependsOn = t.DependsOn,
            State = IsRunning(t.Code) ? SystemServiceStateEnum.Running : SystemServiceStateEnum.Stopped
        }).FirstOrDefault();
    }

    private string Bash(string cmd)
    {
        // Only double quotes are escaped, so '$', backticks and backslashes in the command are
        // still interpreted by bash.
        var escapedArgs = cmd.Replace("\"", "\\\"");

        var process = new Process()
        {
            StartInfo = new ProcessStartInfo
            {
                FileName = "/bin/bash",
                Arguments = $"-c \"{escapedArgs}\"",
                RedirectStandardOutput = true,
                UseShellExecute = false,
                CreateNoWindow = true,
            }
        };

        process.Start();

        // Output is read completely before WaitForExit, so a full pipe buffer cannot block the
        // child.
        var result = process.StandardOutput.ReadToEnd();

        process.WaitForExit();

        return result;
    }


    public SystemProcessInfo[] GetAllProcesses()
    {
        // On other platforms an empty list is returned, so processes are never re-attached there
        // and only processes this class started count as running.
        if (RuntimeInformation.IsOSPlatform(OSPlatform.Linux))
        {
            var pStartInfo = new ProcessStartInfo
            {
                RedirectStandardOutput = true,
                FileName = "ps",
                Arguments = "-Ao \"user,pid,args\""
            };

            using var p = System.Diagnostics.Process.Start(pStartInfo);

            // Matches "user pid args" lines; the header line has no numeric PID, so it never
            // matches.
            var regex = new System.Text.RegularExpressions.Regex("^([\\w\\-]+)\\s+(\\d+)\\s+(.*)",
      System.Text.RegularExpressions.RegexOptions.Multiline);

            var output = p.StandardOutput.ReadToEnd();

            p.WaitForExit();

            var result = new List<SystemProcessInfo>();

            // Multiline anchors '^' at each line, so every process line gives one match.
            var matches = regex.Matches(output);

            foreach (System.Text.RegularExpressions.Match match in matches)
            {
                result.Add(new SystemProcessInfo()
                {
                    Command = match.Groups[3].Value,
                    PID = Convert.ToInt32(match.Groups[2].Value),
                    User = match.Groups[1].Value.Trim()
                });
            }

            return result.ToArray();
        }
        else
        {
            return new SystemProcessInfo[0];
        }
    }

    private void SetServiceProcess(SystemServiceInfo serv, SystemProcessInfo[] procs)
    {
        // This is a substring match: a short ProcessCommandLine can match an unrelated process.
        var proc = procs.FirstOrDefault(t => t.Command.Contains(serv.ProcessCommandLine));

        if (proc != null && serv.Process?.Id != proc.PID)
        {
            // Throws if the process exits between the ps call and this call.
            serv.Process = Process.GetProcessById(proc.PID);
            // The process was found rather than started here.
            serv.SelfChild = false;
        }
    }

    public void AddService(SystemServiceInfo serv)
    {
        // No duplicate check is made on the code.
        lock (Services) Services.Add(serv);
        var prc = GetAllProcesses();
        SetServiceProcess(serv, prc);
    }

    private static List<SystemServiceInfo> Services { get; } = new List<SystemServiceInfo>();

    private bool IsRunning(string code)
    {
        var item = Services.FirstOrDefault(t => t.Code == code);

        if (item == null) return false;

        return item.Process != null && !item.Process.HasExited;
    }

    /// <summary>
    /// StopService can block for up to about 3 minutes and 5 seconds before the start runs.
    /// </summary>
    public void RestartService(string code)
    {
        var item = Services.FirstOrDefault(t => t.Code == code);

        if (item != null)
        {
            this.StopService(item);
            this.StartService(item);
        }
    }

    public void StopService(string code)
    {
        var item = Services.FirstOrDefault(t => t.Code == code);

        if (item != null) StopService(item);
    }

    /// <summary>
    /// Sends a graceful shutdown signal to the process instead of immediately killing it.
    /// </summary>
    private void SendGracefulStop(Process process, string code)
    {
        try
        {
            // The platform is stopped over HTTP instead of by a signal, whatever the process is.
            if (code == PLATFORM_SERVICE_CODE)
            {
                // The Platform runs in a background task, so it must be stopped
                // through the central CancellationToken. Otherwise a process kill
                // can leave the program dirty by killing the background task instantly.
                SendPlatformStopCommand();
                return;
            }

            if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
            {
                // Windows: send the CTRL+BREAK event.
                // This event is delivered to the .NET Console.CancelKeyPress handler.

                SetConsoleCtrlHandler(IntPtr.Zero, true);
                try
                {
                    // The second argument is a process group id; StartService starts each service
                    // as a group leader, so the id is the process's own.
                    GenerateConsoleCtrlEvent(CTRL_BREAK_EVENT, (uint)process.Id);
                }
                finally
                {
                    SetConsoleCtrlHandler(IntPtr.Zero, false);
                }
            }
            else
            {
                // Linux/macOS: send the SIGTERM signal.
                // .NET catches it with AppDomain.CurrentDomain.ProcessExit
                // or with AssemblyLoadContext (not supported in older versions).
                kill(process.Id, SIGTERM);
            }
        }
        catch
        {
            // If it fails, the caller waits for the timeout and may kill it forcibly.
        }
    }

    private static readonly TimeSpan HttpStopRequestTimeout = TimeSpan.FromSeconds(10);

    /// <summary>
    /// Sends the Platform Stop HTTP command over an independent HttpClient.
    /// Works on both Windows and Linux, and it does not depend on WebsocketTopicService state.
    /// </summary>
    private static void SendPlatformStopCommand()
    {
        try
        {
            var cmd = new PlatformCommand("Platform", "Stop", null);
            var json = Newtonsoft.Json.JsonConvert.SerializeObject(cmd);

            // The request can block for up to 10 seconds; any failure is ignored here.
            using var http = new System.Net.Http.HttpClient { Timeout = HttpStopRequestTimeout };
            using var content = new System.Net.Http.StringContent(json, System.Text.Encoding.UTF8, "application/json");

            var url = "http://127.0.0.1:14014/platform/command";
            http.PostAsync(url, content).GetAwaiter().GetResult();
        }
        catch
        {
            // Timeout or connection error. StopService will check the timeout and perform a forcible kill.
        }
    }

    /// <summary>
    /// The entry always leaves with Process set to null, even if the wait or the kill throws.
    /// </summary>
    private void StopService(SystemServiceInfo item)
    {
        var prc = item.Process;

        if (prc == null || prc.HasExited)
        {
            prc?.Dispose();
            item.Process = null;
            return;
        }

        try
        {
            if (item.StopCommands != null && item.StopCommands.Length > 0)
            {
                // A StopCommand exists (for example the REST API shutdown).
                // The StopCommand may be effective, but in some cases we may still need to apply the graceful signal.
                foreach (var cmd in item.StopCommands)
                {
                    // Each stop command runs through bash and is awaited in turn, then the same
                    // 3-minute wait applies.
                    Bash(cmd.ExePath + " " + cmd.Arguments);
                }
            }
            else
            {
                // Cross-platform graceful termination:
                //   Windows → CTRL+BREAK (GenerateConsoleCtrlEvent)
                //   Linux/Mac  → SIGTERM (kill syscall)
                // The .NET Console.CancelKeyPress handler works in both cases.
                this.SendGracefulStop(prc, item.Code);
            }

            // Wait for the platform to save its state before shutting down (up to 3 minutes).
            var exited = prc.WaitForExit((int)StopTimeout.TotalMilliseconds);

            // A few applications may not trigger CancelKeyPress, so forcibly kill them as a last resort.
            if (!exited)
            {
                // The whole process tree is killed so that child processes do not outlive the
                // service.
                try { prc.Kill(entireProcessTree: true); } catch { }

                // The forced kill gets 5 more seconds; after that the entry is cleared anyway.
                prc.WaitForExit(5000);
            }
        }
        catch
        {
            // Process'i kaybettik ya da crash etti—yine de temizle
        }
        finally
        {
            prc.Dispose();
            item.Process = null;
        }
    }

    public void StartService(string code)
    {
        var item = Services.FirstOrDefault(t => t.Code == code);

        if (item != null) StartService(item);
    }

    private void StartService(SystemServiceInfo item)
    {
        // A service that is already running is not started a second time.
        if (item.Process != null && !item.Process.HasExited) return;

        item.Process?.Dispose();
        item.Process = null;

        item.Process = new System.Diagnostics.Process()
        {
            StartInfo = new System.Diagnostics.ProcessStartInfo()
            {
                Arguments = item.Arguments,
                FileName = item.ExePath,
                RedirectStandardInput = true
            },
            EnableRaisingEvents = true
        };

        // On Windows the service leads its own process group, so the CTRL+BREAK event that
        // SendGracefulStop sends to that group reaches it.
        if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows)) item.Process.StartInfo.CreateNewProcessGroup = true;

        item.Process.Start();

        // A short pause after each start, so that a batch of starts is spread out.
        System.Threading.Thread.Sleep(500);
    }

    public void EmitServiceStarted(string code)
    {
        var item = Services.FirstOrDefault(t => t.Code == code);

        // Releases the waiting package start in StartServices.
        if (item?.Type == SystemServiceTypeEnum.Platform || (IsDevelopmentMode && code == PLATFORM_SERVICE_CODE)) PlatformStartEvent.Set();
    }


    /// <summary>
    /// Manual reset: once set, it stays open until StartServices calls Reset.
    /// </summary>
    private ManualResetEvent PlatformStartEvent = new ManualResetEvent(false);

    public void StartServices()
    {
        // Cleared before the platform starts, so the wait below needs a new start signal.
        PlatformStartEvent.Reset();
        foreach (var item in Services.Where(t => t.Type == SystemServiceTypeEnum.System).ToArray())
        {
            StartService(item);
        }

        // Gives system services 1.5 seconds before the platform starts.
        System.Threading.Thread.Sleep(1500);

        foreach (var item in Services.Where(t => t.Type == SystemServiceTypeEnum.Platform).ToArray())
        {
            StartService(item);
        }

        Task.Run(() =>
        {
            // Waits with no timeout; if EmitServiceStarted is never called, packages are never
            // started.
            PlatformStartEvent.WaitOne();

            // With a debugger attached, packages are not started automatically.
            if (!Debugger.IsAttached)
            {
                SystemServiceInfo[] packages;
                lock (Services) packages = Services.Where(t => t.Type == SystemServiceTypeEnum.TerminalPackage).ToArray();
                foreach (var item in packages)
                {
                    StartService(item);
                }
            }
        });
    }


    public void StopServices()
    {
        // Stop them in reverse order (system last).
        foreach (var item in Services.ToArray().Reverse())
        {
            try
            {
                StopService(item);
            }
            catch
            {
            }
        }
    }

    /// <summary>
    /// Checks the service's state until it is reached or the wait runs out.
    /// </summary>
    public bool WaitTo(string code, SystemServiceStateEnum state, TimeSpan wait)
    {
        var until = DateTime.Now + wait;

        while (GetService(code)?.State != state)
        {
            if (DateTime.Now >= until) return false;

            Thread.Sleep(100);
        }

        return true;
    }
}
