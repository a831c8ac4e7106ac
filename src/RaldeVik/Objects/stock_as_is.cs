namespace RaldeVik.Objects
{
    /// <summary>
    /// A stock row of a job: the table stock_as_is.
    /// </summary>
    public class stock_as_is
    {
        public int id { get; set; }
        public long created { get; set; }
        public long modified { get; set; }
        public string deleted { get; set; } = "no";
        public int job_id { get; set; }
    }
}
