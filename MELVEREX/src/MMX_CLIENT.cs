/*
 * An EF entity keyed by LOGICALREF, with a nullable int reference and two strings limited to 50
 * characters each.
 */
using System.ComponentModel.DataAnnotations;

namespace MELVEREX.Model
{
    public class MMX_CLIENT
    {
        [Key]
        public int LOGICALREF { get; set; }
        public int? CLIENT_SLSMAN_REF { get; set; }
        [StringLength(50)]
        public string SLS_USER_NAME { get; set; }
        [StringLength(50)]
        public string SLS_PASSWORD { get; set; }
    }
}
