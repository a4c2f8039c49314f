/*
 * Holds one row of the LG_001_CMPGNLINE table, keyed by LOGICALREF under EF's identity convention,
 * with a line number, type codes and condition and formula text.
 */
using System.ComponentModel.DataAnnotations;

namespace MELVEREX.Model
{
    public class LG_001_CMPGNLINE
    {
        [Key]
        public int LOGICALREF { get; set; }
        /// <summary>
        /// CAMPCARDREF is a plain int? with no navigation property, so linking a line to other rows
        /// needs an explicit join.
        /// </summary>
        public int? CAMPCARDREF { get; set; }
        public short? LINENR { get; set; }
        public short? LINETYPE { get; set; }
        public short? APPLYTYPE { get; set; }
        [StringLength(25)]
        public string CONDITEMCODE { get; set; }
        [StringLength(251)]
        public string CONDITION { get; set; }
        [StringLength(251)]
        public string FORMULA { get; set; }
        [StringLength(31)]
        public string LINEEXP { get; set; }
    }
}
