/*
 * Describes one row of the BRC_001_01_SATILAN_URUNLER set, keyed by LOGICALREF: item codes and
 * names, special codes, VAT, unit, barcode, amount and price with currency, and the fiche and
 * invoice numbers.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class BRC_001_01_SATILAN_URUNLER
    {
        public long? ROW_ID { get; set; }

        /// <summary>
        /// DatabaseGenerated None keeps EF from treating this single int key as identity, so
        /// LOGICALREF values come from the data.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int LOGICALREF { get; set; }
        [StringLength(25)]
        public string CODE { get; set; }
        [StringLength(51)]
        public string NAME { get; set; }
        [StringLength(51)]
        public string NAME2 { get; set; }
        [StringLength(201)]
        public string NAME3 { get; set; }
        [StringLength(201)]
        public string NAME4 { get; set; }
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
        public double? VAT { get; set; }
        [StringLength(51)]
        public string BIRIMNAME { get; set; }
        /// <summary>
        /// BARCODE, together with CODE, NAME, PRICE and CURCODE, carries a name the product label
        /// creates a field for.
        /// </summary>
        [StringLength(101)]
        public string BARCODE { get; set; }
        /// <summary>
        /// AMOUNT and PRICE are double?, so arithmetic on them is lifted. For example, AMOUNT 3
        /// times a null PRICE gives null, not 0.
        /// </summary>
        public double? AMOUNT { get; set; }
        public double? PRICE { get; set; }
        [StringLength(6)]
        public string CURCODE { get; set; }
        [StringLength(17)]
        public string FICHENO { get; set; }
        [StringLength(17)]
        public string INVNO { get; set; }
        public DateTime? DATE_ { get; set; }
    }
}
