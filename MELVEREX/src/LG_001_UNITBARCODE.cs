/*
 * An EF entity keyed by LOGICALREF. Its int and short columns are nullable, and StringLength caps
 * BARCODE at 101 characters for EF validation.
 */
using System.ComponentModel.DataAnnotations;

namespace MELVEREX.Model
{
    public class LG_001_UNITBARCODE
    {
        [Key]
        public int LOGICALREF { get; set; }
        public int? ITEMREF { get; set; }
        public int? ITMUNITAREF { get; set; }
        public int? UNITLINEREF { get; set; }
        public int? VARIANTREF { get; set; }
        public short? LINENR { get; set; }
        [StringLength(101)]
        public string BARCODE { get; set; }
    }
}
