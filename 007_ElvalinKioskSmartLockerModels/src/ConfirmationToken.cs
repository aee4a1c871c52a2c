/*
 * Maps one stored confirmation token to the confirmation_token table in the manager schema. Each
 * property is bound to an explicit snake_case column, while the other entities in these files
 * carry no Table or Column attributes.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Elvalin.Kiosk.SmartLocker.Models
{
    [Table("confirmation_token", Schema = "manager")]
    public class ConfirmationToken
    {
        [Key]
        [Column("id")]
        public long Id { get; set; }
        [Column("user_id")]
        public int UserId { get; set; }
        [Column("max_try_count")]
        public int MaxTryCount { get; set; }
        [Column("type_id")]
        public ConfirmationTokenType Type { get; set; }
        [Column("value")]
        public string Token { get; set; }
        [Column("c_date")]
        public DateTime Created { get; set; }
        [Column("expire_date")]
        public DateTime ExpirationDate { get; set; }
        /// <summary>
        /// TryCount, MaxTryCount, ExpirationDate, Confirmed and Enabled are plain stored values;
        /// nothing in this class compares or updates them.
        /// </summary>
        [Column("try_count")]
        public int TryCount { get; set; }
        [Column("transport_type_id")]
        public ConfirmationTransportType TransportType { get; set; }
        [Column("h_date")]
        public DateTime Changed { get; set; }
        [Column("confirmed")]
        public bool Confirmed { get; set; }
        [Column("enabled")]
        public bool Enabled { get; set; }
    }
}
