/*
 * Checks each rule against repositories over the shared database, and reads results back through a
 * second repository or context so that only saved state counts.
 */
using System.Collections.Generic;
using System.Linq;
using DataAccess;
using DomainModel;
using Xunit;

// The rules the repositories rest on: paging, errors turned into return values, deferred saving.
[Collection("database")]
public class RuleTests
{
    [Fact]
    public void Pages_are_in_key_order_and_count_the_last_partial_page()
    {
        using (var producers = new prodecurRepository { PageSize = 2 })
        {
            // An extra producer that does not match the filter checks that paging counts only the
            // filtered rows.
            producers.Insert(new Producer { producerName = "other" });
            var made = new List<int>();
            for (int i = 0; i < 5; i++)
            {
                var producer = new Producer { producerName = "paged" };
                producers.Insert(producer);
                made.Add(producer.producerId);
            }

            var pages = new List<List<int>>();
            // Five rows at a PageSize of 2 give pages of 2, 2 and 1 rows, so PageCount is
            // ceil(5/2) = 3.
            for (producers.PageIndex = 1; producers.PageIndex <= 3; producers.PageIndex++)
                pages.Add(producers.Where(p => p.producerName == "paged").Select(p => p.producerId).ToList());
            Assert.Equal(new[] { made.Take(2), made.Skip(2).Take(2), made.Skip(4) }, pages);
            Assert.Equal(5, producers.RecordCount);
            Assert.Equal(3, producers.PageCount);

            int all = producers.Count();
            // A page size one less than the total puts every row but the newest on page 1 and
            // leaves exactly one row on page 2.
            producers.PageSize = all - 1;
            producers.PageIndex = 1;
            var first = producers.SelectAll().Select(p => p.producerId).ToList();
            Assert.Equal(first.OrderBy(id => id), first);
            Assert.Equal(2, producers.PageCount);
            producers.PageIndex = 2;
            Assert.Equal(new[] { made.Last() }, producers.SelectAll().Select(p => p.producerId));
            Assert.Equal(all, producers.RecordCount);
        }
    }

    [Fact]
    public void Failures_come_back_as_error_values()
    {
        var owner = new Person { personPassword = "pw", ConfirmPassword = "pw" };
        var post = new blog();
        using (var people = new PersonRepository())
        using (var posts = new BlogRepository())
        {
            // Mismatched passwords and a missing owner both make Insert return -1 rather than
            // throw.
            Assert.Equal(-1, people.Insert(new Person { personPassword = "pw", ConfirmPassword = "other" }));
            Assert.Equal(-1, posts.Insert(new blog { personId = 0 }));
        }
        using (var people = new PersonRepository())
        using (var posts = new BlogRepository())
        {
            people.Insert(owner);
            post.personId = owner.personId;
            posts.Insert(post);
            // No row has key 0, so Select returns null and Delete returns null.
            Assert.Null(posts.Select(0));
            Assert.Null(posts.Delete(0));
            // Deleting a person who still owns a post fails with null, and the check below shows
            // the post is still linked to that person.
            Assert.Null(people.Delete(owner.personId));
        }
        using (var db = new IxlebexCmsEntities())
        {
            Assert.Equal(new[] { post.blogId }, db.Persons.Find(owner.personId).blogs.Select(b => b.blogId));
        }
    }

    [Fact]
    public void Deferred_update_and_delete_wait_for_Save()
    {
        var kept = new errorLog { errorText = "old" };
        var gone = new errorLog { errorText = "gone" };
        using (var logs = new ErrorLogRepository())
        {
            logs.Insert(kept);
            logs.Insert(gone);
            kept.errorText = "new";
            // With autoSave false, Update and Delete return "false" and only stage the change.
            Assert.Equal("false", logs.Update(kept, autoSave: false));
            Assert.Equal("false", logs.Delete(gone.errorId, autoSave: false));
            // Another repository still sees the old text and the undeleted row, which proves
            // nothing has been written yet.
            using (var other = new ErrorLogRepository())
            {
                Assert.Equal("old", other.Select(kept.errorId).errorText);
                Assert.NotNull(other.Select(gone.errorId));
            }
            // Save writes both staged changes and returns their count as a string.
            Assert.Equal("2", logs.Save());
        }
        using (var other = new ErrorLogRepository())
        {
            Assert.Equal("new", other.Select(kept.errorId).errorText);
            Assert.Null(other.Select(gone.errorId));
        }
    }
}
