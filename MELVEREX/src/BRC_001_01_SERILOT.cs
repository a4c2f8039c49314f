/*
 * Holds one row of the serial/lot set, keyed by LOGICALREF: the item's codes and names, special
 * codes, the serial or lot code and name, unit columns, two quantity columns and an invoice
 * number.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class BRC_001_01_SERILOT
    {
        public long? ROW_ID { get; set; }

        /// <summary>
        /// DatabaseGenerated None means LOGICALREF values come from the data and not from an
        /// identity column.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int LOGICALREF { get; set; }
        /// <summary>
        /// ITEM_LOGICALREF is a plain nullable int with no navigation property, so reaching the
        /// item means writing an explicit join.
        /// </summary>
        public int? ITEM_LOGICALREF { get; set; }
        [StringLength(25)]
        public string CODE { get; set; }
        [StringLength(51)]
        public string NAME { get; set; }
        [StringLength(51)]
        public string NAME2 { get; set; }
        [StringLength(201)]
        public string NAME3 { get; set; }
        [StringLength(11)]
        public string SPECODE { get; set; }
        [StringLength(11)]
        public string SPECODE2 { get; set; }
        [StringLength(11)]
        public string SPECODE3 { get; set; }
        [StringLength(11)]
        public string SPECODE4 { get; set; }
        [StringLength(11)]
        public string SPECODE5 { get; set; }
        public short? SLTYPE { get; set; }
        /// <summary>
        /// SL_CODE and UNIT_BARCODE, together with CODE, NAME and AMOUNT, are the names the
        /// serial/lot label creates fields for.
        /// </summary>
        [StringLength(101)]
        public string SL_CODE { get; set; }
        [StringLength(51)]
        public string SL_NAME { get; set; }
        [StringLength(51)]
        public string GROUPLOTNO { get; set; }
        [StringLength(11)]
        public string UNIT_CODE { get; set; }
        [StringLength(51)]
        public string UNIT_NAME { get; set; }
        [StringLength(101)]
        public string UNIT_BARCODE { get; set; }
        [StringLength(51)]
        public string CP_NAME { get; set; }
        /// <summary>
        /// AMOUNT and CIKAN_MIKTAR are separate double? columns. A null value means the source
        /// returned NULL, not zero.
        /// </summary>
        public double? AMOUNT { get; set; }
        public double? CIKAN_MIKTAR { get; set; }
        [StringLength(17)]
        public string INVNO { get; set; }
    }
}
