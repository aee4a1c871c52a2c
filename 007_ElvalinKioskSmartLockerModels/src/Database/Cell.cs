/*
 * Entity for one locker cell: its name, its CellDimension, its grid position and its external id.
 * Each cell is owned by one Locker and is linked to device channels and to the items stored in it.
 */
using Newtonsoft.Json;
using Swashbuckle.AspNetCore.Annotations;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Elvalin.Kiosk.SmartLocker.Models.Database
{
    public class Cell
    {
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Key]
        public int Id { get; set; }
        public string Name { get; set; }
        public int CellDimensionId { get; set; }
        [JsonIgnore]
        [SwaggerIgnore]
        public CellDimension CellDimension { get; set; }
        public int PositionLeft { get; set; }
        public int PositionTop { get; set; }
        public string ExternalId { get; set; }
        public int LockerId { get; set; }
        [JsonIgnore]
        [SwaggerIgnore]
        public Locker Locker { get; set; }
        /// <summary>
        /// Navigations to related rows are excluded from JSON and Swagger, so serialized cells
        /// carry only scalar fields and foreign key ids.
        /// </summary>
        [JsonIgnore]
        [SwaggerIgnore]
        public virtual List<CellDeviceChannel> CellDeviceChannels { get; set; }
        [JsonIgnore]
        [SwaggerIgnore]
        public virtual List<Item> Items { get; set; }
    }
}
