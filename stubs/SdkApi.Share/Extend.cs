// Stand-in for the board maker's SdkApi.Share library (see DataConverts.cs): the enum description
// lookup that the SDK's log lines use.
using System;
using System.ComponentModel;
using System.Reflection;

namespace SdkApi.Share.Comm.CustomConvert.Extend
{
    public static class EnumExtend
    {
        /// <summary>
        /// The member's [Description], else its name; a value with no member gives its number.
        /// </summary>
        public static string GetDescription(this Enum value)
        {
            var field = value.GetType().GetField(value.ToString());
            return field?.GetCustomAttribute<DescriptionAttribute>()?.Description ?? value.ToString();
        }
    }
}
