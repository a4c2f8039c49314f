/*
 * Serves rows of BRC_001_01_SATILAN_URUNLER. Satin and satinAra each open an A_MODEL on
 * BaseRepository.conStr, lift the command timeout and run a stored procedure. The target view name
 * is built from firmaConfig's FirmaNo and DonemNo. The remaining methods delegate to
 * BllBaseAbstract, and EkleGuncelle chooses between Add and Update from the key alone.
 */
using System.Collections.Generic;
using System.Data.Entity.Migrations;
using System.Data.SqlClient;
using System.Linq;
using MELVEREX;
using MELVEREX.Model;

namespace LandeRia.Business.View
{
   public class BllViewSatin : BllBaseAbstract<BRC_001_01_SATILAN_URUNLER>
    {
        public List<BRC_001_01_SATILAN_URUNLER> Satin(int sayfadakiverisayisi, int pageindex, long Total, int customWhereQery)
        {
            A_MODEL db = new A_MODEL(BaseRepository.conStr);
            // A value of 0 disables the command timeout. The query below is materialised by ToList
            // before the timeout is set back to 600 seconds.
            db.Database.CommandTimeout = 0;
            // The procedure name and the @SelectView value share the same firm and period prefix,
            // so both change together when firmaConfig changes.
            var urunler = db.Database.SqlQuery<BRC_001_01_SATILAN_URUNLER>("BRC_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_Pagging " + " @PageIndex, @PageSize, @Total, @SelectView, @CustomWhereQuery",
                       new SqlParameter("@PageSize", sayfadakiverisayisi),
                       new SqlParameter("@PageIndex", pageindex),
                       new SqlParameter("@Total", Total),
                       new SqlParameter("@CustomWhereQuery", ""),
                       new SqlParameter("@SelectView", "BRC_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_SATILAN_URUNLER")).Distinct().AsParallel().ToList();
            db.Database.CommandTimeout = 600;
            return urunler;
        }
        public List<BRC_001_01_SATILAN_URUNLER> TumSatin(int customWhereQery)
        {
            return GetAll().ToList();
        }
        public List<BRC_001_01_SATILAN_URUNLER> SatinId(List<long> rowid, int customWhereQery)
        {
            return GetAll(p => rowid.Contains(p.ROW_ID ?? -1L)).ToList();
        }
        public int SatinCount(int customWhereQery)
        {
            return GetAll().Count;
        }
        public List<BRC_001_01_SATILAN_URUNLER> satinAra(string aranan)
        {
            A_MODEL db = new A_MODEL(BaseRepository.conStr);
            db.Database.CommandTimeout = 0;
         
            // BRC_TABLE_VIEW_SEARCH is one shared procedure. Only @TABLENAME picks this entity's
            // view, for example BRC_001_01_SATILAN_URUNLER.
            var arama = db.Database.SqlQuery<BRC_001_01_SATILAN_URUNLER>("BRC_TABLE_VIEW_SEARCH " + " @TABLENAME, @SEARCHSTRING",
            new SqlParameter("@TABLENAME", "BRC_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_SATILAN_URUNLER"),
            new SqlParameter("@SEARCHSTRING", aranan)).AsParallel().ToList();
            db.Database.CommandTimeout = 600;
            return arama;
        }

        public BRC_001_01_SATILAN_URUNLER EkleGuncelle(BRC_001_01_SATILAN_URUNLER satin)
        {
            // A LOGICALREF of zero or below goes to Add, and a positive one goes to Update.
            if (satin.LOGICALREF > 0)
                Update(satin);
            else
            {
                Add(satin);
            }
            return satin;
        }

        public void Sil(int satinID)
        {
            Delete(new BRC_001_01_SATILAN_URUNLER { LOGICALREF = satinID });
        }
    }
}
