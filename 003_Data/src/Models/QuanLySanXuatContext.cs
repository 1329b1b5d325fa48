/*
 * Entity Framework context for the production data. The static constructor installs
 * SchemaInitializer before any instance is built. Each instance binds to the connection string
 * named QuanLySanXuatContext. OnModelCreating registers mapping classes for nine of the twelve
 * sets; Stock, UOM and User are shaped by Entity Framework's conventions alone.
 */
using System.Data.Entity;
using Data.Models.Mapping;

namespace Data.Models
{
    /// <summary>
    /// The application's context over the connection string QuanLySanXuatContext; the tables come
    /// from Schema.sql, applied by SchemaInitializer.
    /// </summary>
    public class QuanLySanXuatContext : DbContext
    {
        /// <summary>
        /// The static constructor runs once, before the first context is built, so every context
        /// shares this one initializer. Entity Framework runs it on first database use in the app
        /// domain.
        /// </summary>
        static QuanLySanXuatContext()
        {
            Database.SetInitializer(new SchemaInitializer());
        }

        public QuanLySanXuatContext() : base("Name=QuanLySanXuatContext")
        {
            // Plain entities, no lazy-loading proxies: a record handed to a JSON result stays a tree.
            Configuration.ProxyCreationEnabled = false;
        }

        public DbSet<ActualGoodInStock> ActualGoodInStocks { get; set; }
        public DbSet<Category> Categories { get; set; }
        public DbSet<Company> Companies { get; set; }
        public DbSet<Contact> Contacts { get; set; }
        public DbSet<Currency> Currencies { get; set; }
        public DbSet<Good> Goods { get; set; }
        public DbSet<ProductType> ProductTypes { get; set; }
        public DbSet<Purchase> Purchases { get; set; }
        public DbSet<PurchaseDetail> PurchaseDetails { get; set; }
        public DbSet<Stock> Stocks { get; set; }
        public DbSet<UOM> UOMs { get; set; }
        public DbSet<User> Users { get; set; }

        /// <summary>
        /// Entity Framework calls this once per context type, while building the model, and caches
        /// the result. A map added here affects every later context.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            modelBuilder.Configurations.Add(new ActualGoodInStockMap());
            modelBuilder.Configurations.Add(new CategoryMap());
            modelBuilder.Configurations.Add(new CompanyMap());
            modelBuilder.Configurations.Add(new ContactMap());
            modelBuilder.Configurations.Add(new CurrencyMap());
            modelBuilder.Configurations.Add(new GoodMap());
            modelBuilder.Configurations.Add(new ProductTypeMap());
            modelBuilder.Configurations.Add(new PurchaseDetailMap());
            modelBuilder.Configurations.Add(new PurchaseMap());
        }
    }
}
