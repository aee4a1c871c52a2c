/*
 * Directory server kinds with explicit values. Numbering skips 3, and 0 matches no member.
 */
namespace Elvalin.Kiosk.Core.Models.Enums
{
    public enum AuthServerTypeEnum
    {
        ActiveDirectory = 1,

        Novell = 2,

        OpenLDAP = 4,

        Lotus = 5,

        GoggleWorkspace = 6,

        ALDPro = 7
    }
}
