/*
 * Contract for generic data access over entity classes: adding, updating and deleting single items
 * or lists, counts, lookups by key and filtered reads. The ...Only methods return nothing, while
 * Save and the other write methods return an int.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace MELVEREX
{
    /// <summary>
    /// Bll sınıflarının veri tabanı işlemleri
    /// </summary>
    public interface IRepository
    {
        int GetTotalRowCount();

        int Add<T>(T entity) where T : class;

        int InsertAll<T>(List<T> entities) where T : class;

        int Update<T>(T entity) where T : class;

        int UpdateAll<T>(List<T> entities) where T : class;

        int Delete<T>(T entity) where T : class;

        int DeleteAll<T>(List<T> entities) where T : class;

        int DeleteByKey<T>(object keyValue) where T : class;

        void AddOnly<T>(T entity) where T : class;

        void UpdateOnly<T>(T entity) where T : class;

        void DeleteOnly<T>(T entity) where T : class;

        void DeleteOnlyByKey<T>(object keyValue) where T : class;

        int Save();

        long Count<T>() where T : class;

        /// <summary>
        /// Filters are Expression&lt;Func&lt;T, bool&gt;&gt; rather than delegates, so an
        /// implementation can hand the expression tree to a LINQ provider that translates it to SQL
        /// instead of filtering in memory.
        /// </summary>
        long Count<T>(Expression<Func<T, bool>> expression) where T : class;

        IList<T> GetAll<T>() where T : class;

        IList<T> GetAll<T>(Expression<Func<T, bool>> expression) where T : class;

        T GetByKey<T>(object keyValue) where T : class;
    }
}
