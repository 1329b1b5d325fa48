using System.Data.Entity;
using System.IO;
using System.Linq;

namespace Data.Models
{
    /// <summary>
    /// Applies Schema.sql when the database does not hold the application's tables yet; the SQLite
    /// provider cannot create them from the model.
    /// </summary>
    public class SchemaInitializer : IDatabaseInitializer<QuanLySanXuatContext>
    {
        public void InitializeDatabase(QuanLySanXuatContext context)
        {
            var found = context.Database.SqlQuery<long>(
                "SELECT COUNT(*) FROM sqlite_master WHERE type = 'table' AND name = @p0", "Categories").Single();
            if (found > 0) return;
            using (var stream = typeof(SchemaInitializer).Assembly.GetManifestResourceStream("Data.Schema.sql"))
            using (var reader = new StreamReader(stream))
            {
                context.Database.ExecuteSqlCommand(reader.ReadToEnd());
            }
        }
    }
}
