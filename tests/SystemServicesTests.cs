/*
 * Drives the SystemServices registry with real sleep processes under a fresh root directory:
 * registering and saving, starting, finding, restarting, stopping, adopting a process started
 * elsewhere, start order by type, and a package registered twice. Each sleep gets its own argument
 * so its process can be found by command line. The tests need /bin/sleep and run real processes.
 */
using System.Diagnostics;
using Elvalin.Kiosk.Core.Models.Enums;
using Elvalin.Kiosk.Core.Models.Services.SystemServices;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Elvalin.Kiosk.Tests
{
    public class SystemServicesTests
    {
        [Fact]
        public void ProgramsAreRegisteredStartedFoundAndStopped()
        {
            // RootPath is set before Instance is called, and each test uses its own temporary
            // directory.
            SystemServices.RootPath = Directory.CreateTempSubdirectory().FullName;
            var services = SystemServices.Instance();

            // RegisterService is used for the package and AddService for the system entry.
            services.RegisterService(new SystemServiceInfo { Name = "b.sleeper", Code = "sleep-b", ExePath = "/bin/sleep", Arguments = "4301", Type = SystemServiceTypeEnum.TerminalPackage });
            services.AddService(new SystemServiceInfo { Name = "a.system", Code = "sleep-a", ExePath = "/bin/sleep", Arguments = "4302", Type = SystemServiceTypeEnum.System });
            // Only the registered package is saved to services.json; the entry added with
            // AddService is not.
            var saved = JArray.Parse(File.ReadAllText(Path.Combine(SystemServices.RootPath, "services.json")));
            Assert.Equal("sleep-b", (string)saved.Single()["Code"]);

            services.StartService("sleep-b");
            // Starting an unknown code must not throw.
            services.StartService("no-such-code");
            Assert.Equal(SystemServiceStateEnum.Running, services.GetService("sleep-b").State);
            Assert.Contains(services.GetAllProcesses(), p => p.Command == "/bin/sleep 4301" && p.PID > 0 && p.User.Length > 0);
            // Without arguments GetService returns null.
            Assert.Null(services.GetService());

            // The current PID of the 4301 sleep is taken so the restart can be shown to give a new
            // process.
            var pid = Process.GetProcessesByName("sleep").Single(p => services.GetAllProcesses().Any(a => a.PID == p.Id && a.Command.EndsWith("4301"))).Id;
            services.RestartService("sleep-b");
            var restarted = services.GetAllProcesses().Single(p => p.Command == "/bin/sleep 4301");
            Assert.NotEqual(pid, restarted.PID);

            services.StopService("sleep-b");
            Assert.Equal(SystemServiceStateEnum.Stopped, services.GetService(name: "b.sleeper").State);

            // This sleep is started outside the registry and added afterwards; the entry is
            // reported as Running because its process already runs.
            using var outside = Process.Start("/bin/sleep", "4303");
            services.AddService("c.outside", "/bin/sleep", "sleep-c", "4303");
            Assert.Equal(SystemServiceStateEnum.Running, services.GetService("sleep-c").State);

            services.AddService(new SystemServiceInfo { Name = "d.platform", Code = "sleep-d", ExePath = "/bin/sleep", Arguments = "4304", Type = SystemServiceTypeEnum.Platform });
            // StartServices starts the system and platform entries but leaves the package stopped.
            services.StartServices();
            Assert.Equal(new[] { ("a.system", SystemServiceStateEnum.Running), ("b.sleeper", SystemServiceStateEnum.Stopped), ("c.outside", SystemServiceStateEnum.Running), ("d.platform", SystemServiceStateEnum.Running) },
                services.GetServices().Select(s => (s.Name, s.State)));
            // After the platform reports it has started, the package is started too, without
            // another call.
            services.EmitServiceStarted("sleep-d");
            ZenrivanServiceTests.Eventually(() => services.GetService("sleep-b").State == SystemServiceStateEnum.Running, "packages did not start after the platform");

            // StopServices also ends the adopted process that the registry did not start.
            services.StopServices();
            Assert.All(services.GetServices(), s => Assert.Equal(SystemServiceStateEnum.Stopped, s.State));
            Assert.True(outside.HasExited);
        }

        [Fact]
        public void PackageRegisteredAgainRunsItsNewEntryAndIsWaitedFor()
        {
            SystemServices.RootPath = Directory.CreateTempSubdirectory().FullName;
            var services = SystemServices.Instance();
            SystemServiceInfo Package(string arguments) => new SystemServiceInfo { Name = "e.package", Code = "sleep-e", ExePath = "/bin/sleep", Arguments = arguments, Type = SystemServiceTypeEnum.TerminalPackage, DependsOn = new[] { "sleep-a" } };

            // Registering the same code a second time replaces the first entry's arguments.
            services.RegisterService(Package("4305"));
            services.RegisterService(Package("4306"));
            // Registering does not start the package, so the wait runs out after one second.
            Assert.False(services.WaitTo("sleep-e", SystemServiceStateEnum.Running, TimeSpan.FromSeconds(1)));
            services.StartService("sleep-e");
            Assert.True(services.WaitTo("sleep-e", SystemServiceStateEnum.Running, TimeSpan.FromSeconds(30)));
            // The running process uses the arguments of the second registration.
            Assert.Contains(services.GetAllProcesses(), p => p.Command == "/bin/sleep 4306");
            Assert.Equal(new[] { "sleep-a" }, services.GetService("sleep-e").DependsOn);

            services.StopService("sleep-e");
            services.UnRegisterService("sleep-e");
            Assert.Null(services.GetService("sleep-e"));
        }
    }
}
