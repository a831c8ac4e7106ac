namespace RaldeVik.Objects
{
    /// <summary>
    /// A labour rate: the table labour_rate.
    /// </summary>
    public class Labour_Rate
    {
        public int id { get; set; }
        public long created { get; set; }
        public long modified { get; set; }
        public string deleted { get; set; } = "no";
    }
}
