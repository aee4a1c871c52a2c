/*
 * Holds a root path that, when assigned, is resolved against the directory of the assembly
 * containing CommonConfiguration.
 */
using System.IO;
using System.Reflection;

namespace Elvalin.Kiosk.Core.Models.Configuration
{
    public class CommonConfiguration
    {
        public string _basePath;

        public string RootPath { get => _basePath; set 
            {
                var assemblyLocation = Path.GetDirectoryName(Assembly.GetAssembly(typeof(CommonConfiguration)).Location);

                // Relative values are combined with that directory, so "data" becomes "<assembly
                // dir>/data". Absolute values are kept but normalized.
                _basePath = Path.GetFullPath(value, assemblyLocation);
            } 
        }
    }
}
