/*
 * Holds one row of the variant set, keyed by VARIANTID: item codes and names, special codes, the
 * variant code and name, and price, type and currency values. It also has code columns named and
 * sized like those of LG_001_PRCLIST.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class BRC_001_01_VARIANT
    {
        public long? ROW_ID { get; set; }

        /// <summary>
        /// DatabaseGenerated None means EF never expects VARIANTID from the database. ITEMID and
        /// LOGICALREF are nullable and play no part in identity.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int VARIANTID { get; set; }
        public int? ITEMID { get; set; }
        public int? LOGICALREF { get; set; }
        [StringLength(25)]
        public string CODE { get; set; }
        [StringLength(51)]
        public string NAME { get; set; }
        [StringLength(51)]
        public string NAME2 { get; set; }
        [StringLength(201)]
        public string NAME3 { get; set; }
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
        [StringLength(11)]
        public string SPECODE5 { get; set; }
        [StringLength(11)]
        public string ITEMCYPH { get; set; }
        /// <summary>
        /// V_CODE and V_NAME, with CODE, NAME, PRICE and CURCODE, are the names the variant label
        /// creates fields for.
        /// </summary>
        [StringLength(51)]
        public string V_CODE { get; set; }
        [StringLength(101)]
        public string V_NAME { get; set; }
        public double? PRICE { get; set; }
        public short? PTYPE { get; set; }
        /// <summary>
        /// CURRENCY is a short? and CURCODE a string of up to 6 characters; nothing in this class
        /// ties one to the other.
        /// </summary>
        public short? CURRENCY { get; set; }
        [StringLength(6)]
        public string CURCODE { get; set; }
        [StringLength(11)]
        public string CYPHCODE { get; set; }
        /// <summary>
        /// CYPHCODE, GRPCODE, VARIANTCODE, CLIENTCODE and CLSPECODE have the same lengths as the
        /// same-named LG_001_PRCLIST columns (11, 17, 51, 17 and 11).
        /// </summary>
        [StringLength(17)]
        public string GRPCODE { get; set; }
        [StringLength(51)]
        public string VARIANTCODE { get; set; }
        [StringLength(17)]
        public string CLIENTCODE { get; set; }
        [StringLength(11)]
        public string CLSPECODE { get; set; }
    }
}
