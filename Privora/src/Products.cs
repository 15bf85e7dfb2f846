/*
 * Property bag whose twelve string fields hold product and vendor details.
 */
namespace Privora
{
	public class Products
	{
		public string Codes { get; set; }
		public string Names { get; set; }
		public string Ver{ get; set; }
		public string Category { get; set; }
		public string Company { get; set; }
		public string Address { get; set; }
		public string City { get; set; }
		public string Country { get; set; }
		public string Telephone { get; set; }
		public string Email { get; set; }
		public string Website { get; set; }
		public string Notes { get; set; }
	}
}
