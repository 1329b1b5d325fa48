/*
 * Provides generic data access over one entity set; each operation asks the database factory for
 * its context, so every repository in a lifetime scope works on the same context and change
 * tracker. Adds, updates and removals only mark entities, while queries run at once and return
 * materialized lists.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;
using Data.Models;

namespace Data.Infrastructure
{
    /// <summary>
    /// The shared operations of every repository, over the context that the database factory hands
    /// out; changes are only marked here and saved by the unit of work's Commit.
    /// </summary>
    public abstract class RepositoryBase<T> : IRepository<T> where T : class
    {
        private readonly IDatabaseFactory databaseFactory;

        protected RepositoryBase(IDatabaseFactory databaseFactory)
        {
            this.databaseFactory = databaseFactory;
        }

        /// <summary>
        /// Calling Get on every access costs nothing after the first, since the factory keeps the
        /// context it created.
        /// </summary>
        protected QuanLySanXuatContext DataContext => databaseFactory.Get();

        protected IDbSet<T> DbSet => DataContext.Set<T>();

        public virtual void Add(T entity)
        {
            DbSet.Add(entity);
        }

        public virtual void AddRange(IEnumerable<T> entities)
        {
            foreach (var entity in entities) Add(entity);
        }

        public virtual void Update(T entity)
        {
            DbSet.Attach(entity);
            // Attaching registers the entity as unchanged; marking it Modified makes the next save
            // write every column, not only the changed ones.
            DataContext.Entry(entity).State = EntityState.Modified;
        }

        public virtual void UpdateRange(IEnumerable<T> entities)
        {
            foreach (var entity in entities) Update(entity);
        }

        public virtual void Delete(T entity)
        {
            DbSet.Remove(entity);
        }

        public virtual void Delete(Expression<Func<T, bool>> where)
        {
            // ToList materializes the matches first, so removing them does not alter the sequence
            // being enumerated.
            foreach (var entity in DbSet.Where(where).ToList()) DbSet.Remove(entity);
        }

        public virtual T GetById(int Id)
        {
            // Find checks entities the context already tracks before querying, and returns null
            // when no row has the key.
            return DbSet.Find(Id);
        }

        public virtual T GetById(string Id)
        {
            return DbSet.Find(Id);
        }

        public virtual T Get(Expression<Func<T, bool>> where)
        {
            return DbSet.Where(where).FirstOrDefault();
        }

        public virtual IEnumerable<T> GetAll()
        {
            // Loads the whole table into memory in one query.
            return DbSet.ToList();
        }

        public virtual IEnumerable<T> GetMany(Expression<Func<T, bool>> where)
        {
            return DbSet.Where(where).ToList();
        }

        public virtual IEnumerable<T> ExecWithStoreProcedure(string query, params object[] parameters)
        {
            // Rows from Database.SqlQuery are materialized as T but are not tracked by the
            // context.
            return DataContext.Database.SqlQuery<T>(query, parameters).ToList();
        }
    }
}
