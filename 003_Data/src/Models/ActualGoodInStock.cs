/*
 * Stores one stock record of a good held in a stock for a company: the date it came in, its unit,
 * the quantities that came in, went out and remain, and its input price. Every column except ID is
 * nullable, so a record can lack any link or figure, and the quantities are stored values that
 * nothing in this class keeps consistent.
 */
namespace Data.Models
{
    public class ActualGoodInStock
    {
        private int _id;
        private System.Nullable<int> _stockId;
        private System.Nullable<int> _goodId;
        private System.Nullable<System.DateTime> _dateIn;
        /// <summary>
        /// UOMID has no navigation property in this class, so the unit is reached only through this
        /// ID.
        /// </summary>
        private System.Nullable<int> _uOMId;
        private System.Nullable<double> _inputQuantity;
        private System.Nullable<double> _remainQuantity;
        private System.Nullable<double> _outputQuantity;
        private System.Nullable<double> _inputPrice;
        private System.Nullable<int> _companyId;
        private Company _company;
        private Good _good;
        private Stock _stock;

        public int ID { get => _id; set => _id = value; }
        public System.Nullable<int> StockID { get => _stockId; set => _stockId = value; }
        public System.Nullable<int> GoodID { get => _goodId; set => _goodId = value; }
        public System.Nullable<System.DateTime> DateIn { get => _dateIn; set => _dateIn = value; }
        public System.Nullable<int> UOMID { get => _uOMId; set => _uOMId = value; }
        public System.Nullable<double> InputQuantity { get => _inputQuantity; set => _inputQuantity = value; }
        public System.Nullable<double> RemainQuantity { get => _remainQuantity; set => _remainQuantity = value; }
        public System.Nullable<double> OutputQuantity { get => _outputQuantity; set => _outputQuantity = value; }
        public System.Nullable<double> InputPrice { get => _inputPrice; set => _inputPrice = value; }
        public System.Nullable<int> CompanyID { get => _companyId; set => _companyId = value; }

        /// <summary>
        /// These are virtual so Entity Framework can override them in lazy-loading proxies when
        /// proxy creation is enabled.
        /// </summary>
        public virtual Company Company { get => _company; set => _company = value; }
        public virtual Good Good { get => _good; set => _good = value; }
        public virtual Stock Stock { get => _stock; set => _stock = value; }
    }
}
