/*
 * Result codes for starting and stopping sessions. Both share Success 0 through LockerNotFound 3
 * and differ from 4 on.
 */
namespace Elvalin.Kiosk.SmartLocker.Models.Exchange;

public enum SessionStartResultEnum
{
    Success = 0,
    GeneralError = 1,
    UserNotFound = 2,
    LockerNotFound = 3,
    AnotherSessionActive = 4
}

public enum SessionStopResultEnum
{
    Success = 0,
    GeneralError = 1,
    UserNotFound = 2,
    LockerNotFound = 3,
    SessionNotFound = 4,
    ProhibitedToCloseInteractiveSession = 5,
    FailedToOpenSession = 6,
    FailedToCloseSession = 7
}
