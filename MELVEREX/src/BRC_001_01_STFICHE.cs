/*
 * Holds one row of the BRC_001_01_STFICHE set, keyed by LOGICALREF. It has the same customer,
 * address, fiche and total columns as BRC_001_01_ORFICHE, plus AMOUNT, STFICHEREF and CLIENTREF.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class BRC_001_01_STFICHE
    {
        /// <summary>
        /// ROW_ID is nullable and is not part of the key.
        /// </summary>
        public long? ROW_ID { get; set; }

        /// <summary>
        /// LOGICALREF must be unique among rows, because EF keeps one entity per key in a context.
        /// STFICHEREF is a separate nullable column and plays no part in identity.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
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
        [StringLength(11)]
        public string SPECODE { get; set; }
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
        [StringLength(16)]
        public string TCKNO { get; set; }
        [StringLength(16)]
        public string TAXNR { get; set; }
        [StringLength(31)]
        public string TAXOFFICE { get; set; }
        [StringLength(251)]
        public string EMAILADDR { get; set; }
        [StringLength(51)]
        public string TELNRS1 { get; set; }
        [StringLength(51)]
        public string TELNRS2 { get; set; }
        public short? TRCODE { get; set; }
        /// <summary>
        /// FICHENO, DATE_, CODE, DEFINITION_, ADDR1, TOWN and CITY are the names the dispatch-note
        /// label creates fields for.
        /// </summary>
        [StringLength(17)]
        public string FICHENO { get; set; }
        public DateTime? DATE_ { get; set; }
        [StringLength(33)]
        public string DOCODE { get; set; }
        [StringLength(11)]
        public string ORF_SPECODE { get; set; }
        public double? TOTALDISCOUNTED { get; set; }
        public double? TOTALVAT { get; set; }
        public double? GROSSTOTAL { get; set; }
        public double? NETTOTAL { get; set; }
        [StringLength(51)]
        public string GENEXP1 { get; set; }
        [StringLength(51)]
        public string GENEXP2 { get; set; }
        [StringLength(51)]
        public string GENEXP3 { get; set; }
        [StringLength(51)]
        public string GENEXP4 { get; set; }
        [StringLength(51)]
        public string GENEXP5 { get; set; }
        public short? STATUS { get; set; }
        /// <summary>
        /// The dispatch-note label does not print this column as its parcel text; that label's
        /// lblKoli binds to the report's own AMOUNT parameter.
        /// </summary>
        public double? AMOUNT { get; set; }
        /// <summary>
        /// STFICHEREF and CLIENTREF are plain int? values with no navigation properties, so related
        /// rows can only be reached through explicit joins.
        /// </summary>
        public int? STFICHEREF { get; set; }
        public int? CLIENTREF { get; set; }
    }
}
