/*
 * Runs one callback after file changes in one or more directories, folding a burst of events into
 * a single run. Each DirectoryWatchInfo gets its own FileSystemWatcher, and the change, create,
 * delete and rename events of all of them go to one shared handler. That handler starts a single
 * one-shot timer if none is pending. When the timer fires, the callback runs and the timer slot
 * clears, so the next change starts a new wait. Dispose stops any pending timer and every watcher.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace Elvalin.Kiosk.Core.Models.Helpers
{
    public class DirectoryWatchInfo
    {
        public string Path { get; set; }

        public string Filter { get; set; }
    }

    public class FileWatcher : IDisposable
    {
        private Action Action { get; set; }

        private List<FileSystemWatcher> Watchers { get; set; } = new List<FileSystemWatcher>();

        public int Debounce { get; set; }

        /// <summary>
        /// A missing directory is created first, because FileSystemWatcher cannot be constructed on
        /// a path that does not exist.
        /// </summary>
        public FileWatcher(DirectoryWatchInfo[] routesDirecroties, Action action, int debounce = 2000, bool subDirectories = true, NotifyFilters? notifyFilters = null)
        {
            foreach (var directoryWatchInfo in routesDirecroties) {
                if (!Directory.Exists(directoryWatchInfo.Path)) {
                    Directory.CreateDirectory(directoryWatchInfo.Path);
                }
                var watcher = new FileSystemWatcher(directoryWatchInfo.Path);
                // Without notifyFilters, it watches names, size, last write and creation time;
                // directory renames and attribute-only changes are not watched.
                watcher.NotifyFilter = notifyFilters != null ? notifyFilters.Value : NotifyFilters.FileName | NotifyFilters.Size | NotifyFilters.LastWrite | NotifyFilters.CreationTime;
                watcher.Changed += OnFileChanged;
                watcher.Created += OnFileChanged;
                watcher.Deleted += OnFileChanged;
                watcher.Renamed += OnFileChanged;
                watcher.Filter = directoryWatchInfo.Filter;
                watcher.IncludeSubdirectories = subDirectories;
                watcher.EnableRaisingEvents = true;
                Watchers.Add(watcher);
            }
            Action = action;
            Debounce = debounce;
        }

        /// <summary>
        /// Shorthand for watching one directory, by default for files matching *.conf.
        /// </summary>
        public FileWatcher(string routesDir, Action action, string filter = "*.conf", int debounce = 2000, bool subDirectories = true, NotifyFilters? notifyFilters = null) 
            : this(new DirectoryWatchInfo[] { new DirectoryWatchInfo { Path = routesDir, Filter = filter} },
                   action, debounce, subDirectories, notifyFilters)
        {
        }


        /// <summary>
        /// Non-null while a run is pending or in progress; it is set only under the lock on
        /// Watchers.
        /// </summary>
        private Timer DebounceTimer = null;

        private void OnFileChanged(object sender, FileSystemEventArgs e)
        {
            // Events arrive on several pool threads at once; the lock lets only one start a timer.
            lock (Watchers) {
                if (DebounceTimer == null) {
                    // A period of -1 makes the timer fire once. The wait counts from the first
                    // event, not the last: with Debounce 2000, events at 0, 500 and 1500 ms give
                    // one run at about 2000 ms.
                    DebounceTimer = new Timer(TimerAction, null, Debounce, -1);
                }
            }
        }

        private void TimerAction(object stateInfo)
        {
            // Cleared only after the action returns, so changes during the action do not schedule
            // another run. An action that throws ends only this run, and later changes run it again.
            try {
                Action.Invoke();
            }
            catch (Exception) {
            }
            finally {
                DebounceTimer = null;
            }
        }

        public void Dispose()
        {
            // A pending run is dropped with the watchers.
            DebounceTimer?.Dispose();
            foreach (var watcher in Watchers) {
                watcher.Dispose();
            }
        }
    }
}
