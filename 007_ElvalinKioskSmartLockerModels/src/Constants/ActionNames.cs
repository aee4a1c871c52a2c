/*
 * Groups action name strings by subject: item and good records, item linking and movement, locks,
 * RFID channels, devices, sessions and item enrollment. Each value equals its constant's
 * identifier, so code that compares names uses that exact uppercase text. Changing a value changes
 * the text that every caller sends or matches.
 */
using Elvalin.Kiosk.SmartLocker.Models.Database;

namespace Elvalin.Kiosk.SmartLocker.Models.Constants;

public static class ActionNames
{
    public const string ITEM_ADD = "ITEM_ADD";
    public const string ITEM_EDIT = "ITEM_EDIT";
    public const string ITEM_DELETE = "ITEM_DELETE";

    public const string GOOD_ADD = "GOOD_ADD";
    public const string GOOD_EDIT = "GOOD_EDIT";
    public const string GOOD_DELETE = "GOOD_DELETE";
    public const string GOOD_LINK_GROUP = "GOOD_LINK_GROUP";
    public const string GOOD_UNLINK_GROUP = "GOOD_UNLINK_GROUP";

    /// <summary>
    /// Physical events: an item taken out or put in, a lock opening or closing, and an RFID channel
    /// going online or offline.
    /// </summary>
    public const string ITEM_LINK = "ITEM_LINK";
    public const string ITEM_UNLINK = "ITEM_UNLINK";
    public const string ITEM_EXTRACT = "ITEM_EXTRACT";
    public const string ITEM_INSERT = "ITEM_INSERT";
    public const string LOCK_OPENED = "LOCK_OPENED";
    public const string LOCK_CLOSED = "LOCK_CLOSED";
    public const string RFID_CHANNEL_ONLINE = "RFID_CHANNEL_ONLINE";
    public const string RFID_CHANNEL_OFFLINE = "RFID_CHANNEL_OFFLINE";

    public const string DEVICE_CHANGED = "DEVICE_CHANGED";
    public const string DEVICE_STATE_CHANGED = "DEVICE_STATE_CHANGED";
    public const string OPEN_CELL_REQUEST = "OPEN_CELL_REQUEST";
    public const string SESSION_OPENING = "SESSION_OPENING";
    public const string SESSION_OPENED = "SESSION_OPENED";
    public const string SESSION_OPEN_FAILED = "SESSION_OPEN_FAILED"; 
    public const string SESSION_CLOSING = "SESSION_CLOSING";
    public const string SESSION_CLOSED = "SESSION_CLOSED";
    public const string SESSION_REPORT = "SESSION_REPORT";
    public const string ITEM_ENROLL_SINGLE = "ITEM_ENROLL_SINGLE";
    public const string ITEM_ENROLLED = "ITEM_ENROLLED";
    public const string ITEM_INVENTORY = "ITEM_INVENTORY";
    public const string ITEM_ENROLL_START = "ITEM_ENROLL_START";
    public const string ITEM_ENROLL_STOP = "ITEM_ENROLL_STOP";

    public const string ITEM_ENROLL_DELTA = "ITEM_ENROLL_DELTA";
}

/// <summary>
/// Hard-coded ids: the all-users group is 1 and the users role is 2. Any data store must keep those
/// records at exactly these ids.
/// </summary>
public static class BuiltIn
{
    public const int AllUsersGroupId = 1;
    public const int UsersRoleId = 2; 
}
