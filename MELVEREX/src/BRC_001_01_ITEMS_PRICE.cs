/*
 * Maps a price row joined with its item and unit set data for Entity Framework. The key has five
 * parts: LOGICALREF, INCVAT, PTYPE, ACTIVE and ITEM_LOGICALREF, ordered by Column(Order). Unlike
 * the items entity, the price value and most conditions here are nullable. INCVAT, PTYPE and
 * ACTIVE are strings of up to 10 characters rather than numbers.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class BRC_001_01_ITEMS_PRICE
    {
        public long? ROW_ID { get; set; }

        /// <summary>
        /// LOGICALREF is key part 0 and is inserted as given. It only identifies a row together
        /// with the four later key parts.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int LOGICALREF { get; set; }
        [StringLength(51)]
        public string NAME { get; set; }
        [StringLength(51)]
        public string NAME2 { get; set; }
        [StringLength(201)]
        public string NAME3 { get; set; }
        [StringLength(201)]
        public string NAME4 { get; set; }
        [StringLength(51)]
        public string DESCR { get; set; }
        [StringLength(25)]
        public string MARKCODE { get; set; }
        /// <summary>
        /// The unit and unit set references are nullable, so a price row can lack unit data.
        /// </summary>
        public int? ITMUNITA_LOGICALREF { get; set; }
        public int? ITMUNITA_UNITLINEREF { get; set; }
        public int? UNITSET_LOGICALREF { get; set; }
        [StringLength(51)]
        public string UNITSET_NAME { get; set; }

        /// <summary>
        /// PRICE is a nullable double outside the key. Two rows with the same key parts but
        /// different prices are therefore the same entity to EF.
        /// </summary>
        public double? PRICE { get; set; }
        [StringLength(6)]
        public string CURCODE { get; set; }
        public short? PRIORITY { get; set; }

        /// <summary>
        /// INCVAT is key part 1 and is stored as text capped at 10 characters here, not as the
        /// Int16 used in the items entity.
        /// </summary>
        [Key]
        [Column(Order = 1)]
        [StringLength(10)]
        public string INCVAT { get; set; }
        public DateTime? BEGDATE { get; set; }
        public DateTime? ENDDATE { get; set; }
        public DateTime? CAPIBLOCK_MODIFIEDDATE { get; set; }
        [StringLength(17)]
        public string CLIENTCODE { get; set; }
        [StringLength(11)]
        public string CLSPECODE { get; set; }
        [StringLength(11)]
        public string CLSPECODE2 { get; set; }
        [StringLength(11)]
        public string CLSPECODE3 { get; set; }
        [StringLength(11)]
        public string CYPHCODE { get; set; }
        [StringLength(17)]
        public string GRPCODE { get; set; }
        public short? BRANCH { get; set; }
        [StringLength(17)]
        public string CLTRADINGGRP { get; set; }

        /// <summary>
        /// PTYPE, key part 2, is also a string capped at 10 characters.
        /// </summary>
        [Key]
        [Column(Order = 2)]
        [StringLength(10)]
        public string PTYPE { get; set; }
        public int? PAYPLANREF { get; set; }
        /// <summary>
        /// ACTIVE is key part 3, again a string rather than a number.
        /// </summary>
        [Key]
        [Column(Order = 3)]
        [StringLength(10)]
        public string ACTIVE { get; set; }
        /// <summary>
        /// PRICE_CARDREF and PRICE_CODE are nullable or reference values outside the key.
        /// </summary>
        public int? PRICE_CARDREF { get; set; }
        [StringLength(25)]
        public string PRICE_CODE { get; set; }

        /// <summary>
        /// ITEM_LOGICALREF closes the key, so the same LOGICALREF paired with different items gives
        /// distinct rows.
        /// </summary>
        [Key]
        [Column(Order = 4)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int ITEM_LOGICALREF { get; set; }
        [StringLength(25)]
        public string ITEM_CODE { get; set; }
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
    }
}
