/*
 * Plain data object for one currency row: code, name, exchange rate as float and symbol.
 */
namespace Privora
{
    public class Currency
    {
        public string Codes
        {
            get; set;
        }

        public string Names
        {
            get; set;
        }

        public float Rate
        {
            get; set;
        }

        public string Symbols
        {
            get; set;
        }
    }
}
