/*
 * Manages SiteSetting rows through one Entity Framework context that the repository keeps for its
 * whole lifetime. The paged reads take the page from the inherited PageIndex and PageSize, ordered
 * by siteId, and first write RecordCount and PageCount. They return a query that executes only
 * when enumerated. Delete and Update either save at once or, with autoSave false, leave the change
 * pending for a later Save. Insert always writes immediately. Each method catches all exceptions
 * and returns null or -1 in place of a result.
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
   public class SiteSetting : PageModel, ISiteSetting
    {
        /// <summary>
        /// This context is shared by every call. Pending removals and updates stay tracked here
        /// until Save, and Dispose releases it.
        /// </summary>
        IxlebexCmsEntities db = new IxlebexCmsEntities();
        /// <summary>
        /// DomainModel.SiteSetting is written out in full because this repository class has the
        /// same simple name as the entity.
        /// </summary>
        public DomainModel.SiteSetting Select(int ID)
        {

            try
            {
                return db.SiteSettings.Find(ID);
            }
            catch (Exception)
            {

                return (null);
            }
        }

        public IQueryable<DomainModel.SiteSetting> SelectAll()
        {

            try
            {
                RecordCount = db.SiteSettings.Count();
                // This rounds up: 5 rows with PageSize 2 gives (5 + 1) / 2 = 3 pages. PageSize 0
                // throws, and the method returns null.
                PageCount = (RecordCount + PageSize - 1) / PageSize;
                // With PageIndex starting at 1, page 3 of size 2 skips 4 rows and returns 1. The
                // siteId order keeps the pages consistent.
                return db.SiteSettings
                     .AsQueryable()
                     .OrderBy(a => a.siteId).Skip((PageIndex - 1) * PageSize)
                     .Take(PageSize);

            }
            catch (Exception)
            {

                return (null);
            }
        }

        public IQueryable<TsearchModel> Select<TsearchModel>(Expression<Func<DomainModel.SiteSetting, TsearchModel>> predicate)
        {
            try
            {
              IQueryable<TsearchModel> query= db.SiteSettings.OrderBy(a => a.siteId)
                      .Select(predicate).AsQueryable();
               // The total is taken from the unprojected table, which holds the same number of
               // rows as the projection.
               RecordCount = db.SiteSettings.Count();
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

                // An unknown ID makes Find return null. Removing null throws, so the result is
                // null.
                db.SiteSettings.Remove(db.SiteSettings.Find(ID));
                if (autoSave)
                {

                    return (Save());
                }

                // "false" here means the removal was tracked but not saved. Save must follow.
                return ("false");

            }
            catch (Exception)
            {

                return (null);
            }
        }

        public string Update(DomainModel.SiteSetting current, bool autoSave = true)
        {
            try
            {

                // Setting the state to Modified attaches the object and marks every property, so
                // all columns are updated.
                db.Entry(current).State = System.Data.Entity.EntityState.Modified;
                if (autoSave) return (Save());


                return ("false");
            }
            catch (Exception)
            {

                return (null);
            }

        }

        public int Insert(DomainModel.SiteSetting current)
        {
            try
            {
                db.Entry(current).State = System.Data.Entity.EntityState.Added;
                // Inserts are saved at once. The result is the SaveChanges entry count, or -1 when
                // anything throws.
                return (db.SaveChanges());
             
   
            }
            catch (Exception)
            {

                return (-1);
            }
        }

        public IQueryable<DomainModel.SiteSetting> Where(Expression<Func<DomainModel.SiteSetting, bool>> predicate)
        {
            try
            {
            
                   IQueryable<DomainModel.SiteSetting> query=db.SiteSettings
                .Where(predicate)
                .AsQueryable();
                // Counting after filtering makes RecordCount and PageCount describe only the rows
                // that match.
                RecordCount = query.Count();
                PageCount = (RecordCount + PageSize - 1) / PageSize;
                return query.OrderBy(a => a.siteId).Skip((PageIndex - 1) * PageSize)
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
                return (db.SiteSettings.Count());
            }
            catch (Exception)
            {

                // -1 separates a failed count from a real count of 0.
                return (-1);
            }

        }

        public int Count(Expression<Func<DomainModel.SiteSetting, bool>> predicate)
        {
            try
            {
                return (db.SiteSettings.Where(predicate).Count());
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
                // An empty table returns 0 before the ordered read, so FirstOrDefault is never
                // dereferenced as null.
                if (db.SiteSettings.Any())
                {
                    return (db.SiteSettings.OrderByDescending(a => a.siteId).FirstOrDefault().siteId);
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
               // The count SaveChanges reports is converted to a string. A result of null stands
               // for a failed save.
               return Convert.ToString( db.SaveChanges());
            }
            catch (Exception)
            {

                return (null);
            }
        }

        public void Dispose()
        {
            // After the context is disposed, every method on this instance fails, so the
            // repository cannot be reused.
            db.Dispose();
            GC.SuppressFinalize(this);
        }
    }
}
