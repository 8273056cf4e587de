/*
 * Gives create, read, update, delete and paged query access to blog rows through one Entity
 * Framework context kept for the life of the repository. The paged reads take PageIndex and
 * PageSize from the inherited PageModel members and write RecordCount and PageCount back to them.
 * They return a deferred query for one page ordered by blogId. Delete and Update with autoSave off
 * only mark the change, so a later Save on the same instance writes it, while Insert writes at
 * once. Failures come back as null or -1 instead of exceptions.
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
    public class BlogRepository : PageModel, IblogRepository
    {
        /// <summary>
        /// Every method shares this one context. Removals and modifications left unsaved by
        /// autoSave off stay tracked here until Save runs.
        /// </summary>
        IxlebexCmsEntities db = new IxlebexCmsEntities();
        public DomainModel.blog Select(int ID)
        {

            try
            {
                return db.blogs.Find(ID);
            }
            catch (Exception)
            {

                return (null);
            }
        }

        public IQueryable<DomainModel.blog> SelectAll()
        {

            try
            {
                RecordCount = db.blogs.Count();
                // This is ceiling division: 23 rows with PageSize 10 gives (23 + 9) / 10 = 3
                // pages. A PageSize of 0 throws here, and the method then returns null.
                PageCount = (RecordCount + PageSize - 1) / PageSize;
                // PageIndex counts from 1, so page 3 with size 10 skips 20 rows and takes the
                // remaining 3. The query runs only when the caller enumerates it, outside this
                // try.
                return db.blogs
                     .AsQueryable()
                     .OrderBy(a => a.blogId).Skip((PageIndex - 1) * PageSize)
                     .Take(PageSize);

            }
            catch (Exception)
            {

                return (null);
            }
        }

        public IQueryable<TsearchModel> Select<TsearchModel>(Expression<Func<DomainModel.blog, TsearchModel>> predicate)
        {
            try
            {
                var query = db.blogs.OrderBy(a => a.blogId)
                                 .Select(predicate).AsQueryable();
                // The count is taken over the whole table rather than the projection, which gives
                // the same number because Select keeps every row.
                RecordCount = db.blogs.Count();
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

                // Find returns null for an unknown ID, and removing null throws, so a missing row
                // makes this method return null.
                db.blogs.Remove(db.blogs.Find(ID));
                if (autoSave)
                {

                    return (Save());
                }

                // The string "false" means saving was skipped, not that it failed. The removal
                // waits in db for a later Save.
                return ("false");

            }
            catch (Exception)
            {

                return (null);
            }
        }

        public string Update(DomainModel.blog current, bool autoSave = true)
        {
            try
            {

                // Setting Modified attaches a detached entity and flags all of its properties, so
                // the whole row is written on save.
                db.Entry(current).State = System.Data.Entity.EntityState.Modified;
                if (autoSave) return (Save());


                return ("false");
            }
            catch (Exception)
            {

                return (null);
            }

        }

        public int Insert(DomainModel.blog current)
        {
            try
            {
                db.Entry(current).State = System.Data.Entity.EntityState.Added;
                // Unlike Update and Delete, this saves at once and returns the entry count from
                // SaveChanges, or -1 if anything throws.
                return (db.SaveChanges());


            }
            catch (Exception)
            {

                return (-1);
            }
        }

        public IQueryable<DomainModel.blog> Where(Expression<Func<DomainModel.blog, bool>> predicate)
        {
            try
            {

                var query = db.blogs
             .Where(predicate)
             .AsQueryable();
                // Counting the filtered query makes PageCount cover only matching rows.
                RecordCount = query.Count();
                PageCount = (RecordCount + PageSize - 1) / PageSize;
                return query.OrderBy(a => a.blogId).Skip((PageIndex - 1) * PageSize)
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
                return (db.blogs.Count());
            }
            catch (Exception)
            {

                // A result of -1 lets callers tell a failure from an empty table, which gives 0.
                return (-1);
            }

        }

        public int Count(Expression<Func<DomainModel.blog, bool>> predicate)
        {
            try
            {
                return (db.blogs.Where(predicate).Count());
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
                // This returns the largest blogId, or 0 when no rows exist. It takes two round
                // trips: Any, then the ordered read.
                if (db.blogs.Any())
                {
                    return (db.blogs.OrderByDescending(a => a.blogId).FirstOrDefault().blogId);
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
                // The written-entry count comes back as text, for example "1". A result of null
                // marks a failed save.
                return Convert.ToString(db.SaveChanges());
            }
            catch (Exception)
            {

                return (null);
            }
        }

        public void Dispose()
        {

            // The shared context is released, so the repository cannot be used afterwards.
            db.Dispose();
            GC.SuppressFinalize(this);
        }
    }
}
