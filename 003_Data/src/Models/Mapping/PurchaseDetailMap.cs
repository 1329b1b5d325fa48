/*
 * Maps PurchaseDetail to the PurchaseDetails table, where each line belongs to one Purchase and
 * names one Good and one unit of measure. All three links are required, so a line cannot be saved
 * without a GoodID, UOMID and PurchaseID that reference existing rows.
 */
using System.Data.Entity.ModelConfiguration;

namespace Data.Models.Mapping
{
    public class PurchaseDetailMap : EntityTypeConfiguration<PurchaseDetail>
    {
        public PurchaseDetailMap()
        {
            // Primary Key
            HasKey(t => t.ID);

            // Properties
            Property(t => t.Description)
                .HasMaxLength(1000);

            // Table & Column Mappings
            ToTable("PurchaseDetails");
            Property(t => t.ID).HasColumnName("ID");
            Property(t => t.GoodID).HasColumnName("GoodID");
            Property(t => t.UOMID).HasColumnName("UOMID");
            Property(t => t.PurchaseID).HasColumnName("PurchaseID");
            // Quantity, Price, Discount and TotalMoney are mapped as plain columns; nothing in
            // this map derives TotalMoney from the others.
            Property(t => t.Quantity).HasColumnName("Quantity");
            Property(t => t.Price).HasColumnName("Price");
            Property(t => t.Discount).HasColumnName("Discount");
            Property(t => t.TotalMoney).HasColumnName("TotalMoney");
            Property(t => t.Description).HasColumnName("Description");

            // Relationships
            HasRequired(t => t.Good)
                .WithMany(t => t.PurchaseDetails)
                .HasForeignKey(d => d.GoodID);
            HasRequired(t => t.UOM)
                .WithMany(t => t.PurchaseDetails)
                .HasForeignKey(d => d.UOMID);
            // Purchase.PurchaseDetails is the collection side, so a line added to that collection
            // gets its PurchaseID from the owning Purchase when EF fixes up the relationship.
            HasRequired(t => t.Purchase)
                .WithMany(t => t.PurchaseDetails)
                .HasForeignKey(d => d.PurchaseID);

        }
    }
}
