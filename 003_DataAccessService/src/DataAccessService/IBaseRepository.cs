/*
 * Defines the data-access contract the repository interfaces extend: fetch by key, expression
 * queries, counts and writes, whose outcomes come back as values.
 */
namespace DataAccessService
{
    using System;
    using System.Linq;
    using System.Linq.Expressions;

    public interface IBaseRepository<TEntity, TKey, TSearchModel> : IDisposable
    {
        TEntity Select(TKey ID);
        IQueryable<TEntity> SelectAll();
        IQueryable<TsearchModel> Select<TsearchModel>(Expression<Func<TEntity, TsearchModel>> predicate);
        /// <summary>
        /// In the tests this gives "1" on success, null on failure, and "false" when autoSave is
        /// off and Save is still pending.
        /// </summary>
        string Delete(TKey ID, bool autoSave = true);
        string Update(TEntity current, bool autoSave = true);
        int Insert(TEntity current);
        IQueryable<TEntity> Where(Expression<Func<TEntity, bool>> predicate);
        int Count();
        int Count(Expression<Func<TEntity, bool>> predicate);
        int GetlastIdentity();
        string Save();
    }
}
