/*
 * Reads and writes BRC_…_VARIANT rows. The table and procedure names are built from firmaConfig's
 * FirmaNo and DonemNo. Paging and search go through stored procedures on a short-lived A_MODEL
 * context. Lookups, insert/update and delete go through the inherited repository methods.
 */
using MELVEREX;
using MELVEREX.Model;
using static MELVEREX.BaseRepository;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;

namespace LandeRia.Business.View
{
    public class BllViewVaryant : BllBaseAbstract<BRC_001_01_VARIANT>
    {
        public List<BRC_001_01_VARIANT> Varyantlar(int sayfadakiverisayisi, int pageindex, long Total, int customWhereQery)
        {
            using var ctx = new A_MODEL(conStr);
            var data = "";
            // A CommandTimeout of 0 removes the timeout for the stored-procedure call. It is set
            // to 600 seconds afterwards, before the context is disposed.
            ctx.Database.CommandTimeout = 0;

            #region SP İle Gelenler Kod Kalabalığı
            // For example, FirmaNo 001 and DonemNo 01 produce "BRC_001_01_Pagging", which is
            // called with the five named parameters.
            var query = "BRC_" + firmaConfig.FirmaNo + "_" + firmaConfig.DonemNo + "_" + "Pagging" + "  @PageIndex, @PageSize, @Total, @SelectView, @CustomWhereQuery";
            var pagesize = new SqlParameter("@PageSize", sayfadakiverisayisi);
            var pageindexs = new SqlParameter("@PageIndex", pageindex);
            var total = new SqlParameter("@Total", Total);

            var CustomWhereQuery = new SqlParameter("@CustomWhereQuery", data);
            var SelectView = new SqlParameter("@SelectView", "BRC_" + firmaConfig.FirmaNo + "_" + firmaConfig.DonemNo + "_" + "VARIANT");



            // SqlParameters bind by name, so their order in this call need not match the order in
            // the command text.
            var result = ctx.Database.SqlQuery<BRC_001_01_VARIANT>(query, pagesize, pageindexs, total, CustomWhereQuery, SelectView).Distinct().AsParallel().ToList();
            #endregion


            ctx.Database.CommandTimeout = 600;

            return result;
        }
        public List<BRC_001_01_VARIANT> Tumvaryantlar(int customWhereQery)
        {
            return GetAll().ToList();
        }
        public List<BRC_001_01_VARIANT> VaryantId(List<long> rowid, int customWhereQery)
        {
            // A null ROW_ID is compared as -1, so such rows match only if rowid contains -1.
            return GetAll(p => rowid.Contains(p.ROW_ID ?? -1)).ToList();
        }
        public int varyantlarCount(int customWhereQery)
        {
            // Loads every row through GetAll and counts the rows in memory.
            return Tumvaryantlar(customWhereQery).Count();
        }
        public List<BRC_001_01_VARIANT> varyantAra(string aranan)
        {
            using var ctx = new A_MODEL(conStr);
            ctx.Database.CommandTimeout = 0;

            #region Entity Kod Kalabablığı
            // The search procedure receives the period-specific table name and the raw search
            // text.
            var arama = ctx.Database.SqlQuery<BRC_001_01_VARIANT>("BRC_TABLE_VIEW_SEARCH" + "  @TABLENAME, @SEARCHSTRING",
               new SqlParameter("@TABLENAME", "BRC_" + firmaConfig.FirmaNo + "_" + firmaConfig.DonemNo + "_" + "VARIANT"), new SqlParameter("@SEARCHSTRING", aranan)
               ).AsParallel().ToList();

            #endregion

            ctx.Database.CommandTimeout = 600;

            return arama;

        }
        public BRC_001_01_VARIANT EkleGuncelle(BRC_001_01_VARIANT varyant)
        {

            // A VARIANTID of 0 or below inserts the row, and anything above 0 updates it. The same
            // object is returned in both cases.
            if (varyant.VARIANTID > 0)
            {
                Update(varyant); // veritabanında varolan verilerin update etmesine yardımcı olacak!
            }
            else
            {
                Add(varyant); // veritabanında yeni eklenecek verinin işlenmesini sağlayacak add fonksiyonu
            }




            return varyant;
        }
        public void Sil(int varyantID)
        {
            // Delete receives a new object that carries only the key.
            BRC_001_01_VARIANT varyant = new BRC_001_01_VARIANT();
            varyant.VARIANTID = varyantID;
            Delete(varyant);
        }
    }
}
