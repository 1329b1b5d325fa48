/*
 * Stores a good: code, name, attachment, three prices, description, active and lock flags, and
 * links to a category, a product type, a unit of measure and a contact, plus the stock records and
 * purchase lines that reference it. ProductTypeID and UOMID are non-nullable ints, so by Entity
 * Framework's conventions those two links are required, while CategoryID and ContactID may be
 * null.
 */
namespace Data.Models
{
    public class Good
    {
        private int _id;
        private string _code;
        private string _name;
        private string _attachment;
        /// <summary>
        /// ContactID has no Contact navigation property, so the contact is reached only through
        /// this ID.
        /// </summary>
        private System.Nullable<int> _contactId;
        /// <summary>
        /// Left unset, ProductTypeID and UOMID hold 0, not null, since they are non-nullable.
        /// </summary>
        private int _productTypeId;
        private int _uOMId;
        private System.Nullable<double> _inputPrice;
        private System.Nullable<double> _outputPrice;
        private System.Nullable<double> _domesticPrice;
        private string _description;
        private System.Nullable<bool> _active;
        private System.Nullable<bool> _lock;
        private System.Nullable<int> _categoryId;
        private Category _category;
        private ProductType _productType;
        private UOM _uOM;
        private System.Collections.Generic.ICollection<ActualGoodInStock> _actualGoodInStocks;
        private System.Collections.Generic.ICollection<PurchaseDetail> _purchaseDetails;

        public Good()
        {
            // Both collections start empty, so stock records and purchase lines can be added to a
            // new good before it is saved.
            this.ActualGoodInStocks = new System.Collections.Generic.List<ActualGoodInStock>();
            this.PurchaseDetails = new System.Collections.Generic.List<PurchaseDetail>();
        }
    
        public int ID { get => _id; set => _id = value; }
        public string Code { get => _code; set => _code = value; }
        public string Name { get => _name; set => _name = value; }
        public string Attachment { get => _attachment; set => _attachment = value; }
        public System.Nullable<int> ContactID { get => _contactId; set => _contactId = value; }
        public int ProductTypeID { get => _productTypeId; set => _productTypeId = value; }
        public int UOMID { get => _uOMId; set => _uOMId = value; }
        public System.Nullable<double> InputPrice { get => _inputPrice; set => _inputPrice = value; }
        public System.Nullable<double> OutputPrice { get => _outputPrice; set => _outputPrice = value; }
        public System.Nullable<double> DomesticPrice { get => _domesticPrice; set => _domesticPrice = value; }
        public string Description { get => _description; set => _description = value; }
        public System.Nullable<bool> Active { get => _active; set => _active = value; }
        /// <summary>
        /// Active and Lock are separate nullable flags, and for each a null value is distinct from
        /// false.
        /// </summary>
        public System.Nullable<bool> Lock { get => _lock; set => _lock = value; }
        public System.Nullable<int> CategoryID { get => _categoryId; set => _categoryId = value; }

        /// <summary>
        /// Category, ProductType and UOM are virtual so Entity Framework can load them lazily
        /// through proxies when that is enabled.
        /// </summary>
        public virtual Category Category { get => _category; set => _category = value; }
        public virtual ProductType ProductType { get => _productType; set => _productType = value; }
        public virtual UOM UOM { get => _uOM; set => _uOM = value; }
        public virtual System.Collections.Generic.ICollection<ActualGoodInStock> ActualGoodInStocks { get => _actualGoodInStocks; set => _actualGoodInStocks = value; }
        public virtual System.Collections.Generic.ICollection<PurchaseDetail> PurchaseDetails { get => _purchaseDetails; set => _purchaseDetails = value; }
    }
}
