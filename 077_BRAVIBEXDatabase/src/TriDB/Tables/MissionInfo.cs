/*
 * Key/value row for a mission, with SystemMissionID and key forming a two-column primary key in
 * that order.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace BRAVIBEX.Database.TriDB.Tables
{
    public class MissionInfo : DBTableObjectNoId
    {
        [Key]
        [Column(Order = 1)]
        public string SystemMissionID { get; set; }

        [Key]
        [Column(Order = 2)]
        public string key { get; set; }

        public string value { get; set; }

        /// <summary>
        /// Key "a" with value "b" gives a=&gt;'b'; a null value concatenates as empty text.
        /// </summary>
        public override string ToString()
        {
            return key + "=>'" + value + "'";
        }
    }
}
