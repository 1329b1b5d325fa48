/*
 * Holds a product type screen's fields, which Bootstrapper maps onto
 * CreateOrUpdateProductTypeCommand.
 */
namespace QuanLySanXuat.Models
{
    public class ProductTypeFormModels
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string Remark { get; set; }
        public int Status { get; set; }
    }
}
