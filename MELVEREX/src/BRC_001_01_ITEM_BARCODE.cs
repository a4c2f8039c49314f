/*
 * Maps a barcode row for Entity Framework, linking an item's codes and names to a barcode and a
 * unit. The key is the pair US_LOGICALREF and ITEM_LOGICALREF, and the caller supplies both
 * because generation is off. The barcode, the unit text and LOGICALREF itself sit outside the key.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class BRC_001_01_ITEM_BARCODE
    {
        public long? ROW_ID { get; set; }
        /// <summary>
        /// LOGICALREF is nullable and not part of the key here, unlike in the other entities.
        /// </summary>
        public int? LOGICALREF { get; set; }
        [StringLength(25)]
        public string CODE { get; set; }
        [StringLength(51)]
        public string NAME { get; set; }
        [StringLength(25)]
        public string STGRPCODE { get; set; }
        [StringLength(11)]
        public string SPECODE { get; set; }
        [StringLength(11)]
        public string SPECODE2 { get; set; }
        [StringLength(11)]
        public string SPECODE3 { get; set; }
        [StringLength(11)]
        public string SPECODE4 { get; set; }
        [StringLength(51)]
        public string DESCR { get; set; }
        [StringLength(101)]
        public string BARCODE { get; set; }
        [StringLength(51)]
        public string BIRIM { get; set; }
        /// <summary>
        /// With only US_LOGICALREF and ITEM_LOGICALREF in the key, rows carrying different barcodes
        /// for the same pair resolve to one tracked object.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int US_LOGICALREF { get; set; }
        public int? IU_LOGICALREF { get; set; }
        /// <summary>
        /// ITEM_LOGICALREF is key part 1, and its value is inserted as held.
        /// </summary>
        [Key]
        [Column(Order = 1)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int ITEM_LOGICALREF { get; set; }
    }

}
