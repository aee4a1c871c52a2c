namespace Elvalin.Kiosk.Core.Models.Services.Device
{
    using System;
    using Elvalin.Kiosk.Core.Models.Data;

    /// <summary>
    /// One device setting with its type, value and allowed values.
    /// </summary>
    public class DeviceConfig
    {
        /// <summary>
        /// Parameter type
        /// </summary>
        public DeviceParameterTypeEnum Type { get; set; }

        /// <summary>
        /// Machine readable name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Human readable description
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// An untyped value; after JSON deserialization it is a JToken or a primitive.
        /// </summary>
        public Object Value { get; set; } 

        public Object DefaultValue { get; set; }

        /// <summary>
        /// The allowed choices, if the setting has a fixed list.
        /// </summary>
        public KeyValue[] Values { get; set; }

        public Boolean Enabled { get; set; } = true;
    }
}
