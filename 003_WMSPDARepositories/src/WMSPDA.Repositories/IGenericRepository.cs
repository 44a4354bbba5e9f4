/*
 * Declares the repository contract: access to the entity set, lookup by key, staged insert, delete
 * and update, and a Save that commits those changes.
 */
using System;
using System.Data.Entity;



namespace WMSPDA.Repositories
{
    /// <summary>
    /// 泛型接口
    /// 对实体对象的基本方法操作，接口中申明了GetByID(),Insert(),Delete()和Update()方法
    /// </summary>
    public interface IGenericRepository<TEntity> : IDisposable where TEntity : class
    {
        //访问对象
        DbSet<TEntity> Get();
        TEntity GetByID(object id);
        void Insert(TEntity entity);
        void Delete(object id);
        void Update(TEntity entity);
        void Save();
    }
}
