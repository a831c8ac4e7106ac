namespace RaldeVik.Objects
{
    /// <summary>
    /// A job of a job card: the table jobs; order is the jobcard's id, stock a stock code.
    /// </summary>
    public class Jobs
    {
        public int id { get; set; }
        public long created { get; set; }
        public long modified { get; set; }
        public string deleted { get; set; } = "no";
        public int order { get; set; }
        public int stock { get; set; }
        public double total_price { get; set; }
        public double rands_labour { get; set; }
        public double rands_cartage { get; set; }
    }
}
