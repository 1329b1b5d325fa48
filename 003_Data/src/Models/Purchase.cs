/*
 * Stores a purchase document: code, note, attachment, created, due and approval dates, creating
 * and approving user IDs, a contact with its own name and address columns, discount, subtotal, tax
 * and total, a status, a VAT flag, and links to a stock and a company, plus its detail lines.
 * Every column but ID is nullable, so a purchase can be saved with any of these missing.
 */
namespace Data.Models
{
    public class Purchase
    {
        private int _id;
        private string _code;
        private string _note;
        private string _attactment;
        private System.Nullable<System.DateTime> _createdDate;
        private System.Nullable<int> _createdUserId;
        private System.Nullable<int> _approvalUserId;
        private System.Nullable<System.DateTime> _dueDate;
        private System.Nullable<int> _contactId;
        /// <summary>
        /// ContactName and ContactAddress belong to the purchase itself, so they hold values
        /// independent of the linked Contact row.
        /// </summary>
        private string _contactName;
        private System.Nullable<double> _discount;
        /// <summary>
        /// SubTotal, Tax, Discount and TotalMoney are stored figures; nothing in this class
        /// computes one from the others or from the detail lines.
        /// </summary>
        private System.Nullable<double> _subTotal;
        private System.Nullable<double> _tax;
        private System.Nullable<double> _totalMoney;
        private System.Nullable<int> _status;
        private System.Nullable<bool> _useVAT;
        private System.Nullable<int> _stockId;
        private System.Nullable<System.DateTime> _approvalDate;
        private System.Nullable<int> _companyId;
        private string _contactAddress;
        private Company _company;
        private Contact _contact;
        private Stock _stock;
        /// <summary>
        /// User through User3 share the type User and have no matching ID properties here, so
        /// CreatedUserID and ApprovalUserID are not tied to any of them by name.
        /// </summary>
        private User _user;
        private User _user1;
        private User _user2;
        private User _user3;
        private System.Collections.Generic.ICollection<PurchaseDetail> _purchaseDetails;

        public Purchase()
        {
            // PurchaseDetails starts empty, so lines can be added to a new purchase before it is
            // saved; each line's PurchaseID is a non-nullable int.
            this.PurchaseDetails = new System.Collections.Generic.List<PurchaseDetail>();
        }
    
        public int ID { get => _id; set => _id = value; }
        public string Code { get => _code; set => _code = value; }
        public string Note { get => _note; set => _note = value; }
        public string Attactment { get => _attactment; set => _attactment = value; }
        public System.Nullable<System.DateTime> CreatedDate { get => _createdDate; set => _createdDate = value; }
        public System.Nullable<int> CreatedUserID { get => _createdUserId; set => _createdUserId = value; }
        public System.Nullable<int> ApprovalUserID { get => _approvalUserId; set => _approvalUserId = value; }
        public System.Nullable<System.DateTime> DueDate { get => _dueDate; set => _dueDate = value; }
        public System.Nullable<int> ContactID { get => _contactId; set => _contactId = value; }
        public string ContactName { get => _contactName; set => _contactName = value; }
        public System.Nullable<double> Discount { get => _discount; set => _discount = value; }
        public System.Nullable<double> SubTotal { get => _subTotal; set => _subTotal = value; }
        public System.Nullable<double> Tax { get => _tax; set => _tax = value; }
        public System.Nullable<double> TotalMoney { get => _totalMoney; set => _totalMoney = value; }
        public System.Nullable<int> Status { get => _status; set => _status = value; }
        /// <summary>
        /// UseVAT is nullable, so a purchase can leave open whether VAT applies, and Tax is kept as
        /// a separate stored figure.
        /// </summary>
        public System.Nullable<bool> UseVAT { get => _useVAT; set => _useVAT = value; }
        public System.Nullable<int> StockID { get => _stockId; set => _stockId = value; }
        public System.Nullable<System.DateTime> ApprovalDate { get => _approvalDate; set => _approvalDate = value; }
        public System.Nullable<int> CompanyID { get => _companyId; set => _companyId = value; }
        public string ContactAddress { get => _contactAddress; set => _contactAddress = value; }

        /// <summary>
        /// Company, Contact and Stock pair with CompanyID, ContactID and StockID by Entity
        /// Framework's naming convention.
        /// </summary>
        public virtual Company Company { get => _company; set => _company = value; }
        public virtual Contact Contact { get => _contact; set => _contact = value; }
        public virtual Stock Stock { get => _stock; set => _stock = value; }
        public virtual User User { get => _user; set => _user = value; }
        public virtual User User1 { get => _user1; set => _user1 = value; }
        public virtual User User2 { get => _user2; set => _user2 = value; }
        public virtual User User3 { get => _user3; set => _user3 = value; }
        public virtual System.Collections.Generic.ICollection<PurchaseDetail> PurchaseDetails { get => _purchaseDetails; set => _purchaseDetails = value; }
    }
}
