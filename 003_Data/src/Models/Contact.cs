/*
 * Stores a contact with a code, a name, a nullable integer type, email, phone, fax and website,
 * postal details and a description, plus the purchases that reference it. Only ID is non-nullable;
 * every other column may be absent.
 */
namespace Data.Models
{
    public class Contact
    {
        private int _id;
        private string _code;
        private string _contactName;
        private System.Nullable<int> _type;
        private string _email;
        private string _description;
        private string _postAttention;
        private string _postAddress;
        private string _postCity;
        private string _postCountry;
        private string _telNum;
        private string _faxNum;
        private string _website;
        private System.Collections.Generic.ICollection<Purchase> _purchases;

        public Contact()
        {
            // Purchases starts empty, so purchases can be added to a new contact before it is
            // saved.
            this.Purchases = new System.Collections.Generic.List<Purchase>();
        }
    
        public int ID { get => _id; set => _id = value; }
        public string Code { get => _code; set => _code = value; }
        public string ContactName { get => _contactName; set => _contactName = value; }
        /// <summary>
        /// Type is a nullable int here, whereas ContactFormModels.Type is a plain int.
        /// </summary>
        public System.Nullable<int> Type { get => _type; set => _type = value; }
        public string Email { get => _email; set => _email = value; }
        public string Description { get => _description; set => _description = value; }
        public string PostAttention { get => _postAttention; set => _postAttention = value; }
        public string PostAddress { get => _postAddress; set => _postAddress = value; }
        public string PostCity { get => _postCity; set => _postCity = value; }
        public string PostCountry { get => _postCountry; set => _postCountry = value; }
        public string Tel_Num { get => _telNum; set => _telNum = value; }
        public string Fax_Num { get => _faxNum; set => _faxNum = value; }
        public string Website { get => _website; set => _website = value; }

        /// <summary>
        /// Purchase has its own ContactName and ContactAddress columns besides this link, so those
        /// values are kept apart from this contact's own name and address.
        /// </summary>
        public virtual System.Collections.Generic.ICollection<Purchase> Purchases { get => _purchases; set => _purchases = value; }
    }
}
