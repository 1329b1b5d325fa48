/*
 * Maps Purchase to the Purchases table and links each purchase, optionally, to a company, a
 * contact, a stock and users. Contact details are also stored as ContactName and ContactAddress
 * text on the row itself. Four user navigations are declared over two foreign-key columns: User
 * and User3 use ApprovalUserID, while User1 and User2 use CreatedUserID.
 */
using System.Data.Entity.ModelConfiguration;

namespace Data.Models.Mapping
{
    public class PurchaseMap : EntityTypeConfiguration<Purchase>
    {
        public PurchaseMap()
        {
            // Primary Key
            HasKey(t => t.ID);

            // Properties
            Property(t => t.Code)
                .HasMaxLength(40);

            Property(t => t.Note)
                .HasMaxLength(1000);

            Property(t => t.Attactment)
                .HasMaxLength(250);

            // ContactName allows 255 characters, while ContactMap caps a Contact's own ContactName
            // at 250. A name of 251 to 255 characters therefore fits here but not in Contacts.
            Property(t => t.ContactName)
                .HasMaxLength(255);

            Property(t => t.ContactAddress)
                .HasMaxLength(250);

            // Table & Column Mappings
            ToTable("Purchases");
            Property(t => t.ID).HasColumnName("ID");
            Property(t => t.Code).HasColumnName("Code");
            Property(t => t.Note).HasColumnName("Note");
            Property(t => t.Attactment).HasColumnName("Attactment");
            Property(t => t.CreatedDate).HasColumnName("CreatedDate");
            Property(t => t.CreatedUserID).HasColumnName("CreatedUserID");
            Property(t => t.ApprovalUserID).HasColumnName("ApprovalUserID");
            Property(t => t.DueDate).HasColumnName("DueDate");
            Property(t => t.ContactID).HasColumnName("ContactID");
            Property(t => t.ContactName).HasColumnName("ContactName");
            Property(t => t.Discount).HasColumnName("Discount");
            // SubTotal, Discount, Tax, TotalMoney and UseVAT are stored as given; this map
            // computes none of them from PurchaseDetails.
            Property(t => t.SubTotal).HasColumnName("SubTotal");
            Property(t => t.Tax).HasColumnName("Tax");
            Property(t => t.TotalMoney).HasColumnName("TotalMoney");
            Property(t => t.Status).HasColumnName("Status");
            Property(t => t.UseVAT).HasColumnName("UseVAT");
            Property(t => t.StockID).HasColumnName("StockID");
            Property(t => t.ApprovalDate).HasColumnName("ApprovalDate");
            Property(t => t.CompanyID).HasColumnName("CompanyID");
            Property(t => t.ContactAddress).HasColumnName("ContactAddress");

            // Relationships
            HasOptional(t => t.Company)
                .WithMany(t => t.Purchases)
                .HasForeignKey(d => d.CompanyID);
            // Every link in this map is optional, so CompanyID, ContactID, StockID and both user
            // IDs may be null, and a Purchase can be saved before they are set.
            HasOptional(t => t.Contact)
                .WithMany(t => t.Purchases)
                .HasForeignKey(d => d.ContactID);
            HasOptional(t => t.Stock)
                .WithMany(t => t.Purchases)
                .HasForeignKey(d => d.StockID);
            HasOptional(t => t.User)
                .WithMany(t => t.Purchases)
                .HasForeignKey(d => d.ApprovalUserID);
            // Each user navigation has its own collection on User, Purchases through Purchases3.
            // Because two navigations share one column, a purchase whose CreatedUserID points at a
            // user belongs in both that user's Purchases1 and Purchases2.
            HasOptional(t => t.User1)
                .WithMany(t => t.Purchases1)
                .HasForeignKey(d => d.CreatedUserID);
            HasOptional(t => t.User2)
                .WithMany(t => t.Purchases2)
                .HasForeignKey(d => d.CreatedUserID);
            HasOptional(t => t.User3)
                .WithMany(t => t.Purchases3)
                .HasForeignKey(d => d.ApprovalUserID);

        }
    }
}
