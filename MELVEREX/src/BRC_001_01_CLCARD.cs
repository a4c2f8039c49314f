/*
 * Maps a card row holding names, address, contact and tax fields to Entity Framework, keyed by
 * LOGICALREF. LOGICALREF is a single int key with no DatabaseGenerated attribute, so EF's
 * convention treats it as store-generated. The other keyed entities in this model switch
 * generation off.
 */
using System.ComponentModel.DataAnnotations;

namespace MELVEREX.Model
{
    public class BRC_001_01_CLCARD
    {
        /// <summary>
        /// ROW_ID is nullable and outside the key, so a card can be stored and looked up without
        /// one.
        /// </summary>
        public long? ROW_ID { get; set; }

        [Key]
        public int LOGICALREF { get; set; }
        [StringLength(17)]
        public string CODE { get; set; }
        [StringLength(201)]
        public string DEFINITION_ { get; set; }
        [StringLength(201)]
        public string DEFINITION2 { get; set; }
        [StringLength(31)]
        public string NAME { get; set; }
        [StringLength(31)]
        public string SURNAME { get; set; }
        [StringLength(201)]
        public string ADDR1 { get; set; }
        [StringLength(201)]
        public string ADDR2 { get; set; }
        [StringLength(51)]
        public string TOWN { get; set; }
        [StringLength(21)]
        public string CITY { get; set; }
        [StringLength(21)]
        public string COUNTRY { get; set; }
        [StringLength(251)]
        public string EMAILADDR { get; set; }
        [StringLength(51)]
        public string TELNRS1 { get; set; }
        [StringLength(51)]
        public string TELNRS2 { get; set; }
        [StringLength(16)]
        public string TCKNO { get; set; }
        [StringLength(16)]
        public string TAXNR { get; set; }
        [StringLength(31)]
        public string TAXOFFICE { get; set; }
    }
}
