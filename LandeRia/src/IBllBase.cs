/*
 * Declares the generic data-access contract for class entity types: single and batch add, update
 * and delete, key lookup, counts and filtered queries.
 */
#region NameSpaces Required
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
#endregion
namespace LandeRia
{
    public interface IBllBase <T> where T : class
    {

        bool Add(T entity);

        bool InsertAll(List<T> entity);

        int UpdateAll(List<T> entities);

        int DeleteAll(List<T> entities);

        bool Delete(T entity);

        bool Update(T entity);

        long Count();

        int GetTotalRowCount();

        IList<T> GetAll();

        T GetByKey(object keyValue);

        bool DeleteByKey(object keyValue);

        /// <summary>
        /// Unlike Add, Delete and Update, these void variants report no success flag.
        /// </summary>
        void AddOnly(T entity);

        void DeleteOnly(T entity);

        void UpdateOnly(T entity);

        void DeleteOnlyByKey(object keyValue);

        int Save();

        /// <summary>
        /// These predicate overloads of Count and GetAll are the ones BllSlsman uses for filtering.
        /// </summary>
        long Count(Expression<Func<T, bool>> expression);

        IList<T> GetAll(Expression<Func<T, bool>> expression);
    }
}
