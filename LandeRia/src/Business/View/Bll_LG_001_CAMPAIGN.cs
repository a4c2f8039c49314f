/*
 * Looks up LG_001_CAMPAIGN rows by LOGICALREF, returning null when none match. Saves a row as an
 * update when LOGICALREF is above zero and as an insert otherwise.
 */
using MELVEREX;
using MELVEREX.Model;
using System.Linq;

namespace LandeRia.Business.View
{
    public class Bll_LG_001_CAMPAIGN : BllBaseAbstract<LG_001_CAMPAIGN>
    {
        public LG_001_CAMPAIGN kampanyalar(int logicalRef)
        {
            return GetAll(x => x.LOGICALREF == logicalRef).AsParallel().FirstOrDefault();
        }
        public LG_001_CAMPAIGN EkleGuncelle(dynamic kampanya)
        {
            // Because kampanya is dynamic, these calls are resolved at run time, and the return
            // converts it back to LG_001_CAMPAIGN.
            if (kampanya.LOGICALREF > 0) { Update(kampanya); } else { Add(kampanya); }
            return kampanya;
        }

    }
}
