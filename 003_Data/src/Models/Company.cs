/*
 * Stores a company with an optional parent ID, display and trading names, a logo, business and
 * organisation type, a description, postal and contact details, and the stock records and
 * purchases that point to it. ParentID is a plain nullable int with no navigation property, so a
 * parent link is stored but cannot be navigated.
 */
namespace Data.Models
{
    public class Company
    {
        private int _id;
        private System.Nullable<int> _parentId;
        private string _displayName;
        private string _tradingName;
        private string _logo;
        private string _business;
        private string _orgaType;
        private string _description;
        private string _postAttention;
        private string _postAddress;
        private string _telNum;
        private string _email;
        private string _website;
        private System.Collections.Generic.ICollection<ActualGoodInStock> _actualGoodInStocks;
        private System.Collections.Generic.ICollection<Purchase> _purchases;

        public Company()
        {
            // Both collections start as empty lists, so stock records and purchases can be added
            // to a new company before it is saved.
            this.ActualGoodInStocks = new System.Collections.Generic.List<ActualGoodInStock>();
            this.Purchases = new System.Collections.Generic.List<Purchase>();
        }
    
        public int ID { get => _id; set => _id = value; }
        public System.Nullable<int> ParentID { get => _parentId; set => _parentId = value; }
        public string DisplayName { get => _displayName; set => _displayName = value; }
        public string TradingName { get => _tradingName; set => _tradingName = value; }
        public string Logo { get => _logo; set => _logo = value; }
        public string Business { get => _business; set => _business = value; }
        public string OrgaType { get => _orgaType; set => _orgaType = value; }
        public string Description { get => _description; set => _description = value; }
        public string PostAttention { get => _postAttention; set => _postAttention = value; }
        public string PostAddress { get => _postAddress; set => _postAddress = value; }
        public string Tel_Num { get => _telNum; set => _telNum = value; }
        public string Email { get => _email; set => _email = value; }
        public string Website { get => _website; set => _website = value; }

        /// <summary>
        /// By Entity Framework's naming conventions these collections pair with the Company and
        /// CompanyID members of ActualGoodInStock and Purchase.
        /// </summary>
        public virtual System.Collections.Generic.ICollection<ActualGoodInStock> ActualGoodInStocks { get => _actualGoodInStocks; set => _actualGoodInStocks = value; }
        public virtual System.Collections.Generic.ICollection<Purchase> Purchases { get => _purchases; set => _purchases = value; }
    }
}
