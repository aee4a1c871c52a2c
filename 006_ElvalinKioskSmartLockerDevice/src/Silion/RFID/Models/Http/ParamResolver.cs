/*
 * Finds an enum member from text by matching either its EnumMember attribute value or its field
 * name, using ordinal comparison that ignores case by default. It returns null when nothing
 * matches.
 */
using System.Reflection;
using System.Runtime.Serialization;

namespace Elvalin.Kiosk.SmartLocker.Device.Silion.RFID.Models.Http;

public class ParamResolver
    {

        public static TEnum? GetEnumByEnumMemberValue<TEnum>(string value, bool ignoreCase = true) where TEnum : struct, System.Enum
        {
            var comparison = ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;

            var fields = typeof(TEnum).GetFields(BindingFlags.Public | BindingFlags.Static);

            foreach (var field in fields)
            {
                // Проверку, что поле является public static, выполняет GetFields(),
                // GetField().IsPublic/IsStatic не нужны

                var enumMember = field.GetCustomAttribute<EnumMemberAttribute>();
                // Fields are scanned in declaration order, so a name match on an earlier field
                // wins over an attribute match on a later one. For example, with ignoreCase, "ON"
                // matches a member marked EnumMember(Value = "on").
                if (enumMember?.Value != null && string.Equals(enumMember.Value, value, comparison))
                {
                    return (TEnum)field.GetValue(null);
                }

                if (string.Equals(field.Name, value, comparison))
                {
                    return (TEnum)field.GetValue(null);
                }
            }
            return null;
        }


    }
