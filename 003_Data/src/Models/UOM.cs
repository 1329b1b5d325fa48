/*
 * Plain data entity whose private backing fields sit behind simple get/set properties, plus two
 * collections linking it to Good and PurchaseDetail entities. The constructor fills both
 * collections with empty lists, so items can be added straight away without a null check. No
 * property validates or transforms its value, and both collection properties are virtual, so a
 * derived type may override them.
 */
namespace Data.Models
{
    public class UOM
    {
        private int _id;
        private string _code;
        private string _name;
        /// <summary>
        /// These nullable value fields stay null until set, which keeps "no value" distinct from
        /// zero or false.
        /// </summary>
        private System.Nullable<int> _quantity;
        private string _description;
        private System.Nullable<double> _roundPrecision;
        private System.Nullable<bool> _active;
        private System.Nullable<int> _type;
        private System.Nullable<double> _ratio;
        private System.Collections.Generic.ICollection<Good> _goods;
        private System.Collections.Generic.ICollection<PurchaseDetail> _purchaseDetails;

        /// <summary>
        /// Assigning null through a collection setter undoes this, and later Add calls on it would
        /// then throw.
        /// </summary>
        public UOM()
        {
            this.Goods = new System.Collections.Generic.List<Good>();
            this.PurchaseDetails = new System.Collections.Generic.List<PurchaseDetail>();
        }
    
        public int ID { get => _id; set => _id = value; }
        public string Code { get => _code; set => _code = value; }
        public string Name { get => _name; set => _name = value; }
        public System.Nullable<int> Quantity { get => _quantity; set => _quantity = value; }
        public string Description { get => _description; set => _description = value; }
        public System.Nullable<double> RoundPrecision { get => _roundPrecision; set => _roundPrecision = value; }
        public System.Nullable<bool> Active { get => _active; set => _active = value; }
        public System.Nullable<int> Type { get => _type; set => _type = value; }
        public System.Nullable<double> Ratio { get => _ratio; set => _ratio = value; }

        public virtual System.Collections.Generic.ICollection<Good> Goods { get => _goods; set => _goods = value; }
        public virtual System.Collections.Generic.ICollection<PurchaseDetail> PurchaseDetails { get => _purchaseDetails; set => _purchaseDetails = value; }
    }
}
