/*
 * Maps Good to the Goods table and ties each Good to a category, a product type and a unit of
 * measure. Code is the one required string. ProductType and UOM are required links, while Category
 * is optional. ActualGoodInStockMap and PurchaseDetailMap point their rows at Good as the one side
 * of their relationships.
 */
using System.Data.Entity.ModelConfiguration;

namespace Data.Models.Mapping
{
    public class GoodMap : EntityTypeConfiguration<Good>
    {
        public GoodMap()
        {
            // Primary Key
            HasKey(t => t.ID);

            // Properties
            Property(t => t.Code)
                .IsRequired()
                .HasMaxLength(40);

            Property(t => t.Name)
                .HasMaxLength(250);

            Property(t => t.Attachment)
                .HasMaxLength(250);

            Property(t => t.Description)
                .HasMaxLength(1000);

            // Table & Column Mappings
            ToTable("Goods");
            Property(t => t.ID).HasColumnName("ID");
            Property(t => t.Code).HasColumnName("Code");
            Property(t => t.Name).HasColumnName("Name");
            Property(t => t.Attachment).HasColumnName("Attachment");
            // ContactID is a plain column here; no relationship to Contact is configured, so this
            // map gives it no navigation or constraint.
            Property(t => t.ContactID).HasColumnName("ContactID");
            Property(t => t.ProductTypeID).HasColumnName("ProductTypeID");
            Property(t => t.UOMID).HasColumnName("UOMID");
            Property(t => t.InputPrice).HasColumnName("InputPrice");
            Property(t => t.OutputPrice).HasColumnName("OutputPrice");
            Property(t => t.DomesticPrice).HasColumnName("DomesticPrice");
            Property(t => t.Description).HasColumnName("Description");
            Property(t => t.Active).HasColumnName("Active");
            Property(t => t.Lock).HasColumnName("Lock");
            Property(t => t.CategoryID).HasColumnName("CategoryID");

            // Relationships
            HasOptional(t => t.Category)
                .WithMany(t => t.Goods)
                .HasForeignKey(d => d.CategoryID);
            // HasRequired makes ProductTypeID non-nullable, so a Good must reference an existing
            // ProductType before it can be saved; the same holds for UOMID below.
            HasRequired(t => t.ProductType)
                .WithMany(t => t.Goods)
                .HasForeignKey(d => d.ProductTypeID);
            HasRequired(t => t.UOM)
                .WithMany(t => t.Goods)
                .HasForeignKey(d => d.UOMID);

        }
    }
}
