/*
 * Serves rows of BRC_001_01_ORFICHE. Paging and search open an A_MODEL that is disposed at the end
 * of the method, run a stored procedure named from firmaConfig and return a materialised list.
 * Listing, lookup by ROW_ID, counting, saving and deleting delegate to BllBaseAbstract. Callers
 * save with EkleGuncelle, which chooses between insert and update from LOGICALREF alone.
 */
using System.Collections.Generic;
using System.Data.Entity.Migrations;
using System.Data.SqlClient;
using System.Linq;
using MELVEREX;
using MELVEREX.Model;

namespace LandeRia.Business.View
{
    public class BllViewSiparis : BllBaseAbstract<BRC_001_01_ORFICHE>
    {
        public List<BRC_001_01_ORFICHE> Siparisler(int sayfadakiverisayisi, int pageindex, long Total, int customWhereQery)
        {
            using A_MODEL db = new A_MODEL(BaseRepository.conStr);            
            db.Database.CommandTimeout = 0;
            // For FirmaNo 002 and DonemNo 03 the text becomes BRC_002_03_Pagging, with @SelectView
            // set to BRC_002_03_ORFICHE. Distinct then drops rows that are equal by the type's
            // Equals.
            var siparisler = db.Database.SqlQuery<BRC_001_01_ORFICHE>("BRC_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_Pagging " + " @PageIndex, @PageSize, @Total, @SelectView, @CustomWhereQuery",
            new SqlParameter("@PageSize", sayfadakiverisayisi),
            new SqlParameter("@PageIndex", pageindex),
            new SqlParameter("@Total", Total),
            new SqlParameter("@CustomWhereQuery", ""),
            new SqlParameter("@SelectView", "BRC_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_ORFICHE")).Distinct().AsParallel().ToList();
            db.Database.CommandTimeout = 600;
            return siparisler;
        }
        public List<BRC_001_01_ORFICHE> TumSiparisler(int customWhereQery)
        {
            
            return GetAll().ToList();
        }
        public List<BRC_001_01_ORFICHE> SiparisId(List<long> rowid, int customWhereQery)
        {
            return GetAll(p => rowid.Contains(p.ROW_ID ?? -1L)).ToList();
        }
        public int SiparislerCount(int customWhereQery)
        {
            // Counts the collection that GetAll returns rather than calling the base Count().
            return GetAll().Count;
        }

        public List<BRC_001_01_ORFICHE> SiparisAra(string aranan)
        {
            using A_MODEL db = new A_MODEL(BaseRepository.conStr);
            db.Database.CommandTimeout = 0;
           
            // The search text reaches the procedure as a parameter value, and @TABLENAME selects
            // this entity's view.
            var arama = db.Database.SqlQuery<BRC_001_01_ORFICHE>("BRC_TABLE_VIEW_SEARCH " + " @TABLENAME, @SEARCHSTRING",
            new SqlParameter("@TABLENAME", "BRC_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_ORFICHE"),
            new SqlParameter("@SEARCHSTRING", aranan)).AsParallel().ToList();
            db.Database.CommandTimeout = 600;
            return arama;
        }

        public BRC_001_01_ORFICHE EkleGuncelle(BRC_001_01_ORFICHE siparis)
        {
            if (siparis.LOGICALREF > 0)
                Update(siparis);
            else
            {
                Add(siparis);
            }
            return siparis;
        }

        public void Sil(int siparisID)
        {
            // Only LOGICALREF is set on the entity passed to Delete.
            Delete(new BRC_001_01_ORFICHE { LOGICALREF = siparisID });
        }
    }
}
