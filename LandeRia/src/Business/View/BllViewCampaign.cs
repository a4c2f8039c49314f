/*
 * Campaign data access built on the BllBaseAbstract members GetAll, Count, Add, Update and Delete.
 * The list, page, ID and search methods load records through GetAll, drop duplicates with
 * Distinct, then order, filter or page them in memory with PLINQ. Both count methods just return
 * Count(), whatever their arguments. EkleGuncelle picks insert or update from the key.
 */
using MELVEREX;
using MELVEREX.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace LandeRia.Business.View
{
    public class BllViewCampaign : BllBaseAbstract<BRC_001_01_CAMPAIGN>
    {
        public List<BRC_001_01_CAMPAIGN> KampanyaSayfa(int sayfadakiverisayisi, int pageindex, string client,long Total)
        {
           
            // Paging happens after every record is loaded and sorted by ROW_ID. With
            // sayfadakiverisayisi 20 and pageindex 3, Skip is (3 - 1) * 20 = 40 and Take is 20,
            // giving rows 41 to 60; pageindex 1 skips 0.
            return GetAll().Distinct().AsParallel().AsOrdered().OrderBy(x => x.ROW_ID)
               .Skip(pageindex == 1 ? 0 : (pageindex - 1) * sayfadakiverisayisi)
               .Take(sayfadakiverisayisi)
               .ToList();
        }

        public List<BRC_001_01_CAMPAIGN> KampanyaListe(string client)
        {
            return GetAll().Distinct().AsParallel()
                .ToList();
        }

        public List<BRC_001_01_CAMPAIGN> KampanyaId(List<long> logicalRefs, string client)
        {

            return Task.Run(() =>
           {
               // Task.Run(...).Result blocks the caller until the query finishes. Only records
               // whose MAIN_LOGICALREF is in logicalRefs are kept, so an empty list gives an empty
               // result.
               return GetAll().Distinct().AsParallel().AsOrdered().OrderBy(x => x.MAIN_LOGICALREF)
              .Where(p => logicalRefs.Contains(p.MAIN_LOGICALREF)).ToList();
           }).Result;
        }

        public long KampanyaListeCount(string client)
        {
            return Count();
        }
        public long kampanyaSayfaCount(int sayfadakiverisayisi, int pageindex, string client)
        {
            return Count();
        }

        public List<BRC_001_01_CAMPAIGN> itemAra(string aranan, string client)
        {

            // An empty aranan matches every record. Otherwise the match is a case-insensitive
            // substring test on ITEM_NAME, so "kam" matches "Kampanya".
            return GetAll(a => aranan == string.Empty ? true : a.ITEM_NAME.ToString().ToLower().Contains(aranan.ToLower())).Distinct().AsParallel().AsOrdered().OrderBy(x => x.MAIN_LOGICALREF).ToList();
        }

        public BRC_001_01_CAMPAIGN EkleGuncelle(BRC_001_01_CAMPAIGN item)
        {
            // A positive MAIN_LOGICALREF marks an existing record to update, while zero or
            // negative means insert. The same instance is returned.
            if (item.MAIN_LOGICALREF > 0)
            {
                Update(item);
            }
            else
            {
                Add(item);
            }
            return item;
        }

        public void Sil(int itemID)
        {
            // Delete gets a new entity with only the key set.
            Delete(new BRC_001_01_CAMPAIGN { MAIN_LOGICALREF = itemID });
        }
    }
}
