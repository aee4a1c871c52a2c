/*
 * Base service contract: a name, a ServiceTypeEnum, and the implemented interface names as
 * strings.
 */
using Newtonsoft.Json;

namespace Elvalin.Kiosk.Core.Models.Interfaces
{
    public interface IService
    {
        string Name { get; }
        Enums.ServiceTypeEnum ServiceProcessorType { get; }
        string[] Interfaces { get; }
    }
}
