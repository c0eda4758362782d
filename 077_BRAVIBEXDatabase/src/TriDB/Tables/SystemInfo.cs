/*
 * Key/value row for a system; SystemId and key together form the primary key, so each key appears
 * once per system.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace BRAVIBEX.Database.TriDB.Tables
{
    public class SystemInfo : DBTableObjectNoId
    {
        [Key]
        [Column(Order = 1)]
        public string SystemId { get; set; }

        [Key]
        [Column(Order = 2)]
        public string key { get; set; }

        public string value { get; set; }
    }
}
