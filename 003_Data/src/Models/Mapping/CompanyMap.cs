/*
 * Maps Company to the Companies table, sets length caps on its text fields and marks DisplayName,
 * TradingName, Business, PostAttention and PostAddress as required. No relationships are declared
 * here; ActualGoodInStockMap and PurchaseMap attach their collections to Company from their own
 * side.
 */
using System.Data.Entity.ModelConfiguration;

namespace Data.Models.Mapping
{
    public class CompanyMap : EntityTypeConfiguration<Company>
    {
        public CompanyMap()
        {
            // Primary Key
            HasKey(t => t.ID);

            // Properties
            Property(t => t.DisplayName)
                .IsRequired()
                .HasMaxLength(250);

            Property(t => t.TradingName)
                .IsRequired()
                .HasMaxLength(250);

            Property(t => t.Logo)
                .HasMaxLength(1000);

            // A required string becomes a NOT NULL column, and EF validation rejects a null value
            // when the context saves.
            Property(t => t.Business)
                .IsRequired()
                .HasMaxLength(1000);

            Property(t => t.OrgaType)
                .HasMaxLength(250);

            Property(t => t.Description)
                .HasMaxLength(1000);

            Property(t => t.PostAttention)
                .IsRequired()
                .HasMaxLength(250);

            Property(t => t.PostAddress)
                .IsRequired()
                .HasMaxLength(1000);

            // Tel_Num allows at most 40 characters; a 41-character number fails validation rather
            // than being shortened.
            Property(t => t.Tel_Num)
                .HasMaxLength(40);

            Property(t => t.Email)
                .HasMaxLength(250);

            Property(t => t.Website)
                .HasMaxLength(250);

            // Table & Column Mappings
            ToTable("Companies");
            Property(t => t.ID).HasColumnName("ID");
            // ParentID is mapped as a plain column; no self-reference to a parent Company is
            // configured, so this map creates neither a navigation nor a foreign-key constraint
            // for it.
            Property(t => t.ParentID).HasColumnName("ParentID");
            Property(t => t.DisplayName).HasColumnName("DisplayName");
            Property(t => t.TradingName).HasColumnName("TradingName");
            Property(t => t.Logo).HasColumnName("Logo");
            Property(t => t.Business).HasColumnName("Business");
            Property(t => t.OrgaType).HasColumnName("OrgaType");
            Property(t => t.Description).HasColumnName("Description");
            Property(t => t.PostAttention).HasColumnName("PostAttention");
            Property(t => t.PostAddress).HasColumnName("PostAddress");
            Property(t => t.Tel_Num).HasColumnName("Tel_Num");
            Property(t => t.Email).HasColumnName("Email");
            Property(t => t.Website).HasColumnName("Website");
        }
    }
}
