// Connects the model to SQLite, which stands in here for the SQL Server database: on .NET, EF6
// reads no <system.data> provider list, so the provider is registered in code.
namespace DomainModel
{
    using System.Data.Entity;
    using System.Data.Entity.Core.Common;
    using System.Data.SQLite;
    using System.Data.SQLite.EF6;

    public class SQLiteConfiguration : DbConfiguration
    {
        /// <summary>
        /// EF6 finds this configuration in the context's assembly without any config file.
        /// </summary>
        public SQLiteConfiguration()
        {
            // Both calls use the same invariant name: one registers the connection factory, the
            // other the query provider services.
            SetProviderFactory("System.Data.SQLite", SQLiteFactory.Instance);
            SetProviderServices("System.Data.SQLite", (DbProviderServices)SQLiteProviderFactory.Instance.GetService(typeof(DbProviderServices)));
        }
    }
}
