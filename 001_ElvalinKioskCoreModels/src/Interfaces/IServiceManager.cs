/*
 * Service registry contract: IService instances are registered and unregistered. They are looked
 * up by name, by interface-name string, by Type or by generic type; every lookup except GetByName
 * and GetInterfaceByType returns an array.
 */
using System;

namespace Elvalin.Kiosk.Core.Models.Interfaces
{
    public interface IServiceManager
    {
        IService[] GetByInterface(string interfaceName);

        IService GetByName(string name);

        IService[] GetByType(Type type);

        T[] GetByType<T>() where T: class;

        T GetInterfaceByType<T>() where T : class;

        IService[] GetServices();

        void RegisterService(IService service);

        void Unregister(IService service);
    }
}
