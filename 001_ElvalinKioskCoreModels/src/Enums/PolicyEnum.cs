/*
 * Policy rule identifiers for print, copy, scan, USB storage, fax and admin permissions. Each has
 * a fixed explicit number between 44 and 85.
 */
namespace Elvalin.Kiosk.Core.Models.Enums
{
    public enum PolicyEnum
    {
        //print
        RULE_PRINT = 44,
        RULE_COLOR = 45,
        RULE_USE_ECO_PRINT = 46,
        RULE_DUPLEX = 47,
        RULE_ALWAYS_A4 = 48,
        RULE_LIMIT_OUTLOOK = 49,
        RULE_ALWAYS_MULTIPLE_PAGES = 50,
        RULE_QUICK_PRINT = 51,
        RULE_STORE_TO_BOX = 52,

        //copy
        RULE_COPY = 53,
        RULE_COPY_COLOR = 54,
        RULE_COPY_COLOR_SINGLE = 55,

        //scan
        RULE_SCAN = 56,
        RULE_SCAN_SEND = 57,

        RULE_STORE_TO_USB = 58,

        //sendfax
        RULE_SEND_FAX = 59,

        //admin
        RULE_ADMIN = 60,
        /// <summary>
        /// Numbers jump here and again below (61 to 70, 72 and 75 to 77 are unused), so a new rule
        /// must choose a free value.
        /// </summary>
        RULE_SECURITYLEVEL = 71,
        RULE_JOB_HISTORY = 73,
        RULE_JOB_MODIFICATION = 74,

        /// <summary>
        /// The staple, punch and RULE_CHANGE_ rules follow the admin group without a header of
        /// their own.
        /// </summary>
        RULE_STAPLE = 78,
        RULE_PUNCH = 79,
        RULE_CHANGE_COLOR = 80,
        RULE_CHANGE_DUPLEX = 81,
        RULE_CHANGE_STAPLE = 82,
        RULE_CHANGE_PUNCH = 83,
        RULE_CHANGE_ECO_PRINT = 84,
        RULE_CHANGE_COPIES = 85
    }
}
