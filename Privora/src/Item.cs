namespace Privora.Models
{
    /// <summary>
    /// One stock row as the stock list and the out-of-stock report show it.
    /// </summary>
    public class Item
    {
        public int Stksid { get; set; }
        public string Codes { get; set; }
        public string Description { get; set; }
        public float Quantity { get; set; }
        public float Sprice { get; set; }
        public float Cost { get; set; }
    }
}
