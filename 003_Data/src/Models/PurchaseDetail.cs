/*
 * Stores one line of a purchase: the good, its unit of measure, quantity, price, discount, total
 * and a description. GoodID, UOMID and PurchaseID are non-nullable, so every line carries all
 * three links, while its figures may be null.
 */
namespace Data.Models
{
    public class PurchaseDetail
    {
        private int _id;
        private int _goodId;
        private int _uOMId;
        private int _purchaseId;
        private System.Nullable<double> _quantity;
        private System.Nullable<double> _price;
        private System.Nullable<double> _discount;
        private System.Nullable<double> _totalMoney;
        private string _description;
        private Good _good;
        private UOM _uOM;
        private Purchase _purchase;

        public int ID { get => _id; set => _id = value; }
        public int GoodID { get => _goodId; set => _goodId = value; }
        public int UOMID { get => _uOMId; set => _uOMId = value; }
        public int PurchaseID { get => _purchaseId; set => _purchaseId = value; }
        public System.Nullable<double> Quantity { get => _quantity; set => _quantity = value; }
        public System.Nullable<double> Price { get => _price; set => _price = value; }
        public System.Nullable<double> Discount { get => _discount; set => _discount = value; }
        /// <summary>
        /// TotalMoney is stored, not computed from Quantity, Price and Discount in this class.
        /// </summary>
        public System.Nullable<double> TotalMoney { get => _totalMoney; set => _totalMoney = value; }
        public string Description { get => _description; set => _description = value; }

        /// <summary>
        /// These virtual navigations pair with GoodID, UOMID and PurchaseID by name, letting Entity
        /// Framework load them lazily when enabled.
        /// </summary>
        public virtual Good Good { get => _good; set => _good = value; }
        public virtual UOM UOM { get => _uOM; set => _uOM = value; }
        public virtual Purchase Purchase { get => _purchase; set => _purchase = value; }
    }
}
