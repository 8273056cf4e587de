/*
 * Exposes Producer rows for reading, paging, insertion, update and deletion through one Entity
 * Framework context owned by the repository. Paged reads order by producerId and slice with the
 * inherited PageIndex and PageSize. Along the way they store RecordCount and PageCount, then
 * return a query that is not yet run. Delete and Update take autoSave. When it is false, the
 * change waits in the context for an explicit Save, while Insert commits at once. Any exception is
 * caught and reported as null or -1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SearchModel;
using System.Linq.Expressions;
using DataAccessService;
using DomainModel;

namespace DataAccess
{
    public class prodecurRepository : PageModel, IprodecurRepository
    {
        /// <summary>
        /// One context is shared across all calls and holds unsaved changes until Save. Dispose
        /// frees it.
        /// </summary>
        IxlebexCmsEntities db = new IxlebexCmsEntities();
        public DomainModel.Producer Select(int ID)
        {

            try
            {
                return db.Producers.Find(ID);
            }
            catch (Exception)
            {

                return (null);
            }
        }

        public IQueryable<DomainModel.Producer> SelectAll()
        {

            try
            {
                RecordCount = db.Producers.Count();
                // Ceiling division: 7 rows at PageSize 3 gives (7 + 2) / 3 = 3 pages. PageSize 0
                // throws, giving null.
                PageCount = (RecordCount + PageSize - 1) / PageSize;
                // PageIndex is 1-based: page 3 of size 3 skips 6 rows and yields the seventh.
                return db.Producers
                     .AsQueryable()
                     .OrderBy(a => a.producerId).Skip((PageIndex - 1) * PageSize)
                     .Take(PageSize);

            }
            catch (Exception)
            {

                return (null);
            }
        }

        public IQueryable<TsearchModel> Select<TsearchModel>(Expression<Func<DomainModel.Producer, TsearchModel>> predicate)
        {
            try
            {
                var query = db.Producers.OrderBy(a => a.producerId)
                                 .Select(predicate).AsQueryable();
                // RecordCount covers the whole table. The projection keeps the row count
                // unchanged.
                RecordCount = db.Producers.Count();
                PageCount = (RecordCount + PageSize - 1) / PageSize;
                return query.Skip((PageIndex - 1) * PageSize)
                      .Take(PageSize);

            }
            catch (Exception)
            {

                return (null);
            }
        }

        public string Delete(int ID, bool autoSave = true)
        {
            try
            {

                // For a missing ID, Find returns null and Remove throws, so the caller gets null.
                db.Producers.Remove(db.Producers.Find(ID));
                if (autoSave)
                {

                    return (Save());
                }

                // The removal is only tracked at this point. "false" tells the caller no save
                // happened.
                return ("false");

            }
            catch (Exception)
            {

                return (null);
            }
        }

        public string Update(DomainModel.Producer current, bool autoSave = true)
        {
            try
            {

                // The Modified state attaches the passed object and marks all of its fields, so
                // the save rewrites every column.
                db.Entry(current).State = System.Data.Entity.EntityState.Modified;
                if (autoSave) return (Save());


                return ("false");
            }
            catch (Exception)
            {

                return (null);
            }

        }

        public int Insert(DomainModel.Producer current)
        {
            try
            {
                db.Entry(current).State = System.Data.Entity.EntityState.Added;
                // The row is saved immediately. The return value is the entries written, or -1
                // when an exception occurs.
                return (db.SaveChanges());


            }
            catch (Exception)
            {

                return (-1);
            }
        }

        public IQueryable<DomainModel.Producer> Where(Expression<Func<DomainModel.Producer, bool>> predicate)
        {
            try
            {

                var query = db.Producers
             .Where(predicate)
             .AsQueryable();
                // The filtered query is counted so that paging reflects only matching producers.
                RecordCount = query.Count();
                PageCount = (RecordCount + PageSize - 1) / PageSize;
                return query.OrderBy(a => a.producerId).Skip((PageIndex - 1) * PageSize)
                .Take(PageSize);

            }
            catch (Exception)
            {

                return (null);
            }
        }

        public int Count()
        {
            try
            {
                return (db.Producers.Count());
            }
            catch (Exception)
            {

                // -1 marks failure, distinct from 0 for no rows.
                return (-1);
            }

        }

        public int Count(Expression<Func<DomainModel.Producer, bool>> predicate)
        {
            try
            {
                return (db.Producers.Where(predicate).Count());
            }
            catch (Exception)
            {

                return (-1);
            }
        }
        public int GetlastIdentity()
        {
            try
            {
                // The Any check returns 0 for an empty table. Otherwise the method reads the
                // highest producerId.
                if (db.Producers.Any())
                {
                    return (db.Producers.OrderByDescending(a => a.producerId).FirstOrDefault().producerId);
                }
                else
                {
                    return (0);
                }
            }
            catch (Exception)
            {

                return -1;
            }
        }

        public string Save()
        {
            try
            {
                // The entry count from SaveChanges comes back as a string. A result of null
                // signals that the save threw.
                return Convert.ToString(db.SaveChanges());
            }
            catch (Exception)
            {

                return (null);
            }
        }

        public void Dispose()
        {
            // The shared context is released and finalization skipped. The instance cannot be used
            // again.
            db.Dispose();
            GC.SuppressFinalize(this);
        }
    }
}
