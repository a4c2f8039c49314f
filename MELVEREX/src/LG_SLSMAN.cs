/*
 * An EF entity keyed by LOGICALREF. Its four strings carry StringLength limits of 25, 51, 11 and
 * 11, which EF checks when it validates the entity.
 */
using System.ComponentModel.DataAnnotations;

namespace MELVEREX.Model
{
    public class LG_SLSMAN
    {
        [Key]
        public int LOGICALREF { get; set; }
        [StringLength(25)]
        public string CODE { get; set; }
        [StringLength(51)]
        public string DEFINITION_ { get; set; }
        [StringLength(11)]
        public string SPECODE { get; set; }
        [StringLength(11)]
        public string CYPHCODE { get; set; }
    }
}
