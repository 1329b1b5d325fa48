/*
 * Configures how Entity Framework 6 maps ActualGoodInStock rows to the ActualGoodInStocks table.
 * It sets the key, one explicit column name per property, and three optional many-to-one links to
 * Company, Good and Stock. All of it runs in the constructor, so the settings apply once an
 * instance is added to the model builder's configurations.
 */
using System.Data.Entity.ModelConfiguration;

namespace Data.Models.Mapping
{
    public class ActualGoodInStockMap : EntityTypeConfiguration<ActualGoodInStock>
    {
        public ActualGoodInStockMap()
        {
            // Primary Key
            HasKey(t => t.ID);

            // Table & Column Mappings
            ToTable("ActualGoodInStocks");
            // HasColumnName fixes each column to its current name, so renaming a C# property
            // leaves the database column unchanged.
            Property(t => t.ID).HasColumnName("ID");
            Property(t => t.StockID).HasColumnName("StockID");
            Property(t => t.GoodID).HasColumnName("GoodID");
            Property(t => t.DateIn).HasColumnName("DateIn");
            Property(t => t.UOMID).HasColumnName("UOMID");
            Property(t => t.InputQuantity).HasColumnName("InputQuantity");
            Property(t => t.RemainQuantity).HasColumnName("RemainQuantity");
            // UOMID is mapped as a plain column only; no unit-of-measure navigation or foreign key
            // is configured for it here.
            Property(t => t.OutputQuantity).HasColumnName("OutputQuantity");
            Property(t => t.InputPrice).HasColumnName("InputPrice");
            Property(t => t.CompanyID).HasColumnName("CompanyID");

            // Relationships
            HasOptional(t => t.Company)
                .WithMany(t => t.ActualGoodInStocks)
                .HasForeignKey(d => d.CompanyID);
            HasOptional(t => t.Good)
                .WithMany(t => t.ActualGoodInStocks)
                .HasForeignKey(d => d.GoodID);
            HasOptional(t => t.Stock)
                .WithMany(t => t.ActualGoodInStocks)
                .HasForeignKey(d => d.StockID);

        }
    }
}
