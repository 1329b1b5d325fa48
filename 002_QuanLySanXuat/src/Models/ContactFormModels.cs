/*
 * Holds a contact screen's fields; Bootstrapper maps them onto CreateOrUpdateContactCommand,
 * turning empty strings into null.
 */
namespace QuanLySanXuat.Models
{
    public class ContactFormModels
    {
        public int ID { get; set; }
        public string Code { get; set; }
        public string ContactName { get; set; }
        public string Description { get; set; }
        public string Email { get; set; }
        public string Fax_Num { get; set; }
        public string PostAddress { get; set; }
        public string PostAttention { get; set; }
        public string PostCity { get; set; }
        public string PostCountry { get; set; }
        public string Tel_Num { get; set; }
        /// <summary>
        /// Type is a plain int here, whereas the Contact entity stores its Type as a nullable int.
        /// </summary>
        public int Type { get; set; }
        public string Website { get; set; }
    }
}
