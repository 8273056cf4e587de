/*
 * Builds the database from its SQL script on the first run. It then inserts a person and two
 * posts, pages through the posts, filters and counts them, and updates one and deletes the other,
 * printing each result.
 */
using System;
using System.IO;
using System.Linq;
using DataAccess;
using DomainModel;

// Creates the SQLite database beside the program on its first run, then uses the repositories.
var dbFile = Path.Combine(AppContext.BaseDirectory, "IxlebexCms.db");
// The script runs only when the file is absent, so each later run adds its rows to the ones
// already there.
if (!File.Exists(dbFile))
{
    using (var db = new IxlebexCmsEntities())
        db.Database.ExecuteSqlCommand(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "DomainModel.sql")));
}

using (var people = new PersonRepository())
using (var posts = new BlogRepository())
{
    var person = new Person { personName = "Sara", personUserName = "sara", personPassword = "secret", ConfirmPassword = "secret", personStatus = true };
    // Insert writes the generated key back into person.personId, and the posts below use that key
    // as their owner.
    Console.WriteLine($"Insert person: {people.Insert(person)} (id {person.personId})");
    var first = new blog { blogTitle = "Hello", blogText = "First post", personId = person.personId };
    var second = new blog { blogTitle = "News", blogText = "Second post", personId = person.personId };
    Console.WriteLine($"Insert posts: {posts.Insert(first)}, {posts.Insert(second)}");

    // SelectAll returns only page 1 at five posts a page, and it sets RecordCount and PageCount as
    // it runs.
    posts.PageIndex = 1;
    posts.PageSize = 5;
    foreach (var post in posts.SelectAll().ToList())
        Console.WriteLine($"  #{post.blogId} {post.blogTitle}: {post.blogText}");
    Console.WriteLine($"Page {posts.PageIndex}: RecordCount {posts.RecordCount}, PageCount {posts.PageCount}");

    // Where also resets RecordCount, here to the filtered count of 1.
    var news = posts.Where(b => b.blogTitle == "News").ToList();
    Console.WriteLine($"Where title is News: {news.Count} of RecordCount {posts.RecordCount}");
    Console.WriteLine($"Count: {posts.Count()}, by Sara: {posts.Count(b => b.personId == person.personId)}");

    first.blogText = "First post, edited";
    Console.WriteLine($"Update: {posts.Update(first)} -> {posts.Select(first.blogId).blogText}");
    Console.WriteLine($"Delete: {posts.Delete(second.blogId)}; last id now {posts.GetlastIdentity()}");
}
