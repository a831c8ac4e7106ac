namespace RaldeVik.Objects
{
    /// <summary>
    /// A stored file's record: the table efile, in the files database.
    /// </summary>
    public class Efile
    {
        public int id { get; set; }
        public long created { get; set; }
        public long modified { get; set; }
        public string deleted { get; set; } = "no";
        public string type { get; set; }
        public string extension { get; set; }
        public string file_name { get; set; }
        public string date { get; set; }
    }
}
