/*
 * Maps one row of a flat campaign table for Entity Framework, as plain settable properties with no
 * behaviour of their own. Each row combines header columns (MAIN_ prefix) with optional line
 * columns (LINE_), item columns (ITEM_) and a single CL_ column. The same header values can
 * therefore repeat across rows whose line or item parts differ. Only ROW_ID identifies a row, and
 * the caller has to supply it because store generation is switched off. StringLength caps the
 * accepted length of each text column.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class BRC_001_01_CAMPAIGN
    {
        /// <summary>
        /// ROW_ID is the whole key, and DatabaseGeneratedOption.None means EF sends whatever value
        /// the object holds on insert, 0 included. Two objects with the same ROW_ID cannot both be
        /// tracked by one context.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long ROW_ID { get; set; }

        /// <summary>
        /// MAIN_LOGICALREF is a non-nullable int outside the key, so several rows may carry the
        /// same header reference. An unset value reads as 0, not null.
        /// </summary>
        public int MAIN_LOGICALREF { get; set; }
        /// <summary>
        /// Unlike the header reference, the line reference is nullable, so a row can hold header
        /// data with no line attached.
        /// </summary>
        public int? LINE_LOGICALREF { get; set; }
        /// <summary>
        /// MAIN_ACTIVE and MAIN_CARDTYPE are nullable shorts. Null means no stored value, and code
        /// reading them has to tell that apart from 0.
        /// </summary>
        public short? MAIN_ACTIVE { get; set; }
        public short? MAIN_CARDTYPE { get; set; }
        [StringLength(25)]
        public string MAIN_CODE { get; set; }
        [StringLength(51)]
        public string MAIN_NAME { get; set; }
        /// <summary>
        /// LINE_CONDITION and LINE_FORMULA share the 251-character cap, the widest in this class
        /// along with the MAIN_VARIABLEDEFS columns.
        /// </summary>
        [StringLength(251)]
        public string LINE_CONDITION { get; set; }
        [StringLength(251)]
        public string LINE_FORMULA { get; set; }
        [StringLength(25)]
        public string LINE_CONDITEMCODE { get; set; }
        public short? LINE_APPLYTYPE { get; set; }
        public short? LINE_LINETYPE { get; set; }
        [StringLength(51)]
        public string ITEM_NAME { get; set; }
        [StringLength(11)]
        public string MAIN_SPECODE { get; set; }
        [StringLength(11)]
        public string MAIN_CYPHCODE { get; set; }
        /// <summary>
        /// The begin and end dates are separate nullable DateTime values, so either bound can be
        /// absent on its own.
        /// </summary>
        public DateTime? MAIN_BEGDATE { get; set; }
        public DateTime? MAIN_ENDDATE { get; set; }
        [StringLength(11)]
        public string MAIN_PRIORITYGRP { get; set; }
        [StringLength(17)]
        public string MAIN_CLIENTCODE { get; set; }
        [StringLength(11)]
        public string MAIN_CLSPECODE { get; set; }
        [StringLength(11)]
        public string MAIN_CLSPECODE2 { get; set; }
        [StringLength(11)]
        public string MAIN_CLSPECODE3 { get; set; }
        [StringLength(11)]
        public string MAIN_CLSPECODE4 { get; set; }
        [StringLength(11)]
        public string MAIN_CLSPECODE5 { get; set; }
        [StringLength(11)]
        public string MAIN_CLCYPHCODE { get; set; }
        [StringLength(17)]
        public string MAIN_TRADINGGRP { get; set; }
        [StringLength(17)]
        public string MAIN_PAYPLANCODE { get; set; }
        [StringLength(11)]
        public string MAIN_PPGROUPCODE { get; set; }
        [StringLength(13)]
        public string MAIN_TOWNCODE { get; set; }
        [StringLength(13)]
        public string MAIN_DISTRICTCODE { get; set; }
        [StringLength(13)]
        public string MAIN_CITYCODE { get; set; }
        [StringLength(13)]
        public string MAIN_COUNTRYCODE { get; set; }
        [StringLength(33)]
        public string MAIN_DOCDOCODE { get; set; }
        [StringLength(11)]
        public string MAIN_DOCSPECODE { get; set; }
        [StringLength(11)]
        public string MAIN_DOCCYPHCODE { get; set; }
        /// <summary>
        /// MAIN_CLAPPLYCOUNT is a nullable short, so a missing count stays null rather than
        /// defaulting to 0.
        /// </summary>
        public short? MAIN_CLAPPLYCOUNT { get; set; }
        [StringLength(31)]
        public string LINE_LINEEXP { get; set; }
        [StringLength(201)]
        public string CL_DEFINITION_ { get; set; }
        [StringLength(11)]
        public string ITEM_SPECODE { get; set; }
        [StringLength(11)]
        public string ITEM_SPECODE2 { get; set; }
        [StringLength(11)]
        public string ITEM_SPECODE3 { get; set; }
        [StringLength(11)]
        public string ITEM_SPECODE4 { get; set; }
        [StringLength(11)]
        public string ITEM_SPECODE5 { get; set; }
        [StringLength(11)]
        public string ITEM_CYPHCODE { get; set; }
        /// <summary>
        /// The MAIN_VARIABLEDEFS columns come in three numbered runs: 1 to 5, 21 to 25 and 32 to
        /// 39, each capped at 251 characters. Numbers outside those runs have no property here.
        /// </summary>
        [StringLength(251)]
        public string MAIN_VARIABLEDEFS1 { get; set; }
        [StringLength(251)]
        public string MAIN_VARIABLEDEFS2 { get; set; }
        [StringLength(251)]
        public string MAIN_VARIABLEDEFS3 { get; set; }
        [StringLength(251)]
        public string MAIN_VARIABLEDEFS4 { get; set; }
        [StringLength(251)]
        public string MAIN_VARIABLEDEFS5 { get; set; }
        [StringLength(251)]
        public string MAIN_VARIABLEDEFS21 { get; set; }
        [StringLength(251)]
        public string MAIN_VARIABLEDEFS22 { get; set; }
        [StringLength(251)]
        public string MAIN_VARIABLEDEFS23 { get; set; }
        [StringLength(251)]
        public string MAIN_VARIABLEDEFS24 { get; set; }
        [StringLength(251)]
        public string MAIN_VARIABLEDEFS25 { get; set; }
        [StringLength(251)]
        public string MAIN_VARIABLEDEFS32 { get; set; }
        [StringLength(251)]
        public string MAIN_VARIABLEDEFS33 { get; set; }
        [StringLength(251)]
        public string MAIN_VARIABLEDEFS34 { get; set; }
        [StringLength(251)]
        public string MAIN_VARIABLEDEFS35 { get; set; }
        [StringLength(251)]
        public string MAIN_VARIABLEDEFS36 { get; set; }
        [StringLength(251)]
        public string MAIN_VARIABLEDEFS37 { get; set; }
        [StringLength(251)]
        public string MAIN_VARIABLEDEFS38 { get; set; }
        [StringLength(251)]
        public string MAIN_VARIABLEDEFS39 { get; set; }
    }
}
