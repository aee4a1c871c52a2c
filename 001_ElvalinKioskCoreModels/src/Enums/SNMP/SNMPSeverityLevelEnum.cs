namespace Elvalin.Kiosk.Core.Models.Enums.SNMP
{
    /// <summary>
    /// Values match the numbers a device reports, so 2 has no member and must not be reused.
    /// </summary>
    public enum SNMPSeverityLevelEnum
    {
        Unknown = 0 ,//( SeverityLevel unknown),
        Other = 1 ,//( non-critical error condition),
        Critical = 3 ,//( a critical error condition),
        Warning = 4 ,//( a significant event has occurred),
        WarningBinaryChangeEvent = 5 ,//(change of state event with physical device)
    }

    /// <summary>
    /// Unknown is 2 and Other is 1, so member order does not follow numeric order. Compare by
    /// value, never by position.
    /// </summary>
    public enum SNMPTrainingLevelEnum
    {
        Unknown = 2 ,//( unknown)replaces(none = 2),
        Other = 1 ,//( printer requires assistance)
        Untrained = 3 ,//( user level intervention required)
        Trained = 4 ,
        FieldService = 5 ,//(service call required)
        Management = 6 ,//( management level intervention required)
        NoInterventionRequired = 7 ,//(does not require intervention)
    }
}
