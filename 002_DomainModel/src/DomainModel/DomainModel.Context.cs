/*
 * Entity Framework context that exposes each mapped table as a queryable, change-tracked set,
 * taking its model and connection from the configuration entry IxlebexCmsEntities.
 */
namespace DomainModel
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    
    public class IxlebexCmsEntities : DbContext
    {
        /// <summary>
        /// The "name=" form makes Entity Framework require that connection string in the
        /// application configuration; if it is missing, construction fails.
        /// </summary>
        public IxlebexCmsEntities()
            : base("name=IxlebexCmsEntities")
        {
        }
    
        /// <summary>
        /// Throwing here blocks code-first model building, so the mapping must come from the named
        /// connection's model metadata.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            throw new UnintentionalCodeFirstException();
        }
    
        public virtual DbSet<blog> blogs { get; set; }
        public virtual DbSet<errorLog> errorLogs { get; set; }
        public virtual DbSet<FileUpload> FileUploads { get; set; }
        public virtual DbSet<ParentProduct> ParentProducts { get; set; }
        public virtual DbSet<Person> Persons { get; set; }
        public virtual DbSet<Producer> Producers { get; set; }
        public virtual DbSet<Product> Products { get; set; }
        public virtual DbSet<SiteSetting> SiteSettings { get; set; }
        public virtual DbSet<sysdiagram> sysdiagrams { get; set; }
        public virtual DbSet<TblName> TblNames { get; set; }
    }
}
