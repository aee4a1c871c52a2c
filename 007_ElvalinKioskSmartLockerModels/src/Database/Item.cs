/*
 * Entity for one tracked item identified by Uid, with optional Tid, User and UniqueCode strings,
 * optionally placed in a Cell and tied to a Good.
 */
using Newtonsoft.Json;
using Swashbuckle.AspNetCore.Annotations;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Elvalin.Kiosk.SmartLocker.Models.Database
{
    public class Item
    {
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Key]
        public int Id { get; set; }
        public string Uid { get; set; }

        public string? Tid { get; set; }

        public string? User { get; set; }

        public string? UniqueCode { get; set; }

        /// <summary>
        /// Both links are nullable, so an item can exist outside any cell or without a good.
        /// </summary>
        public int? CellId { get; set; }
        [JsonIgnore]
        [SwaggerIgnore]
        public Cell? Cell { get; set; }
        public int? GoodId { get; set; }
        [JsonIgnore]
        [SwaggerIgnore]
        public Good? Good { get; set; }
    }
}
