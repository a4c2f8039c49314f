/*
 * Runs generic create, read, update and delete calls for any entity type on one EF6 DbContext,
 * with each public member under the same lock. The methods that return an int stage their change
 * and write it at once through Kaydet. The void ones only stage it, and it is written by a later
 * Save or by any writing call on this instance. Counts and lists keep their row count for
 * GetTotalRowCount.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Linq;
using System.Linq.Expressions;

namespace MELVEREX
{
    /// <summary>
    /// EF6 üzerinde IRepository. Tek bir örneği bütün Bll sınıflarınca paylaşıldığı için işlemler
    /// sırayla yürür, listeler izlenmeden okunur ve her kayıttan sonra bağlam boşaltılır.
    /// </summary>
    public class Repository : IRepository
    {
        private readonly DbContext baglam;
        private readonly object kilit = new object();
        /// <summary>
        /// Overwritten by every Count and GetAll, whichever caller made it, so GetTotalRowCount
        /// gives only the last one on this instance.
        /// </summary>
        private long toplamSatirSayisi;

        public Repository(DbContext context)
        {
            baglam = context;
        }

        /// <summary>
        /// Son listeleme ya da sayımın satır sayısı
        /// </summary>
        public int GetTotalRowCount()
        {
            lock (kilit) { return (int)toplamSatirSayisi; }
        }

        public int Add<T>(T entity) where T : class
        {
            lock (kilit)
            {
                baglam.Set<T>().Add(entity);
                // SaveChanges returns the number of entries written: 1 for a lone new entity, plus
                // any changes staged earlier by the void methods.
                return Kaydet();
            }
        }

        public int InsertAll<T>(List<T> entities) where T : class
        {
            lock (kilit)
            {
                baglam.Set<T>().AddRange(entities);
                return Kaydet();
            }
        }

        public int Update<T>(T entity) where T : class
        {
            lock (kilit)
            {
                Degistir(entity);
                return Kaydet();
            }
        }

        public int UpdateAll<T>(List<T> entities) where T : class
        {
            lock (kilit)
            {
                // All entities are marked before the one SaveChanges, which EF6 runs in a single
                // transaction, so if it throws none of them is written.
                entities.ForEach(Degistir);
                return Kaydet();
            }
        }

        public int Delete<T>(T entity) where T : class
        {
            lock (kilit)
            {
                Sil(entity);
                return Kaydet();
            }
        }

        public int DeleteAll<T>(List<T> entities) where T : class
        {
            lock (kilit)
            {
                entities.ForEach(Sil);
                return Kaydet();
            }
        }

        public int DeleteByKey<T>(object keyValue) where T : class
        {
            lock (kilit)
            {
                T entity = Bul<T>(keyValue);
                // A missing key returns 0 without calling Kaydet, so any staged changes stay
                // pending.
                if (entity == null) return 0;
                baglam.Set<T>().Remove(entity);
                return Kaydet();
            }
        }

        /// <summary>
        /// Staged only: a later Kaydet writes it, and if that save throws, it is dropped with the
        /// rest.
        /// </summary>
        public void AddOnly<T>(T entity) where T : class
        {
            lock (kilit) { baglam.Set<T>().Add(entity); }
        }

        public void UpdateOnly<T>(T entity) where T : class
        {
            lock (kilit) { Degistir(entity); }
        }

        public void DeleteOnly<T>(T entity) where T : class
        {
            lock (kilit) { Sil(entity); }
        }

        public void DeleteOnlyByKey<T>(object keyValue) where T : class
        {
            lock (kilit)
            {
                T entity = Bul<T>(keyValue);
                if (entity != null) baglam.Set<T>().Remove(entity);
            }
        }

        public int Save()
        {
            lock (kilit) { return Kaydet(); }
        }

        public long Count<T>() where T : class
        {
            lock (kilit) { return toplamSatirSayisi = baglam.Set<T>().LongCount(); }
        }

        public long Count<T>(Expression<Func<T, bool>> expression) where T : class
        {
            lock (kilit) { return toplamSatirSayisi = baglam.Set<T>().LongCount(expression); }
        }

        public IList<T> GetAll<T>() where T : class
        {
            lock (kilit)
            {
                // The query is untracked, so the returned entities stay detached; Update and
                // Delete attach them again through Bagla.
                List<T> liste = baglam.Set<T>().AsNoTracking().ToList();
                toplamSatirSayisi = liste.Count;
                return liste;
            }
        }

        public IList<T> GetAll<T>(Expression<Func<T, bool>> expression) where T : class
        {
            lock (kilit)
            {
                List<T> liste = baglam.Set<T>().AsNoTracking().Where(expression).ToList();
                toplamSatirSayisi = liste.Count;
                return liste;
            }
        }

        public T GetByKey<T>(object keyValue) where T : class
        {
            // Find returns an entity the context already tracks, or loads and tracks it, so unlike
            // GetAll the result stays attached until the next Kaydet.
            lock (kilit) { return Bul<T>(keyValue); }
        }

        /// <summary>
        /// Birleşik anahtarlarda değerler object[] olarak verilir
        /// </summary>
        private T Bul<T>(object keyValue) where T : class
        {
            // A composite key given as new object[] { 3, 7 } passes through as is; a single key 5
            // becomes new object[] { 5 }.
            return baglam.Set<T>().Find(keyValue as object[] ?? new[] { keyValue });
        }

        private void Degistir<T>(T entity) where T : class
        {
            Bagla(entity);
            baglam.Entry(entity).State = EntityState.Modified;
        }

        private void Sil<T>(T entity) where T : class
        {
            Bagla(entity);
            baglam.Set<T>().Remove(entity);
        }

        /// <summary>
        /// Bağlamda olmayan kaydı bağlar; aynı anahtarla izlenen başka bir örnek varsa önce onu ayırır
        /// </summary>
        private void Bagla<T>(T entity) where T : class
        {
            if (baglam.Entry(entity).State != EntityState.Detached) return;
            // Key members come from the EF metadata and are matched by name to T's properties, so
            // every part of a composite key is compared.
            var anahtarlar = ((IObjectContextAdapter)baglam).ObjectContext.CreateObjectSet<T>().EntitySet.ElementType.KeyMembers
                .Select(k => typeof(T).GetProperty(k.Name)).ToList();
            foreach (var kayit in baglam.ChangeTracker.Entries<T>().ToList())
            {
                // Detaching the tracked twin first keeps Attach from throwing on a second instance
                // with the same key.
                if (anahtarlar.All(p => Equals(p.GetValue(kayit.Entity), p.GetValue(entity))))
                    kayit.State = EntityState.Detached;
            }
            baglam.Set<T>().Attach(entity);
        }

        /// <summary>
        /// Değişiklikleri yazar; başarılı da olsa başarısız da olsa izlenen kayıtlar paylaşılan
        /// bağlamda bırakılmaz, böylece bir hata sonraki işlemlere taşınmaz
        /// </summary>
        private int Kaydet()
        {
            try
            {
                return baglam.SaveChanges();
            }
            finally
            {
                // Runs even when SaveChanges throws, so the failed Added, Modified and Deleted
                // entries are dropped rather than retried by the next save.
                foreach (var kayit in baglam.ChangeTracker.Entries().ToList())
                    kayit.State = EntityState.Detached;
            }
        }
    }
}
