using System;
using System.IO;
using DomainModel;
using Xunit;

// Every test class runs in this one collection: one at a time, over one fresh IxlebexCms.db.
[CollectionDefinition("database")]
public class DatabaseCollection : ICollectionFixture<FreshDatabase>
{
}

public class FreshDatabase
{
    public FreshDatabase()
    {
        // File.Delete ignores a missing file. The run then starts from the schema script alone,
        // shared by all test classes.
        File.Delete(Path.Combine(AppContext.BaseDirectory, "IxlebexCms.db"));
        using (var db = new IxlebexCmsEntities())
            db.Database.ExecuteSqlCommand(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "DomainModel.sql")));
    }
}
