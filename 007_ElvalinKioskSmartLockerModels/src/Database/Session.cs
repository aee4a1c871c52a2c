/*
 * Entity for one locker session of a user, with a start, an optional end, a type, a status and a
 * Guid. Its inventory snapshot is a SessionData object kept in State and stored as a JSON string
 * through the SessionData property. SessionDataItem holds the fields of one item as strings.
 */
using Elvalin.Kiosk.SmartLocker.Models.Enums;
using Newtonsoft.Json;
using Swashbuckle.AspNetCore.Annotations;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Elvalin.Kiosk.SmartLocker.Models.Database
{
    public class SessionDataItem
    {
        public string Uid { get; set; }
        public string Tid { get; set; }
        public string User { get; set; }
        public string CellId { get; set; }
        public string GoodName { get; set; }
        public string GoodId { get; set; }
    }

    public class SessionData
    {
        /// <summary>
        /// Defaults give a fresh snapshot the OnStartStop mode and empty, non-null item arrays.
        /// </summary>
        public SessionInventoryMode InventoryMode { get; set; } = SessionInventoryMode.OnStartStop;
        public SessionDataItem[] StartItems { get; set; } = new SessionDataItem[0];
        public SessionDataItem[] EndItems { get; set; } = new SessionDataItem[0];
    }

    public class Session
    {
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Key]
        public int Id { get; set; }
        public DateTime Start { get; set; }
        public DateTime? End { get; set; }
        public int UserId { get; set; }
        public SessionTypeEnum SessionType { get; set; }
        public SessionStatusEnum Status { get; set; }
        public Guid SessionId { get; set; }

        [JsonIgnore]
        [SwaggerIgnore]
        public string SessionData
        {
            get
            {
                // Serializes State on each read, so the stored string always reflects the current
                // snapshot.
                return JsonConvert.SerializeObject(State);
            }
            set
            {
                // A null or malformed string throws, and the exception is swallowed, so State
                // keeps its previous value; for a new instance that is the default empty snapshot.
                try
                {
                    State = JsonConvert.DeserializeObject<SessionData>(value);
                }
                catch { }
            }
        }
        [JsonIgnore]
        [SwaggerIgnore]
        public User User { get; set; }
        public int? LockerId { get; set; }
        [JsonIgnore]
        [SwaggerIgnore]
        public Locker? Locker { get; set; }

        [NotMapped]
        [JsonIgnore]
        [SwaggerIgnore]
        public SessionData State { get; private set; } = new SessionData();
    }
}
