/*
 * Entity for a user's login credential of a given CredentialTypeEnum, stored against a UserId that
 * Swagger does not show.
 */
using Newtonsoft.Json;
using Swashbuckle.AspNetCore.Annotations;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Elvalin.Kiosk.SmartLocker.Models.Database
{
    public class Credential
    {
        [SwaggerIgnore]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Key]
        public int Id { get; set; }
        public string Login { get; set; }
        public string Password { get; set; }
        public CredentialTypeEnum Type { get; set; }
        [SwaggerIgnore]
        public int UserId { get; set; }
        [JsonIgnore]
        [SwaggerIgnore]
        public User? User { get; set; }

        /// <summary>
        /// NotMapped and JSON-ignored: RequstId and SessionType travel with the object in memory
        /// only, and SessionType is UI unless a caller sets it.
        /// </summary>
        [JsonIgnore]
        [SwaggerIgnore]
        [NotMapped]
        public string? RequstId { get; set; }

        [JsonIgnore]
        [SwaggerIgnore]
        [NotMapped]
        public SessionTypeEnum SessionType { get; set; } = SessionTypeEnum.UI;
    }
}
