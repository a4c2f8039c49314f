using MELVEREX;
using MELVEREX.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace LandeRia
{
    /// <summary>
    /// Bll Base Abstract Sınıfı
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <Module>BaseCode</Module>
    /// <Date>29.04.2018 11:54</Date>
    [System.ComponentModel.DataObject]
    public abstract class BllBaseAbstract<T> : IBllBase<T>
          where T : class
    {
        public IRepository Repository;

        /// <summary>
        /// Repository
        /// </summary>
        /// <returns></returns>
        /// <Module>BaseCode</Module>
        /// <Date>29.04.2018 11:56</Date>
        public IRepository RepositoryOlustur()
        {
            Repository = new Repository(new A_MODEL(BaseRepository.conStr));
            return Repository;
        }

        /// <summary>
        /// GetTotalRowCount
        /// </summary>
        /// <returns></returns>
        /// <Module>BaseCode</Module>
        /// <Date>29.04.2018 11:56</Date>
        public virtual int GetTotalRowCount()
        {
            return repository.GetTotalRowCount();
        }

        /// <summary>
        /// Ekleme
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        /// <Module>BaseCode</Module>
        /// <Date>29.04.2018 11:56</Date>
        public virtual bool Add(T entity)
        {
            return repository.Add<T>(entity) > 0;
        }

        /// <summary>
        /// Silme
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        /// <Module>BaseCode</Module>
        /// <Date>29.04.2018 11:56</Date>
        public virtual bool Delete(T entity)
        {
            return repository.Delete<T>(entity) > 0;
        }

        /// <summary>
        /// Toplu ekle
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        /// <Module>BaseCode</Module>
        /// <Date>29.04.2018 11:56</Date>
        public bool InsertAll(List<T> entity)
        {
            return repository.InsertAll<T>(entity) > 0;
        }

        /// <summary>
        /// Update
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        /// <Module>BaseCode</Module>
        /// <Date>29.04.2018 11:56</Date>
        public virtual bool Update(T entity)
        {
            return repository.Update<T>(entity) > 0;
        }

        /// <summary>
        /// Modeli ilgili tablodaki kayıt sayısı
        /// </summary>
        /// <returns></returns>
        /// <Module>BaseCode</Module>
        /// <Date>29.04.2018 11:56</Date>
        public virtual long Count()
        {
            return repository.Count<T>();
        }

        /// <summary>
        /// Tüm Kayıtlar
        /// </summary>
        /// <returns></returns>
        /// <Module>BaseCode</Module>
        /// <Date>29.04.2018 11:56</Date>
        public virtual IList<T> GetAll()
        {
            return repository.GetAll<T>();
        }

        /// <summary>
        /// Filtreli Kayıtlar
        /// </summary>
        /// <param name="expression"></param>
        /// <returns></returns>
        /// <Module>BaseCode</Module>
        /// <Date>29.04.2018 11:57</Date>
        public virtual IList<T> GetAll(Expression<Func<T, bool>> expression)
        {
            return repository.GetAll<T>(expression);
        }

        /// <summary>
        ///  Primary Key Değeri verilirse bu değere ait kayıt bulunur
        /// </summary>
        /// <param name="keyValue"></param>
        /// <returns></returns>
        /// <Module>BaseCode</Module>
        /// <Date>29.04.2018 11:57</Date>
        public virtual T GetByKey(object keyValue)
        {
            return repository.GetByKey<T>(keyValue);
        }

        /// <summary>
        /// Primary Key Değeri verilirse bu değere ait kayıt silinir.
        /// </summary>
        /// <param name="keyValue"></param>
        /// <returns></returns>
        /// <Module>BaseCode</Module>
        /// <Date>29.04.2018 11:57</Date>
        public virtual bool DeleteByKey(object keyValue)
        {
            return repository.DeleteByKey<T>(keyValue) > 0;
        }

        /// <summary>
        /// AddOnly
        /// </summary>
        /// <param name="entity"></param>
        /// <Module>BaseCode</Module>
        /// <Date>29.04.2018 11:57</Date>
        public virtual void AddOnly(T entity)
        {
            repository.AddOnly<T>(entity);
        }

        /// <summary>
        /// DeleteOnly
        /// </summary>
        /// <param name="entity"></param>
        /// <Module>BaseCode</Module>
        /// <Date>29.04.2018 11:57</Date>
        public virtual void DeleteOnly(T entity)
        {
            repository.DeleteOnly<T>(entity);
        }

        /// <summary>
        /// UpdateOnly
        /// </summary>
        /// <param name="entity"></param>
        /// <Module>BaseCode</Module>
        /// <Date>29.04.2018 11:57</Date>
        public virtual void UpdateOnly(T entity)
        {
            repository.UpdateOnly<T>(entity);
        }

        /// <summary>
        /// DeleteOnly
        /// </summary>
        /// <param name="keyValue"></param>
        /// <Module>BaseCode</Module>
        /// <Date>29.04.2018 11:57</Date>
        public virtual void DeleteOnlyByKey(object keyValue)
        {
            repository.DeleteOnlyByKey<T>(keyValue);
        }

        /// <summary>
        /// Save
        /// </summary>
        /// <returns></returns>
        /// <Module>BaseCode</Module>
        /// <Date>29.04.2018 11:57</Date>
        public int Save()
        {
            return repository.Save();
        }

        /// <summary>
        /// Count
        /// </summary>
        /// <param name="expression"></param>
        /// <returns></returns>
        /// <Module>BaseCode</Module>
        /// <Date>29.04.2018 11:57</Date>
        public virtual long Count(Expression<Func<T, bool>> expression)
        {
            return repository.Count<T>(expression);
        }

        /// <summary>
        /// Toplu Update
        /// </summary>
        /// <param name="entities"></param>
        /// <returns></returns>
        /// <Module>BaseCode</Module>
        /// <Date>29.04.2018 11:57</Date>
        public int UpdateAll(List<T> entities)
        {
            return repository.UpdateAll<T>(entities);
        }

        /// <summary>
        /// Toplu Silme
        /// </summary>
        /// <param name="entities"></param>
        /// <returns></returns>
        /// <Module>BaseCode</Module>
        /// <Date>29.04.2018 11:58</Date>
        public int DeleteAll(List<T> entities)
        {
            return repository.DeleteAll<T>(entities);
        }

        internal IRepository repository = Ortak.repository;
    }
}
