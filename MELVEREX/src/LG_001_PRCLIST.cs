/*
 * Holds one row of the LG_001_PRCLIST table: a price with its unit, VAT, currency, priority and
 * type values, a validity range, client, group, branch and variant codes, and CAPIBLOCK
 * timestamps.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace MELVEREX.Model
{
    public class LG_001_PRCLIST
    {
        /// <summary>
        /// LOGICALREF has no DatabaseGenerated attribute, so EF treats it as identity and fills it
        /// from the database after an insert.
        /// </summary>
        [Key]
        public int LOGICALREF { get; set; }
        public int? CARDREF { get; set; }
        [StringLength(25)]
        public string CODE { get; set; }
        public double? PRICE { get; set; }
        public int? UOMREF { get; set; }
        public short? INCVAT { get; set; }
        public short? CURRENCY { get; set; }
        public short? PRIORITY { get; set; }
        public short? PTYPE { get; set; }
        /// <summary>
        /// BEGDATE and ENDDATE are DateTime?. A comparison such as BEGDATE &lt;= date is false when
        /// BEGDATE is null, so rows with an open bound drop out unless the filter tests for null.
        /// </summary>
        public DateTime? BEGDATE { get; set; }
        public DateTime? ENDDATE { get; set; }
        [StringLength(17)]
        public string CLIENTCODE { get; set; }
        [StringLength(11)]
        public string CLSPECODE { get; set; }
        [StringLength(11)]
        public string CLSPECODE2 { get; set; }
        [StringLength(11)]
        public string CLSPECODE3 { get; set; }
        [StringLength(17)]
        public string CLTRADINGGRP { get; set; }
        [StringLength(11)]
        public string CYPHCODE { get; set; }
        [StringLength(17)]
        public string GRPCODE { get; set; }
        public short? BRANCH { get; set; }
        public int? PAYPLANREF { get; set; }
        public short? ACTIVE { get; set; }
        [StringLength(51)]
        public string VARIANTCODE { get; set; }
        public DateTime? CAPIBLOCK_CREADEDDATE { get; set; }
        public DateTime? CAPIBLOCK_MODIFIEDDATE { get; set; }
    }
}
