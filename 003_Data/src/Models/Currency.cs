/*
 * Stores a currency: code, name, symbol, description, two exchange-rate figures, a status code and
 * a default flag, all nullable except ID. It has no navigation properties.
 */
namespace Data.Models
{
    public class Currency
    {
        private int _id;
        private string _code;
        private string _name;
        private System.Nullable<double> _foreignExchange;
        private System.Nullable<double> _homeExchange;
        private System.Nullable<int> _status;
        private string _descripttion;
        private string _symbol;
        private System.Nullable<bool> _isDefault;

        public int ID { get => _id; set => _id = value; }
        public string Code { get => _code; set => _code = value; }
        public string Name { get => _name; set => _name = value; }
        /// <summary>
        /// ForeignExchange and HomeExchange are nullable here but are plain doubles on
        /// CurrencyFormModels.
        /// </summary>
        public System.Nullable<double> ForeignExchange { get => _foreignExchange; set => _foreignExchange = value; }
        public System.Nullable<double> HomeExchange { get => _homeExchange; set => _homeExchange = value; }
        public System.Nullable<int> Status { get => _status; set => _status = value; }
        public string Descripttion { get => _descripttion; set => _descripttion = value; }
        public string Symbol { get => _symbol; set => _symbol = value; }
        public System.Nullable<bool> IsDefault { get => _isDefault; set => _isDefault = value; }
    }
}
