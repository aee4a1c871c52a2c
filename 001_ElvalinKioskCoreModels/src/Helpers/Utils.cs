using System;
using System.IO;
using System.Threading;
using Elvalin.Kiosk.Core.Models.Configuration;

namespace Elvalin.Kiosk.Core.Models.Helpers
{
    public static class Utils
    {
        private static CommonConfiguration CommonConfiguration { get; } = new CommonConfiguration { RootPath = "." };

        /// <summary>
        /// Shared instance; a relative RootPath is resolved against the assembly folder.
        /// </summary>
        public static CommonConfiguration GetCommonConfiguration()
        {
            return CommonConfiguration;
        }

        /// <summary>
        /// The platform counts as initialized once this package configuration exists.
        /// </summary>
        public static string PackageConfigPath => Path.Combine(GetCommonConfiguration().RootPath, "elvalin.kiosk.package.json");

        public static bool IsDevelopment => Environment.GetEnvironmentVariable("DOTNET_ENVIRONMENT") == "Development";

        public static string ExePath => AppContext.BaseDirectory;

        public static string StartupExe => Path.GetFileName(Environment.ProcessPath);

        /// <summary>
        /// Sleeps up to ms milliseconds; returns early, without throwing, when the token is cancelled.
        /// </summary>
        public static void Wait(int ms, CancellationToken cancellationToken)
        {
            cancellationToken.WaitHandle.WaitOne(ms);
        }

        public static long UnixTimeMillisecons(this DateTime date)
        {
            return new DateTimeOffset(date).ToUnixTimeMilliseconds();
        }
    }
}
