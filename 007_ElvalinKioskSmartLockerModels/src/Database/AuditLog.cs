/*
 * Entity for one audit record: a timestamp, a Microsoft.Extensions.Logging severity, message text,
 * optional event, entity and key strings, and optional links to a user and a session.
 */
using Elvalin.Kiosk.SmartLocker.Models.Database;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Swashbuckle.AspNetCore.Annotations;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Elvalin.Kiosk.SmartLocker.Models.Database
{
    public class AuditLog
    {
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Key]
        public int Id { get; set; }
        public DateTime Date { get; set; }
        public LogLevel Severity { get; set; }
        public string Message { get; set; }
        public string Additional { get; set; }
        public string? Event { get; set; }
        public string? Entity { get; set; }
        public string? EntityKey { get; set; }
        /// <summary>
        /// The nullable keys let an entry exist without a user or session; JSON and Swagger output
        /// shows only these ids, not the linked objects.
        /// </summary>
        public int? UserId { get; set; }
        [JsonIgnore]
        [SwaggerIgnore]
        public User? User { get; set; }
        public int? SessionId { get; set; }
        [JsonIgnore]
        [SwaggerIgnore]
        public Session? Session { get; set; }
    }
}
