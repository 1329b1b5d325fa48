/*
 * Maps Category to the Categories table, caps its three text columns and makes Name mandatory.
 */
using System.Data.Entity.ModelConfiguration;

namespace Data.Models.Mapping
{
    public class CategoryMap : EntityTypeConfiguration<Category>
    {
        public CategoryMap()
        {
            // Primary Key
            HasKey(t => t.ID);

            // Properties
            Property(t => t.Name)
                .IsRequired()
                .HasMaxLength(50);

            // HasMaxLength sets both the column size and EF's save-time validation, so a
            // 51-character Description or Name is rejected when the context saves.
            Property(t => t.Description)
                .HasMaxLength(50);

            Property(t => t.Remark)
                .HasMaxLength(250);

            // Table & Column Mappings
            ToTable("Categories");
            Property(t => t.ID).HasColumnName("ID");
            Property(t => t.Name).HasColumnName("Name");
            Property(t => t.Description).HasColumnName("Description");
            Property(t => t.Remark).HasColumnName("Remark");
        }
    }
}
