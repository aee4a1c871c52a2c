/*
 * Alert-group codes with fixed integer values. Value 2 and values 19 to 29 have no member. In C#,
 * casting 2 to this enum still succeeds, but the result matches no named member.
 */
namespace Elvalin.Kiosk.Core.Models.Enums.SNMP
{
    public enum SNMPAlertGroupEnum
    {
        Unknown = 0,  
        Other = 1,    
        HostResourcesMIBStorageTable = 3,    
        HostResourcesMIBDeviceTable = 4,    
        GeneralPrinter = 5,    
        Cover = 6,    
        Localization = 7,    
        Input = 8,    
        Output = 9,    
        Marker = 10,    
        MarkerSupplies = 11,    
        MarkerColorant = 12,    
        MediaPath = 13,    
        Channel = 14,    
        Interpreter = 15,    
        ConsoleDisplayBuffer = 16,    
        ConsoleLights = 17,    
        Alert = 18,
        /// <summary>
        /// The fin-prefixed members form a separate block starting at 30, apart from the 0 to 18
        /// range.
        /// </summary>
        finDevice = 30,
        finSupply = 31,
        finSupplyMediaInput = 32,
        finAttribute = 33,
    }
}
