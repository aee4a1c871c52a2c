/*
 * Enumerations for credential, session, setting value, permission and channel state kinds.
 */
namespace Elvalin.Kiosk.SmartLocker.Models.Database;

public enum CredentialTypeEnum
{
    LoginPassword = 0,
    PIN = 1,
    Card = 2
}

public enum SessionTypeEnum
{
    UI = 0, 
    Admin = 1, 
    NonInteractive = 2
}

public enum SettingsTypeEnum
{
    /// <summary>
    /// The @ prefix lets C# keywords serve as member names, so their text forms are string, int,
    /// enum and bool.
    /// </summary>
    @string = 0,
    @int = 1,
    @enum = 2,
    @bool = 3
}

public enum PermissionType : byte
{
    View = 1,
    Create = 2,
    Update = 3,
    Delete = 4,
    Action = 5
}

public enum DeviceChannelStateEnum
{
    Unknown = 0,
    Active = 1,
    Offline = 2
}
