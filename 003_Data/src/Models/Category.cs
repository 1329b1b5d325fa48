/*
 * Stores a category with a name, description and remark, and the goods that reference it.
 */
namespace Data.Models
{
    public class Category
    {
        private int _id;
        private string _name;
        private string _description;
        private string _remark;
        private System.Collections.Generic.ICollection<Good> _goods;

        public Category()
        {
            // Goods starts as an empty list, so goods can be added to a new category without a
            // null check.
            this.Goods = new System.Collections.Generic.List<Good>();
        }
    
        public int ID { get => _id; set => _id = value; }
        public string Name { get => _name; set => _name = value; }
        public string Description { get => _description; set => _description = value; }
        public string Remark { get => _remark; set => _remark = value; }

        public virtual System.Collections.Generic.ICollection<Good> Goods { get => _goods; set => _goods = value; }
    }
}
