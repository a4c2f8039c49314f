/*
 * Maps rows of a joined item view for Entity Framework. Each row combines item card data, unit set
 * data, a barcode and one price entry with its customer, branch and payment conditions. Identity
 * comes from a 21-part composite key running from LOGICALREF at position 0 to PAYPLANREF at
 * position 20. EF reads each part's position from Column(Order). As a result, one item appears as
 * many rows as it has distinct unit set and price combinations.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class BRC_001_01_ITEMS
    {
        /// <summary>
        /// ROW_ID is nullable and outside the composite key, so it plays no part in telling rows
        /// apart.
        /// </summary>
        public long? ROW_ID { get; set; }

        /// <summary>
        /// LOGICALREF is the first key part. On its own it does not identify a row, since the same
        /// item repeats for each unit set and price combination.
        /// </summary>
        [Key]
        [Column(Order = 0)]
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
        public string DESCR { get; set; }
        [StringLength(25)]
        public string MARKCODE { get; set; }
        /// <summary>
        /// BIRIMLOG and BIRIMREF are nullable and outside the key.
        /// </summary>
        public int? BIRIMLOG { get; set; }
        public int? BIRIMREF { get; set; }

        /// <summary>
        /// BIRIMSETLOG is key part 1. EF inserts its value as given, without generating one.
        /// </summary>
        [Key]
        [Column(Order = 1)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int BIRIMSETLOG { get; set; }
        [StringLength(51)]
        public string BIRIMSETNAME { get; set; }
        /// <summary>
        /// The barcode columns are outside the key. Rows that differ only in BARCODE share one key,
        /// and a tracking query resolves them to the same object.
        /// </summary>
        [StringLength(101)]
        public string BARCODE { get; set; }
        public short? BARCODE_LINENR { get; set; }
        public int? BARCODE_LOGICALREF { get; set; }
        public int? BARCODE_URUN_ID { get; set; }

        /// <summary>
        /// PRICE and PRICE2 are non-nullable doubles inside the key, so a row's identity depends on
        /// exact floating-point equality of both values.
        /// </summary>
        [Key, Column(Order = 2)]
        public double PRICE { get; set; }

        [Key, Column(Order = 3)]
        public double PRICE2 { get; set; }

        [Key, Column(Order = 4)]
        [StringLength(6)]
        public string CURCODE { get; set; }

        [Key, Column(Order = 5)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int PRICE_LOGICALREF { get; set; }

        /// <summary>
        /// PRIORITY and INCVAT are Int16 key parts here. The price entity declares INCVAT as a
        /// string instead.
        /// </summary>
        [Key, Column(Order = 6)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public Int16 PRIORITY { get; set; }

        [Key, Column(Order = 7)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public Int16 INCVAT { get; set; }

        /// <summary>
        /// BEGDATE, ENDDATE and CAPIBLOCK_MODIFIEDDATE are non-nullable DateTime key parts. A value
        /// never set reads as DateTime.MinValue, and that value becomes part of the key.
        /// </summary>
        [Key, Column(Order = 8)]
        public DateTime BEGDATE { get; set; }

        [Key, Column(Order = 9)]
        public DateTime ENDDATE { get; set; }

        [Key, Column(Order = 10)]
        public DateTime CAPIBLOCK_MODIFIEDDATE { get; set; }

        /// <summary>
        /// Key parts 11 to 16 are length-capped strings for customer codes, customer special codes,
        /// a cypher code and a group code.
        /// </summary>
        [Key, Column(Order = 11)]
        [StringLength(17)]
        public string CLIENTCODE { get; set; }

        [Key, Column(Order = 12)]
        [StringLength(11)]
        public string CLSPECODE { get; set; }

        [Key, Column(Order = 13)]
        [StringLength(11)]
        public string CLSPECODE2 { get; set; }

        [Key, Column(Order = 14)]
        [StringLength(11)]
        public string CLSPECODE3 { get; set; }

        [Key, Column(Order = 15)]
        [StringLength(11)]
        public string CYPHCODE { get; set; }

        [Key, Column(Order = 16)]
        [StringLength(17)]
        public string GRPCODE { get; set; }

        /// <summary>
        /// BRANCH, key part 17, is an Int16 inserted as given.
        /// </summary>
        [Key, Column(Order = 17)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public Int16 BRANCH { get; set; }

        [Key, Column(Order = 18)]
        [StringLength(17)]
        public string CLTRADINGGRP { get; set; }

        /// <summary>
        /// PTYPE and PAYPLANREF close the key at positions 19 and 20. Both are non-nullable, so a
        /// missing value reads as 0.
        /// </summary>
        [Key, Column(Order = 19)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public short PTYPE { get; set; }

        [Key, Column(Order = 20)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int PAYPLANREF { get; set; }
    }
}
