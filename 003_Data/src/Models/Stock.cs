/*
 * Holds one storage record: an integer key, code, name, address and description texts, an optional
 * MaxQuatity number and an optional CurrentCompanyID. It also carries two collections of related
 * ActualGoodInStock and Purchase records.
 */
namespace Data.Models
{
    public class Stock
    {
        private int _id;
        private string _code;
        private string _name;
        private string _address;
        private string _description;
        private System.Nullable<double> _maxQuatity;
        private System.Nullable<int> _currentCompanyId;
        private System.Collections.Generic.ICollection<ActualGoodInStock> _actualGoodInStocks;
        private System.Collections.Generic.ICollection<Purchase> _purchases;

        /// <summary>
        /// Both collections start as empty lists, so a caller can add to a new record without a
        /// null check.
        /// </summary>
        public Stock()
        {
            this.ActualGoodInStocks = new System.Collections.Generic.List<ActualGoodInStock>();
            this.Purchases = new System.Collections.Generic.List<Purchase>();
        }
    
        public int ID { get => _id; set => _id = value; }
        public string Code { get => _code; set => _code = value; }
        public string Name { get => _name; set => _name = value; }
        public string Address { get => _address; set => _address = value; }
        public string Description { get => _description; set => _description = value; }
        public System.Nullable<double> MaxQuatity { get => _maxQuatity; set => _maxQuatity = value; }
        public System.Nullable<int> CurrentCompanyID { get => _currentCompanyId; set => _currentCompanyId = value; }

        /// <summary>
        /// These are virtual, but the context turns proxy creation off. They therefore hold only
        /// what a query includes or the caller adds, never lazily loaded rows.
        /// </summary>
        public virtual System.Collections.Generic.ICollection<ActualGoodInStock> ActualGoodInStocks { get => _actualGoodInStocks; set => _actualGoodInStocks = value; }
        public virtual System.Collections.Generic.ICollection<Purchase> Purchases { get => _purchases; set => _purchases = value; }
    }
}
