/*
 * Data access for the TUP_KIMLIK_KARTI records. GetTup and TupAra open their own A_MODEL and call
 * stored procedures. Their procedure and view names are built from firmaConfig.FirmaNo and
 * DonemNo. The other methods go through the base GetAll and Count. Several methods share a
 * BARKOD_BASILDI switch: 0 means not printed (0 or NULL), 1 means printed, and any other value
 * means all records.
 */
using MELVEREX;
using MELVEREX.Model;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.SqlClient;
using System.IO;
using System.Linq;

namespace LandeRia.Business.View
{
    public class BllViewTup : BllBaseAbstract<BRC_001_01_TUP_KIMLIK_KARTI>
    {
        #region tüpler

        public List<BRC_001_01_TUP_KIMLIK_KARTI> GetTup(int sayfadakiverisayisi, int pageindex, long Total, int customWhereQery) //1 => Basılmış tüpleri getir  0 => Basılmamış tüpleri getir  diğerleri => hepsini getir 
        {
            using A_MODEL db = new A_MODEL(BaseRepository.conStr);

            object _customWhereQery ="";
            // The filter goes to the procedure as a WHERE text in @CustomWhereQuery. Case 1 keeps
            // printed rows, and case 0 keeps rows that are 0 or NULL. Any other value leaves the
            // empty string.
            switch (customWhereQery)
            {
                case 1:
                    _customWhereQery = "WHERE (BARKOD_BASILDI = 1) ";
                    break;
                case 0:
                    _customWhereQery = "WHERE (BARKOD_BASILDI = 0 OR BARKOD_BASILDI IS NULL) ";
                    break;
                default:
                    break;
            }
            


            //hızlı çekmek için 
            db.Database.CommandTimeout = 0;
            // The procedure name is assembled per firm and period. With FirmaNo "001" and DonemNo
            // "01" the call is BRC_001_01_Pagging, and @SelectView is BRC_001_01_TUP_KIMLIK_KARTI.
            // Parameters bind by name, so their order in the list does not matter.
            var sonuc = db.Database.SqlQuery<BRC_001_01_TUP_KIMLIK_KARTI>("BRC_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_Pagging  @PageIndex, @PageSize, @Total, @SelectView, @CustomWhereQuery", new SqlParameter("@PageSize", sayfadakiverisayisi), new SqlParameter("@PageIndex", pageindex), new SqlParameter("@Total", Total), new SqlParameter("@CustomWhereQuery", _customWhereQery), new SqlParameter("@SelectView", "BRC_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_TUP_KIMLIK_KARTI"));
            // SqlQuery is deferred, so ToList is where the procedure actually runs. That is why it
            // sits between the timeout of 0 (no limit) and the reset to 600 seconds.
            var  modelList = sonuc.AsParallel().ToList();

            db.Database.CommandTimeout = 600; // normal time

            return modelList;
        }

        public List<BRC_001_01_TUP_KIMLIK_KARTI> TumTupler(int barkodBasildi = 0) //barkodbasildi=> {0: basılmamış tüpleri getir 1: basılmış olanları getir 2: hepsini getır}
        {
            // A null BARKOD_BASILDI counts as not printed when barkodBasildi is 0.
            return GetAll(x => (barkodBasildi == 0) ? (x.BARKOD_BASILDI == null || x.BARKOD_BASILDI == 0) : (barkodBasildi == 1) ? (x.BARKOD_BASILDI == 1) : (true) ).ToList();
        }

        public List<BRC_001_01_TUP_KIMLIK_KARTI> TupId(List<long> rowid, int barkodBasildi = 0)
        {
            // A null ROW_ID becomes -1, so such rows match only if rowid contains -1.
            return GetAll(x => ((barkodBasildi == 0) ? (x.BARKOD_BASILDI == null || x.BARKOD_BASILDI == 0) : (barkodBasildi == 1) ? (x.BARKOD_BASILDI == 1) : (true)) && rowid.Contains(x.ROW_ID??-1)).ToList();
        }

        public List<BRC_001_01_TUP_KIMLIK_KARTI> TupYazdir(int ID)
        {
            string absolutePath = AppDomain.CurrentDomain.BaseDirectory;

            // If the query throws, the message is appended to a per-day file in a Logs folder
            // under the application base directory, and an empty list is returned instead of the
            // exception.
            try
            {
               
                return GetAll(p => p.ID== ID).ToList();
            }
            catch (Exception ex)
            {
                string dosyaYolu = absolutePath + @"\\Logs";
                if (!Directory.Exists(dosyaYolu)) { Directory.CreateDirectory(dosyaYolu); }
                File.AppendAllText(dosyaYolu + @"\\" + DateTime.Now.ToShortDateString() + "_get_logs.txt", ex.Message);
                return new List<BRC_001_01_TUP_KIMLIK_KARTI>();
            }
        }

        public long TupSayisi(int barkodBasildi = 0) // bşaılmış(1) basılmamış(0) bütün(2) olanları getir 
        {
            // Uses the same three-way filter as TumTupler, so counts line up with its lists.
            return Count(x => (barkodBasildi == 0) ? (x.BARKOD_BASILDI == null || x.BARKOD_BASILDI == 0) : (barkodBasildi == 1) ? (x.BARKOD_BASILDI == 1) : (true));
        }
        #endregion

        public List<BRC_001_01_TUP_KIMLIK_KARTI> TupAra(string aranan)
        {
            using A_MODEL db = new A_MODEL(BaseRepository.conStr);

            db.Database.CommandTimeout = 0;

            // The search runs in the BRC_TABLE_VIEW_SEARCH procedure against the per-firm table
            // name, with no timeout limit until 600 is restored.
            var sonuc = db.Database.SqlQuery<BRC_001_01_TUP_KIMLIK_KARTI>("BRC_TABLE_VIEW_SEARCH  @TABLENAME, @SEARCHSTRING", new SqlParameter("@TABLENAME", "BRC_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_TUP_KIMLIK_KARTI"),  new SqlParameter("@SEARCHSTRING", aranan));
            var modelList = sonuc.AsParallel().ToList();

            db.Database.CommandTimeout = 600; // normal time

            return modelList;
        }
    }
}
