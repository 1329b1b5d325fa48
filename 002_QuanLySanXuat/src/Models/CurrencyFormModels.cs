/*
 * Holds a currency screen's fields, mapped onto CreateOrUpdateCurrencyCommand by Bootstrapper.
 */
namespace QuanLySanXuat.Models
{
    public class CurrencyFormModels
    {
        public int ID { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public string Descripttion { get; set; }
        /// <summary>
        /// The exchange rates and IsDefault are non-nullable here, while Currency stores them as
        /// nullable.
        /// </summary>
        public double ForeignExchange { get; set; }
        public double HomeExchange { get; set; }
        public bool IsDefault { get; set; }
        public int Status { get; set; }
        public string Symbol { get; set; }
    }
}
