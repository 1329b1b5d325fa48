/*
 * Maps Contact to the Contacts table. ContactName is the only required text field, and every other
 * string configured here is capped at between 40 and 1000 characters. Type gets no length or
 * required setting and is only given a column name. Purchases link to Contact through PurchaseMap,
 * not here.
 */
using System;
using System.Data.Entity.ModelConfiguration;

namespace Data.Models.Mapping
{
    public class ContactMap : EntityTypeConfiguration<Contact>
    {
        public ContactMap()
        {
            // Primary Key
            HasKey(t => t.ID);

            // Properties
            Property(t => t.Code)
                .HasMaxLength(40);

            Property(t => t.ContactName)
                .IsRequired()
                .HasMaxLength(250);

            // Email is capped at 50 characters here, below the 250 that CompanyMap allows for its
            // Email, so an address that fits on a Company can fail validation on a Contact.
            Property(t => t.Email)
                .HasMaxLength(50);

            Property(t => t.Description)
                .HasMaxLength(1000);

            Property(t => t.PostAttention)
                .HasMaxLength(250);

            Property(t => t.PostAddress)
                .HasMaxLength(1000);

            Property(t => t.PostCity)
                .HasMaxLength(250);

            Property(t => t.PostCountry)
                .HasMaxLength(40);

            Property(t => t.Tel_Num)
                .HasMaxLength(40);

            Property(t => t.Fax_Num)
                .HasMaxLength(40);

            Property(t => t.Website)
                .HasMaxLength(50);

            // Table & Column Mappings
            ToTable("Contacts");
            Property(t => t.ID).HasColumnName("ID");
            // Calling Property again for Code returns the same property configuration, so the
            // 40-character cap set above still applies after the column name is added.
            Property(t => t.Code).HasColumnName("Code");
            Property(t => t.ContactName).HasColumnName("ContactName");
            Property(t => t.Type).HasColumnName("Type");
            Property(t => t.Email).HasColumnName("Email");
            Property(t => t.Description).HasColumnName("Description");
            Property(t => t.PostAttention).HasColumnName("PostAttention");
            Property(t => t.PostAddress).HasColumnName("PostAddress");
            Property(t => t.PostCity).HasColumnName("PostCity");
            Property(t => t.PostCountry).HasColumnName("PostCountry");
            Property(t => t.Tel_Num).HasColumnName("Tel_Num");
            Property(t => t.Fax_Num).HasColumnName("Fax_Num");
            Property(t => t.Website).HasColumnName("Website");
        }
    }
}
