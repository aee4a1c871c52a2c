using System;
using System.IO;
using Elvalin.Kiosk.Core.Models.Configuration;
using Elvalin.Kiosk.Core.Models.Data;
using Elvalin.Kiosk.Core.Models.Enums;
using Newtonsoft.Json;

namespace Elvalin.Kiosk.Core.Models.Helpers
{
    /// <summary>
    /// Keeps maintenance progress in a JSON file under the common root path; every change reads,
    /// edits and rewrites the whole file.
    /// </summary>
    public static class Maintenance
    {
        public static MaintenanceInfo MaintenanceInfo
        {
            get
            {
                // The path is re-read from common configuration on every access.
                var path = _fullMaintenancePath;
                if (File.Exists(path)) {
                    var content = File.ReadAllText(path);
                    if (!string.IsNullOrEmpty(content)) {
                        // A missing or empty file gives a fresh default object rather than null.
                        return JsonConvert.DeserializeObject<MaintenanceInfo>(content);
                    }
                }
                return new MaintenanceInfo();
            }
            private set
            {
                // Overwrites the whole file with indented JSON.
                File.WriteAllText(_fullMaintenancePath, JsonConvert.SerializeObject(value, Formatting.Indented));
            }
        }


        /// <summary>
        /// path to maintenance file
        /// </summary>
        private static string _fullMaintenancePath
        {
            get
            {
                var commonConfiguration = Utils.GetCommonConfiguration();
                return Path.Combine(commonConfiguration.RootPath, MaintenanceFile);
            }
        }

        private static string MaintenanceFile { get; } = "elvalin.kiosk.maintenance";

        /// <summary>
        /// Set state to maintenance process
        /// For Error status need call .SetStepInfo("Error description") for save description      
        /// </summary>
        /// <param name="state"></param>
        public static void SetState(MaintenanceStateEnum state)
        {
            // Only moves into Running, or out of Running; a finished state is not changed by later
            // calls.
            var maintenanceInfo = MaintenanceInfo;
            if (maintenanceInfo.State == MaintenanceStateEnum.Running || state == MaintenanceStateEnum.Running) {
                maintenanceInfo.State = state;
                MaintenanceInfo = maintenanceInfo;
            }
        }

        public static void AddLogString(string log, string data = "")
        {
            var maintenanceInfo = MaintenanceInfo;
            // Each entry is timestamped with local time.
            maintenanceInfo.Logs.Add(new MaintanceLogRecord { Log = log, Date = DateTime.Now, Data = data });
            MaintenanceInfo = maintenanceInfo;
        }


        /// <summary>
        /// Set current step info
        /// </summary>
        /// <param name="stepName">Name of some steep starts with 'Step: '</param>
        /// <param name="progress">Persentage progress of curernt step</param>
        public static void SetStepInfo(string stepName = "", int progress = -1)
        {
            var maintenanceInfo = MaintenanceInfo;
            // An empty name keeps the previous step, but progress is always overwritten; -1 is the
            // default.
            if (!string.IsNullOrEmpty(stepName)) maintenanceInfo.Step = stepName;
            maintenanceInfo.Progress = progress;
            MaintenanceInfo = maintenanceInfo;
        }

        /// <summary>
        /// Set maintenance process status as Running, create maintenance file and clean logs
        /// </summary>
        public static void StartMaintenance()
        {
            // Deleting first drops old logs and state, so the next read starts from defaults
            // before Running is written.
            var path = _fullMaintenancePath;
            if (File.Exists(path)) {
                File.Delete(path);
            }
            SetState(MaintenanceStateEnum.Running);
        }

        /// <summary>
        /// Set maintenance process status according passed state, if maintenance file exists
        /// For Error status need call .SetStepInfo("Error description") for save description
        /// </summary>
        /// <param name="state"></param>
        public static void StopMaintenance(MaintenanceStateEnum state = MaintenanceStateEnum.Done)
        {
            // Without a file nothing was started, so nothing is written.
            var path = _fullMaintenancePath;
            if (File.Exists(path)) {
                SetState(state);
            }
        }

        /// <summary>
        /// Get state for platform from platform files
        /// </summary>
        /// <returns></returns>
        public static PlatfomStateEnum GetPlatformState()
        {
            // Running maintenance takes priority over the package config check.
            var maintenanceInfo = MaintenanceInfo;
            if (maintenanceInfo.State == MaintenanceStateEnum.Running) {
                return PlatfomStateEnum.Initializing;
            } else if (File.Exists(Utils.PackageConfigPath)) return PlatfomStateEnum.Initialized;
            else return PlatfomStateEnum.UnInitilized; 
        }
    }
}
