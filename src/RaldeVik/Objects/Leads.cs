namespace RaldeVik.Objects
{
    /// <summary>
    /// A lead: the table leads.
    /// </summary>
    public class Leads
    {
        public int id { get; set; }
        public long created { get; set; }
        public long modified { get; set; }
        public string deleted { get; set; } = "no";
    }
}
