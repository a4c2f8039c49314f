/*
 * Holds one row of the LG_001_CAMPAIGN table, keyed by LOGICALREF, with the campaign's code, name,
 * validity dates and client code.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace MELVEREX.Model
{
    public class LG_001_CAMPAIGN
    {
        /// <summary>
        /// With no DatabaseGenerated attribute, EF's convention treats this single int key as an
        /// identity column, so an insert leaves LOGICALREF to the database and reads it back.
        /// </summary>
        [Key]
        public int LOGICALREF { get; set; }
        public short? ACTIVE { get; set; }
        public short? CARDTYPE { get; set; }
        [StringLength(25)]
        public string CODE { get; set; }
        [StringLength(51)]
        public string NAME { get; set; }
        [StringLength(11)]
        public string SPECODE { get; set; }
        [StringLength(11)]
        public string CYPHCODE { get; set; }
        public DateTime? BEGDATE { get; set; }
        public DateTime? ENDDATE { get; set; }
        [StringLength(11)]
        public string PRIORITYGRP { get; set; }
        [StringLength(17)]
        public string CLIENTCODE { get; set; }
    }
}
