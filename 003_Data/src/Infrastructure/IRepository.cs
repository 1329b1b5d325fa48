using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Data.Infrastructure
{
    public interface IRepository<T> where T : class
    {
        // Marks an entity as new
        void Add(T entity);

        /// <summary>
        /// Marks each entity in the sequence as new, like Add.
        /// </summary>
        void AddRange(IEnumerable<T> entities);

        // Marks an entity as modified
        void Update(T entity);

        /// <summary>
        /// Marks each entity in the sequence as modified, like Update.
        /// </summary>
        void UpdateRange(IEnumerable<T> entities);

        // Marks an entity to be removed
        void Delete(T entity);

        /// <summary>
        /// Removes every entity matching the predicate, not just the first.
        /// </summary>
        void Delete(Expression<Func<T, bool>> where);

        // Get an entity by int id
        T GetById(int Id);

        // Get an entity using string id
        T GetById(string Id);

        /// <summary>
        /// Returns a single entity matching the predicate.
        /// </summary>
        T Get(Expression<Func<T, bool>> where);

        // Gets all entities of type T
        IEnumerable<T> GetAll();

        // Gets entities matching a predicate
        IEnumerable<T> GetMany(Expression<Func<T, bool>> where);

        /// <summary>
        /// Runs a raw stored procedure query with the given parameters and maps the rows to T.
        /// </summary>
        IEnumerable<T> ExecWithStoreProcedure(string query, params object[] parameters);
    }
}
