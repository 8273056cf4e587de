/*
 * Reads and writes ParentProduct rows in the database through a single Entity Framework context
 * kept in the repository. The paged reads use the inherited PageIndex and PageSize to skip and
 * take rows ordered by parentProductId, and set RecordCount and PageCount as a side effect. They
 * hand back a deferred query for one page. Delete and Update can defer their write by passing
 * autoSave false, leaving the change pending until Save is called on the same instance. Errors are
 * swallowed and reported as null or -1.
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
    public class ParentProduct : PageModel, IParentProduct
    {
        /// <summary>
        /// All methods use this one context. Unsaved Delete and Update changes live here until
        /// Save, and Dispose ends it.
        /// </summary>
        IxlebexCmsEntities db = new IxlebexCmsEntities();
        /// <summary>
        /// The class shares its name with the entity, so the entity type must be written as
        /// DomainModel.ParentProduct. The bare name would refer to this repository.
        /// </summary>
        public DomainModel.ParentProduct Select(int ID)
        {

            try
            {
                return db.ParentProducts.Find(ID);
            }
            catch (Exception)
            {

                return (null);
            }
        }

        public IQueryable<DomainModel.ParentProduct> SelectAll()
        {

            try
            {
                RecordCount = db.ParentProducts.Count();
                // With 10 rows and PageSize 4, (10 + 3) / 4 gives 3 pages. If PageSize is 0 this
                // throws, and null is returned.
                PageCount = (RecordCount + PageSize - 1) / PageSize;
                // Page numbers start at 1: PageIndex 3 with size 4 skips 8 rows and returns the
                // last 2.
                return db.ParentProducts
                     .AsQueryable()
                     .OrderBy(a => a.parentProductId).Skip((PageIndex - 1) * PageSize)
                     .Take(PageSize);

            }
            catch (Exception)
            {

                return (null);
            }
        }

        public IQueryable<TsearchModel> Select<TsearchModel>(Expression<Func<DomainModel.ParentProduct, TsearchModel>> predicate)
        {
            try
            {
                var query = db.ParentProducts.OrderBy(a => a.parentProductId)
                                 .Select(predicate).AsQueryable();
                // The count ignores the projection because Select neither adds nor removes rows.
                RecordCount = db.ParentProducts.Count();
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

                // If no row has this ID, Find gives null and Remove throws, which ends in a null
                // result.
                db.ParentProducts.Remove(db.ParentProducts.Find(ID));
                if (autoSave)
                {

                    return (Save());
                }

                // Returning "false" marks a skipped save, not an error. The removal stays pending
                // in db.
                return ("false");

            }
            catch (Exception)
            {

                return (null);
            }
        }

        public string Update(DomainModel.ParentProduct current, bool autoSave = true)
        {
            try
            {

                // Marking the entity Modified attaches it if needed and schedules all of its
                // columns for update.
                db.Entry(current).State = System.Data.Entity.EntityState.Modified;
                if (autoSave) return (Save());


                return ("false");
            }
            catch (Exception)
            {

                return (null);
            }

        }

        public int Insert(DomainModel.ParentProduct current)
        {
            try
            {
                db.Entry(current).State = System.Data.Entity.EntityState.Added;
                // The row is written immediately. The return value is the SaveChanges entry count,
                // or -1 on any exception.
                return (db.SaveChanges());


            }
            catch (Exception)
            {

                return (-1);
            }
        }

        public IQueryable<DomainModel.ParentProduct> Where(Expression<Func<DomainModel.ParentProduct, bool>> predicate)
        {
            try
            {

                var query = db.ParentProducts
             .Where(predicate)
             .AsQueryable();
                // The total comes from the filtered query, so PageCount counts pages of matching
                // rows only.
                RecordCount = query.Count();
                PageCount = (RecordCount + PageSize - 1) / PageSize;
                return query.OrderBy(a => a.parentProductId).Skip((PageIndex - 1) * PageSize)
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
                return (db.ParentProducts.Count());
            }
            catch (Exception)
            {

                // Callers can tell failure (-1) from an empty table (0).
                return (-1);
            }

        }

        public int Count(Expression<Func<DomainModel.ParentProduct, bool>> predicate)
        {
            try
            {
                return (db.ParentProducts.Where(predicate).Count());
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
                // The Any test keeps the empty case at 0 instead of dereferencing a null row.
                // Otherwise the method returns the largest parentProductId.
                if (db.ParentProducts.Any())
                {
                    return (db.ParentProducts.OrderByDescending(a => a.parentProductId).FirstOrDefault().parentProductId);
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
                // The count of written entries is returned as text, for example "2". A result of
                // null means saving threw.
                return Convert.ToString(db.SaveChanges());
            }
            catch (Exception)
            {

                return (null);
            }
        }

        public void Dispose()
        {
            // The context is disposed and the finalizer suppressed. The repository must not be
            // used again afterwards.
            db.Dispose();
            GC.SuppressFinalize(this);
        }
    }
}
