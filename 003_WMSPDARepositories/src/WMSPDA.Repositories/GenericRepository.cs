/*
 * Provides create, read, update and delete operations for one entity type over an Entity Framework
 * context supplied by the caller. Insert, Delete and Update only change what the context tracks;
 * nothing reaches the database until Save calls SaveChanges. Save logs any failure through
 * DBLog.Log and rethrows it as a plain Exception carrying the collected message. Update first
 * evicts any tracked copy with the same key so that a detached entity can be attached. Disposing
 * the repository disposes the context, which affects any other repository built on that same
 * context.
 */
using System;
using System.Collections.Generic;
using WMSPDA.Model;
using System.Data.Entity;
using System.Linq.Expressions;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.Core;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Core.Metadata.Edm;
using System.Data.Entity.Validation;
namespace WMSPDA.Repositories
{
    /// <summary>
    /// 实体对象仓库操作类封装IGenericRepository
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class GenericRepository<T> : IGenericRepository<T>, IDisposable where T : class
    {
        /// <summary>
        /// 定义对象属性
        /// </summary>

        internal PDAEntities context;
        /// <summary>
        /// Taken from the context once, in the constructor; every query and change in this class
        /// goes through it.
        /// </summary>
        internal DbSet<T> dbSet;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="cont"></param>
        public GenericRepository(PDAEntities cont)
        {
            this.context = cont;
            this.dbSet = context.Set<T>();
        }


        /// <summary>
        /// 获取数据集
        /// </summary>
        /// <returns></returns>
        public DbSet<T> Get()
        {
            return dbSet;
        }


        /// <summary>
        /// 根据ID获取实体数据
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public T GetByID(object id)
        {
            // Find returns an entity the context already tracks under this key; otherwise it
            // queries the database. It returns null when no row matches.
            return dbSet.Find(id);
        }


        /// <summary>
        /// 往context中插入数据
        /// </summary>
        /// <param name="entity"></param>
        public void Insert(T entity)
        {
            dbSet.Add(entity);
        }

        /// <summary>
        /// 根据ID删除
        /// </summary>
        /// <param name="id"></param>
        public void Delete(object id)
        {
            // The id is expected to identify an existing row, because whatever Find returns is
            // passed straight to Delete(T).
            T entityDel = dbSet.Find(id);
            Delete(entityDel);
        }

        /// <summary>
        /// 根据实体对象删除
        /// </summary>
        /// <param name="entityDel"></param>
        public virtual void Delete(T entityDel)
        {
            // 如果向被删除的对象处于Detached状态(比如是被游离的对象，它的生命周期不是由Context管理），
            // 可以先 Attach到Context
            if (context.Entry(entityDel).State == EntityState.Detached)
            {
                // Remove works only on tracked entities, so a detached one is first attached as
                // Unchanged and then marked Deleted.
                dbSet.Attach(entityDel);
            }

            dbSet.Remove(entityDel);
        }


        /// <summary>
        /// 根据实体对象做修改
        /// </summary>
        /// <param name="entity"></param>
        public void Update(T entity)
        {
            if (entity == null)
            {
                throw new ArgumentException("entity");
            }
            // Attaching fails if the context already tracks another instance with the same key, so
            // HandleDetached removes that instance first.
            if (context.Entry(entity).State == EntityState.Detached)
            {
                //什么情况下需要手动绑定？
                //当对象不是通过DbContext来获取的，而是游离在EF之外的对象，
                //直接对这个对象进行不了update：context.entity.SaveChanges()；
                HandleDetached(entity);
            }
            dbSet.Attach(entity);
            // Marking the whole entity Modified makes SaveChanges write every mapped column, not
            // only the changed ones.
            context.Entry(entity).State = System.Data.Entity.EntityState.Modified;
        }

        /// <summary>
        /// Returns whether an object with the entity's key was found and detached.
        /// TryGetObjectByKey looks in the context first and otherwise queries the database.
        /// </summary>
        private bool HandleDetached(T entity)
        {
            ObjectContext octx = ((IObjectContextAdapter)context).ObjectContext;
            ObjectSet<T> set = octx.CreateObjectSet<T>();
            // The key is built from the entity's own key property values, so those values must
            // already be set.
            EntityKey key = octx.CreateEntityKey(set.EntitySet.Name, entity);
            object entityInDb;
            bool exists = octx.TryGetObjectByKey(key, out entityInDb);
            if (exists)
            {
                octx.Detach(entityInDb);
            }
            return exists;
        }


        /// <summary>
        /// 保存对DbContext的所有修改
        /// </summary>
        public void Save()
        {
            string strError = string.Empty;
            try
            {
                context.SaveChanges();
            }
            catch (DbEntityValidationException e)
            {
                foreach (var eve in e.EntityValidationErrors)
                {
                    foreach (var ve in eve.ValidationErrors)
                    {
                        // Messages are joined with no separator between them.
                        strError += string.Format("Class: {0}, Property: {1}, Error: {2}",
                           eve.Entry.Entity.GetType().FullName, ve.PropertyName, ve.ErrorMessage);
                    }
                }
                DBLog.Log(strError);
            }
            catch (Exception ex)
            {
                // Example: a DbUpdateException wrapping an UpdateException that wraps a
                // SqlException yields only the SqlException message.
                strError = this.GetInnerException(ex);
                DBLog.Log(strError);
            }
            // Any failure is logged first and then rethrown; the original exception and its type
            // are not kept.
            if (!string.IsNullOrEmpty(strError)) throw new Exception(strError);
        }


        /// <summary>
        /// 获取异常消息
        /// </summary>
        /// <param name="ex"></param>
        /// <returns></returns>
        private string GetInnerException(Exception ex)
        {
            if (ex.InnerException != null)
            {
                return this.GetInnerException(ex.InnerException);
            }
            else
            {
                return ex.Message;
            }
        }



        /// <summary>
        /// Keeps the context from being disposed twice.
        /// </summary>
        private bool disposed = false;

        protected virtual void Dispose(bool bl)
        {
            if (!this.disposed)
            {
                if (bl)
                {
                    // The context is disposed only on an explicit Dispose call, not when bl is
                    // false.
                    context.Dispose();
                }
            }
            this.disposed = true;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
