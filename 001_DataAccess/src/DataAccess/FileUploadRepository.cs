/*
 * Handles file upload rows in the database through one Entity Framework context that each method
 * of the repository reuses. The list and filter methods build a page of rows ordered by uploadId
 * from the inherited PageIndex and PageSize. Before returning the still-unexecuted query, they
 * store the total in RecordCount and the number of pages in PageCount. Changes made by Delete or
 * Update with autoSave set to false remain pending in the context until Save is called. Insert
 * saves right away. Each method catches every exception and returns a sentinel value.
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
    public class FileUploadRepository : PageModel, IFileUploadRepository
    {
        /// <summary>
        /// This context is created with the repository and shared by all calls. Pending changes
        /// stay tracked in it until Save, and Dispose ends it.
        /// </summary>
        IxlebexCmsEntities db = new IxlebexCmsEntities();
        public DomainModel.FileUpload Select(int ID)
        {

            try
            {
                return db.FileUploads.Find(ID);
            }
            catch (Exception)
            {

                return (null);
            }
        }

        public IQueryable<DomainModel.FileUpload> SelectAll()
        {

            try
            {
                RecordCount = db.FileUploads.Count();
                // PageCount rounds up: 41 rows at PageSize 20 gives (41 + 19) / 20 = 3. A zero
                // PageSize raises a division error, which the catch turns into null.
                PageCount = (RecordCount + PageSize - 1) / PageSize;
                // Ordering by uploadId is needed for Skip to give stable pages. With PageIndex 1
                // it skips 0 rows, with PageIndex 2 it skips PageSize rows.
                return db.FileUploads
                     .AsQueryable()
                     .OrderBy(a => a.uploadId).Skip((PageIndex - 1) * PageSize)
                     .Take(PageSize);

            }
            catch (Exception)
            {

                return (null);
            }
        }

        public IQueryable<TsearchModel> Select<TsearchModel>(Expression<Func<DomainModel.FileUpload, TsearchModel>> predicate)
        {
            try
            {
                var query = db.FileUploads.OrderBy(a => a.uploadId)
                                 .Select(predicate).AsQueryable();
                // RecordCount counts the full table, and the projection does not change that
                // count.
                RecordCount = db.FileUploads.Count();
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

                // An ID that Find cannot locate yields null. Remove then throws, and the method
                // returns null.
                db.FileUploads.Remove(db.FileUploads.Find(ID));
                if (autoSave)
                {

                    return (Save());
                }

                // Nothing is written on this path. The caller must call Save later to commit the
                // removal.
                return ("false");

            }
            catch (Exception)
            {

                return (null);
            }
        }

        public string Update(DomainModel.FileUpload current, bool autoSave = true)
        {
            try
            {

                // The Modified state attaches the given object if it is not tracked and marks
                // every column for writing.
                db.Entry(current).State = System.Data.Entity.EntityState.Modified;
                if (autoSave) return (Save());


                return ("false");
            }
            catch (Exception)
            {

                return (null);
            }

        }

        public int Insert(DomainModel.FileUpload current)
        {
            try
            {
                db.Entry(current).State = System.Data.Entity.EntityState.Added;
                // The result is the number of entries SaveChanges wrote, or -1 when saving or
                // attaching fails.
                return (db.SaveChanges());


            }
            catch (Exception)
            {

                return (-1);
            }
        }

        public IQueryable<DomainModel.FileUpload> Where(Expression<Func<DomainModel.FileUpload, bool>> predicate)
        {
            try
            {

                var query = db.FileUploads
             .Where(predicate)
             .AsQueryable();
                // The filtered query is counted so that paging totals reflect only the rows the
                // predicate matches.
                RecordCount = query.Count();
                PageCount = (RecordCount + PageSize - 1) / PageSize;
                return query.OrderBy(a => a.uploadId).Skip((PageIndex - 1) * PageSize)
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
                return (db.FileUploads.Count());
            }
            catch (Exception)
            {

                // A failed count gives -1, which is distinct from 0 for an empty table.
                return (-1);
            }

        }

        public int Count(Expression<Func<DomainModel.FileUpload, bool>> predicate)
        {
            try
            {
                return (db.FileUploads.Where(predicate).Count());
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
                // The Any check avoids reading a property of null when the table is empty. In that
                // case the method returns 0.
                if (db.FileUploads.Any())
                {
                    return (db.FileUploads.OrderByDescending(a => a.uploadId).FirstOrDefault().uploadId);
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
                // The saved-entry count is returned as a string. A result of null means
                // SaveChanges threw.
                return Convert.ToString(db.SaveChanges());
            }
            catch (Exception)
            {

                return (null);
            }
        }

        public void Dispose()
        {
            // The finalizer is suppressed after the context is disposed. The instance is unusable
            // afterwards.
            db.Dispose();
            GC.SuppressFinalize(this);
        }
    }
}
