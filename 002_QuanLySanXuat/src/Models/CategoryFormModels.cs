/*
 * Bootstrapper maps these fields onto CreateOrUpdateCategoryCommand, with empty strings becoming
 * null.
 */
namespace QuanLySanXuat.Models
{
    public class CategoryFormModels
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string Remark { get; set; }
    }
}
