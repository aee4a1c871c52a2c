using System;

namespace Elvalin.Kiosk.Core.Models.Helpers
{
    /// <summary>
    /// Используется для сервисов, которые являются заглушек (например DataStoreServiceStub) и не должны регистрироваться как полноценный сервис
    /// </summary>
    public class IgnoreServiceAttribute : Attribute
    {

    }
}
