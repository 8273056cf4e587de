/*
 * Tests each repository against the shared database with one generic round trip. Two rows that
 * share a random name are inserted, read back by key, listed, projected and filtered, with a check
 * that each query sets RecordCount and PageCount. One row is then updated and the other deleted,
 * and a second repository confirms both changes. A last test writes products and table names
 * straight through the context.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using DataAccess;
using DataAccessService;
using DomainModel;
using SearchModel;
using Xunit;

// One test a repository, through every call a caller makes, and one for the sets that have none.
[Collection("database")]
public class RepositoryTests
{
    /// <summary>
    /// keyOf reads an entity's key, make builds a valid unsaved entity, named filters on the name
    /// field, and rename sets that field. TRepository must be a PageModel so the test can set
    /// PageSize and read the totals.
    /// </summary>
    static void RoundTrip<TRepository, TEntity>(Expression<Func<TEntity, int>> keyOf, Func<TEntity> make,
        Func<string, Expression<Func<TEntity, bool>>> named, Action<TEntity, string> rename)
        where TRepository : PageModel, IBaseRepository<TEntity, int, TEntity>, new()
    {
        Func<TEntity, int> key = keyOf.Compile();
        // A fresh GUID keeps these rows apart from the rows other tests left in the same database,
        // so the filter matches exactly two.
        string name = Guid.NewGuid().ToString("N"), edited = name + " edited";
        TEntity first = make(), second = make();
        rename(first, name);
        rename(second, name);
        // A PageSize of 100 keeps each query on one page, which the PageCount of 1 checked below
        // relies on.
        using (var repository = new TRepository { PageSize = 100 })
        {
            Assert.Equal(1, repository.Insert(first));
            Assert.Equal(1, repository.Insert(second));
            // Insert writes the generated key back into the entity, so the last identity must
            // equal second's key.
            Assert.Equal(key(second), repository.GetlastIdentity());
            Assert.Equal(key(first), key(repository.Select(key(first))));
            Assert.Contains(key(second), repository.SelectAll().ToList().Select(key));
            Assert.Equal((repository.Count(), 1), (repository.RecordCount, repository.PageCount));
            Assert.Contains(key(second), repository.Select(keyOf).ToList());
            Assert.Equal((repository.Count(), 1), (repository.RecordCount, repository.PageCount));
            // Where returns both named rows in key order and narrows RecordCount to 2.
            Assert.Equal(new[] { key(first), key(second) }, repository.Where(named(name)).ToList().Select(key));
            Assert.Equal((2, 1), (repository.RecordCount, repository.PageCount));
            Assert.Equal(2, repository.Count(named(name)));
            rename(first, edited);
            Assert.Equal("1", repository.Update(first));
            Assert.Equal("1", repository.Delete(key(second)));
        }
        // A new repository reads the database afresh, which shows the edit and the delete were
        // saved and not only tracked.
        using (var fresh = new TRepository())
        {
            Assert.Equal(new[] { key(first) }, fresh.Where(named(edited)).ToList().Select(key));
            Assert.Null(fresh.Select(key(second)));
        }
    }

    /// <summary>
    /// Saves a person directly through the context, to own the blogs and uploads made below.
    /// </summary>
    static Person SavedPerson()
    {
        var person = new Person { personName = "owner" };
        using (var db = new IxlebexCmsEntities())
        {
            db.Persons.Add(person);
            db.SaveChanges();
        }
        return person;
    }

    [Fact]
    public void BlogRepository_round_trip()
    {
        int owner = SavedPerson().personId;
        RoundTrip<BlogRepository, blog>(b => b.blogId, () => new blog { personId = owner },
            name => b => b.blogTitle == name, (b, name) => b.blogTitle = name);
    }

    [Fact]
    public void ErrorLogRepository_round_trip()
    {
        RoundTrip<ErrorLogRepository, errorLog>(e => e.errorId, () => new errorLog { errorDate = DateTime.Now },
            name => e => e.errorText == name, (e, name) => e.errorText = name);
    }

    [Fact]
    public void FileUploadRepository_round_trip()
    {
        int owner = SavedPerson().personId;
        // The upload also needs a saved TblName row for its tblId.
        var table = new TblName { tblName1 = "blog" };
        using (var db = new IxlebexCmsEntities())
        {
            db.TblNames.Add(table);
            db.SaveChanges();
        }
        RoundTrip<FileUploadRepository, FileUpload>(f => f.uploadId,
            () => new FileUpload { personId = owner, tblId = table.tblId, uploadFile = new byte[] { 1, 2 } },
            name => f => f.uploadName == name, (f, name) => f.uploadName = name);
    }

    [Fact]
    public void ParentProduct_round_trip()
    {
        // DataAccess and DomainModel both define ParentProduct, so the full names pick out the
        // repository and the entity.
        RoundTrip<DataAccess.ParentProduct, DomainModel.ParentProduct>(p => p.parentProductId, () => new DomainModel.ParentProduct(),
            name => p => p.productName == name, (p, name) => p.productName = name);
    }

    [Fact]
    public void PersonRepository_round_trip()
    {
        RoundTrip<PersonRepository, Person>(p => p.personId, () => new Person { personPassword = "pw", ConfirmPassword = "pw" },
            name => p => p.personName == name, (p, name) => p.personName = name);
    }

    [Fact]
    public void prodecurRepository_round_trip()
    {
        RoundTrip<prodecurRepository, Producer>(p => p.producerId, () => new Producer(),
            name => p => p.producerName == name, (p, name) => p.producerName = name);
    }

    [Fact]
    public void SiteSetting_round_trip()
    {
        RoundTrip<DataAccess.SiteSetting, DomainModel.SiteSetting>(s => s.siteId, () => new DomainModel.SiteSetting(),
            name => s => s.siteName == name, (s, name) => s.siteName = name);
    }

    [Fact]
    public void Products_and_table_names_through_the_context()
    {
        // Producer and ParentProduct are new objects here, so one SaveChanges inserts all three
        // and fills in the foreign keys.
        var product = new Product
        {
            Producer = new Producer { producerName = "maker" },
            ParentProduct = new DomainModel.ParentProduct { productName = "phones" },
            productSell = 3,
        };
        var table = new TblName { tblName1 = "Product" };
        using (var db = new IxlebexCmsEntities())
        {
            db.Products.Add(product);
            db.TblNames.Add(table);
            db.SaveChanges();
        }
        // A second context has no cached entities, so these reads and their navigation properties
        // come from the database.
        using (var db = new IxlebexCmsEntities())
        {
            var read = db.Products.Find(product.productId);
            Assert.Equal("maker", read.Producer.producerName);
            Assert.Equal("phones", read.ParentProduct.productName);
            Assert.Equal(3, read.productSell);
            Assert.Contains(read, read.Producer.Products);
            Assert.Equal("Product", db.TblNames.Find(table.tblId).tblName1);
        }
    }
}
