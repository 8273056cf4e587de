/*
 * Reads and edits error-log rows through one Entity Framework context held per repository
 * instance, and pages its list queries with the RecordCount, PageCount, PageSize and PageIndex
 * members it inherits from PageModel. The list methods first set RecordCount and PageCount, then
 * return a query that has not run yet. So the caller sets PageSize and PageIndex before calling,
 * and reads the counts after the call. Every method catches any exception and returns a marker
 * instead: null for objects and strings, -1 for counts and ids.
 */
using DataAccessService;
using DomainModel;
using SearchModel;
using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;
    namespace DataAccess
{
        public class ErrorLogRepository : SearchModel.PageModel, DataAccessService.IErrorLog
        {
            #region Fields
            /// <summary>
            /// One context serves every call, so Update, Delete and Insert share the same change
            /// tracker, and Save writes whatever is pending in it.
            /// </summary>
            DomainModel.IxlebexCmsEntities db = new DomainModel.IxlebexCmsEntities();
            #endregion
            #region Implementation of IBaseRepository<errorLog,int,errorLog>
            public errorLog Select(int ID)
            {
                try
                {
                    return db.errorLogs.Find(ID);
                }

                catch (Exception)
                {
                    return null;
                }

            }
            public IQueryable<errorLog> SelectAll()
            {
                try
                {
                    RecordCount = db.errorLogs.Count();
                    // Ceiling division: 23 records with PageSize 10 gives (23 + 9) / 10 = 3 pages.
                    PageCount = (RecordCount + PageSize - 1) / PageSize;
                    // PageIndex is 1-based, so page 1 skips 0 rows and page 3 with PageSize 10
                    // skips 20. The query runs against the context when it is enumerated, so it
                    // must be read before Dispose.
                    return db.errorLogs.AsQueryable()
                        .OrderBy(a => a.errorId).Skip((PageIndex - 1) * PageSize).Take(PageSize);
                }

                catch (Exception)
                {
                    return null;
                }

            }
            public IQueryable<TsearchModel> Select<TsearchModel>(Expression<Func<errorLog, TsearchModel>> predicate)
            {
                try
                {
                    // Sorting comes before the projection, so the errorId order holds even though
                    // the projected type may not carry errorId. No filter is applied here, so the
                    // full table count gives the right page total.
                    IQueryable<TsearchModel> query = db.errorLogs.OrderBy(a => a.errorId).Select(predicate).AsQueryable();
                    RecordCount = db.errorLogs.Count();
                    PageCount = (RecordCount + PageSize - 1) / PageSize;
                    return query.Skip((PageIndex - 1) * PageSize).Take(PageSize);
                }

                catch (Exception)
                {
                    return null;
                }

            }
            /// <summary>
            /// With autoSave false, the removal stays pending in the context and the literal string
            /// "false" is returned. A later Save or Insert then commits it.
            /// </summary>
            public string Delete(int ID, bool autoSave = true)
            {
                try
                {
                    db.errorLogs.Remove(db.errorLogs.Find(ID));
                    if (autoSave)
                        return (Save());
                    return "false";
                }

                catch (Exception)
                {
                    return null;
                }

            }

            public string Update(errorLog current, bool autoSave = true)
            {
                try
                {

                    // Marking the entity as Modified attaches it if it is detached, so a later
                    // save writes all of its columns.
                    db.Entry(current).State = System.Data.Entity.EntityState.Modified;
                    if (autoSave)
                        return (Save());
                    return "false";
                }

                catch (Exception)
                {
                    return null;
                }

            }
            /// <summary>
            /// Unlike Update and Delete, this always saves at once and returns the number of rows
            /// SaveChanges wrote. That count includes any changes left pending by earlier calls
            /// with autoSave false.
            /// </summary>
            public int Insert(errorLog current)
            {
                try
                {
                    db.Entry(current).State = System.Data.Entity.EntityState.Added;
                    return (db.SaveChanges());
                }

                catch (Exception)
                {
                    return -1;
                }

            }

            public IQueryable<errorLog> Where(Expression<Func<errorLog, bool>> predicate)
            {
                try
                {
                    IQueryable<errorLog> query = db.errorLogs.Where(predicate).AsQueryable();
                    // The count uses the filtered query, so PageCount here covers only the
                    // matching rows.
                    RecordCount = query.Count();
                    PageCount = (RecordCount + PageSize - 1) / PageSize;
                    return query.OrderBy(a => a.errorId).Skip((PageIndex - 1) * PageSize).Take(PageSize);
                }

                catch (Exception)
                {
                    return null;
                }

            }

            public int Count()
            {
                try
                {
                    return db.errorLogs.Count();
                }

                catch (Exception)
                {
                    return -1;
                }

            }
            public int Count(Expression<Func<errorLog, bool>> predicate)
            {
                try
                {
                    return db.errorLogs.Where(predicate).Count();
                }

                catch (Exception)
                {
                    return -1;
                }
            }

            public int GetlastIdentity()
            {
                try
                {
                    // Returns the highest errorId, or 0 when the table is empty. This makes two
                    // round trips: the Any check, then the ordered fetch.
                    return (db.errorLogs.Any()) ? db.errorLogs.OrderByDescending(a => a.errorId).FirstOrDefault().errorId : 0;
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
                    // The number of rows written comes back as a string, for example "1" after one
                    // update. Null means the save threw.
                    return (Convert.ToString(db.SaveChanges()));
                }

                catch (Exception)
                {
                    return null;
                }

            }

            #endregion Implementation of IBaseRepository<errorLog,int,errorLog>

            #region IDisposable Members
            #region Implementation of IDisposable
            /// <summary>
            /// This hides the base Dispose instead of overriding it, so it runs only when called
            /// through this class's type.
            /// </summary>
            public new void Dispose()
            {
                db.Dispose();
                GC.SuppressFinalize(this);

            }
            #endregion Implementation of IDisposable
            #endregion
        }

}
