/*
 * Maps Currency to the Currencies table, requiring Code and Name and capping the four text
 * columns. The exchange, status and default fields are mapped by column name only.
 */
using System.Data.Entity.ModelConfiguration;

namespace Data.Models.Mapping
{
    public class CurrencyMap : EntityTypeConfiguration<Currency>
    {
        public CurrencyMap()
        {
            // Primary Key
            HasKey(t => t.ID);

            // Properties
            Property(t => t.Code)
                .IsRequired()
                .HasMaxLength(40);

            Property(t => t.Name)
                .IsRequired()
                .HasMaxLength(250);

            Property(t => t.Descripttion)
                .HasMaxLength(1000);

            // Symbol allows at most five characters, so a six-character symbol fails validation on
            // save.
            Property(t => t.Symbol)
                .HasMaxLength(5);

            // Table & Column Mappings
            ToTable("Currencies");
            Property(t => t.ID).HasColumnName("ID");
            Property(t => t.Code).HasColumnName("Code");
            Property(t => t.Name).HasColumnName("Name");
            Property(t => t.ForeignExchange).HasColumnName("ForeignExchange");
            Property(t => t.HomeExchange).HasColumnName("HomeExchange");
            Property(t => t.Status).HasColumnName("Status");
            // HasColumnName keeps the column spelled Descripttion, so renaming the property alone
            // would not change the table.
            Property(t => t.Descripttion).HasColumnName("Descripttion");
            Property(t => t.Symbol).HasColumnName("Symbol");
            Property(t => t.IsDefault).HasColumnName("IsDefault");
        }
    }
}
