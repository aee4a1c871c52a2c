using System.ComponentModel.DataAnnotations;

namespace Elvalin.Kiosk.SmartLocker.Models.Database
{
    /// <summary>
    /// A kiosk user. Only the key that other entities point at is held here.
    /// </summary>
    public class User
    {
        [Key]
        public int Id { get; set; }
    }

    /// <summary>
    /// A group of users. Only the key that other entities point at is held here.
    /// </summary>
    public class UserGroup
    {
        [Key]
        public int Id { get; set; }
    }

    /// <summary>
    /// A role that holds permissions. Only the key that other entities point at is held here.
    /// </summary>
    public class UserRole
    {
        [Key]
        public int Id { get; set; }
    }

    /// <summary>
    /// One permission of a role. Only the key that other entities point at is held here.
    /// </summary>
    public class Permission
    {
        [Key]
        public int Id { get; set; }
    }

    /// <summary>
    /// A locker holding cells. Only the key that other entities point at is held here.
    /// </summary>
    public class Locker
    {
        [Key]
        public int Id { get; set; }
    }

    /// <summary>
    /// A kind of good that items are. Only the key that other entities point at is held here.
    /// </summary>
    public class Good
    {
        [Key]
        public int Id { get; set; }
    }

    /// <summary>
    /// The model of a device. Only the key that other entities point at is held here.
    /// </summary>
    public class DeviceModel
    {
        [Key]
        public int Id { get; set; }
    }

    /// <summary>
    /// The size of a cell. Only the key that other entities point at is held here.
    /// </summary>
    public class CellDimension
    {
        [Key]
        public int Id { get; set; }
    }
}
