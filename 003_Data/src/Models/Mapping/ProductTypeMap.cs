/*
 * Maps ProductType to a table named ProductType, requiring Name and capping Description at 1000
 * characters and Remark at 250.
 */
using System.Data.Entity.ModelConfiguration;

namespace Data.Models.Mapping
{
    public class ProductTypeMap : EntityTypeConfiguration<ProductType>
    {
        public ProductTypeMap()
        {
            // Primary Key
            HasKey(t => t.ID);

            // Properties
            Property(t => t.Name)
                .IsRequired()
                .HasMaxLength(250);

            Property(t => t.Description)
                .HasMaxLength(1000);

            Property(t => t.Remark)
                .HasMaxLength(250);

            // Table & Column Mappings
            ToTable("ProductType");
            // The ToTable call above fixes the singular table name ProductType, so EF's default
            // pluralised table name is not used for this entity.
            Property(t => t.ID).HasColumnName("ID");
            Property(t => t.Name).HasColumnName("Name");
            Property(t => t.Description).HasColumnName("Description");
            Property(t => t.Status).HasColumnName("Status");
            Property(t => t.Remark).HasColumnName("Remark");
        }
    }
}
