/*
 * Gives create, read, update and delete access to Person rows through one Entity Framework context
 * held per instance. The list methods page their results with PageSize and PageIndex inherited
 * from PageModel, and they set RecordCount and PageCount before returning a query that has not run
 * yet. Update and Delete can defer saving to a later Save call, while Insert saves at once.
 * Failures are swallowed and reported as null or -1.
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
    public class PersonRepository : SearchModel.PageModel, DataAccessService.IpersonRepository
    {
        #region Fields
        /// <summary>
        /// The context lives as long as the repository, and tracked changes pile up in it until a
        /// save.
        /// </summary>
        DomainModel.IxlebexCmsEntities db = new DomainModel.IxlebexCmsEntities();
        #endregion
        #region Implementation of IBaseRepository<Person,int,Person>
        public Person Select(int ID)
        {
            try
            {
                return db.Persons.Find(ID);
            }

            catch (Exception)
            {
                return null;
            }

        }
        public IQueryable<Person> SelectAll()
        {
            try
            {
                RecordCount = db.Persons.Count();
                // Rounds up: 41 persons with PageSize 20 gives (41 + 19) / 20 = 3 pages.
                PageCount = (RecordCount + PageSize - 1) / PageSize;
                // The page offset is (PageIndex - 1) * PageSize, so PageIndex must start at 1.
                // Ordering by personId keeps Skip and Take stable across pages.
                return db.Persons.AsQueryable()
                    .OrderBy(a => a.personId).Skip((PageIndex - 1) * PageSize).Take(PageSize);
            }

            catch (Exception)
            {
                return null;
            }

        }
        public IQueryable<TsearchModel> Select<TsearchModel>(Expression<Func<Person, TsearchModel>> predicate)
        {
            try
            {
                // The projection is applied after ordering by personId, so callers can select any
                // shape and still get stable pages.
                IQueryable<TsearchModel> query = db.Persons.OrderBy(a => a.personId).Select(predicate).AsQueryable();
                RecordCount = db.Persons.Count();
                PageCount = (RecordCount + PageSize - 1) / PageSize;
                return query.Skip((PageIndex - 1) * PageSize).Take(PageSize);
            }

            catch (Exception)
            {
                return null;
            }

        }
        public string Delete(int ID, bool autoSave = true)
        {
            try
            {
                // Find returns an entity the context already tracks without querying, or else
                // loads it from the database.
                db.Persons.Remove(db.Persons.Find(ID));
                if (autoSave)
                    return (Save());
                // "false" means the delete was only staged, not that it failed. Failure is
                // signalled by null.
                return "false";
            }

            catch (Exception)
            {
                return null;
            }

        }

        public string Update(Person current, bool autoSave = true)
        {
            try
            {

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
        public int Insert(Person current)
        {
            try
            {
                db.Entry(current).State = System.Data.Entity.EntityState.Added;
                // Returns how many rows were written, normally 1, or -1 if the insert threw.
                return (db.SaveChanges());
            }

            catch (Exception)
            {
                return -1;
            }

        }

        public IQueryable<Person> Where(Expression<Func<Person, bool>> predicate)
        {
            try
            {
                IQueryable<Person> query = db.Persons.Where(predicate).AsQueryable();
                // RecordCount reflects only the persons that match the predicate.
                RecordCount = query.Count();
                PageCount = (RecordCount + PageSize - 1) / PageSize;
                return query.OrderBy(a => a.personId).Skip((PageIndex - 1) * PageSize).Take(PageSize);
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
                return db.Persons.Count();
            }

            catch (Exception)
            {
                return -1;
            }

        }
        public int Count(Expression<Func<Person, bool>> predicate)
        {
            try
            {
                return db.Persons.Where(predicate).Count();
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
                // Gives 0 for an empty table and the largest personId otherwise.
                return (db.Persons.Any()) ? db.Persons.OrderByDescending(a => a.personId).FirstOrDefault().personId : 0;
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
                // Commits every pending change in the shared context, including removals and
                // updates staged with autoSave false.
                return (Convert.ToString(db.SaveChanges()));
            }

            catch (Exception)
            {
                return null;
            }

        }

        #endregion Implementation of IBaseRepository<Person,int,Person>

        #region IDisposable Members
        #region Implementation of IDisposable
        public new void Dispose()
        {
            // Queries returned earlier can no longer be enumerated once the context is disposed.
            db.Dispose();
            GC.SuppressFinalize(this);

        }
        #endregion Implementation of IDisposable
        #endregion
    }

}
