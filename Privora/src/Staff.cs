namespace Privora
{
    /// <summary>
    /// One staff row as the users list shows it.
    /// </summary>
    public class Staff
    {
        public int Staffid { get; set; }
        public string Names { get; set; }
        public string Slevel { get; set; }
    }
}
