/*
 * Marks a platform service method as an operation. The two-argument constructor sets its name and
 * parameter type; the parameterless one leaves both null; the description is set separately.
 */
using System;

namespace Elvalin.Kiosk.Core.Models.Helpers
{
    /// <summary>
    /// Атрибут для методов сервисов платформы
    /// </summary>
    public class PlatformOperationAttribute : Attribute
    {
        public string Name { get; }

        public Type Parameters { get; }

        public string description { get; set; }

        public PlatformOperationAttribute()
        {
        }

        public PlatformOperationAttribute(string name, Type parameters)
        {
            Name = name;
            Parameters = parameters;
        }
    }
}
