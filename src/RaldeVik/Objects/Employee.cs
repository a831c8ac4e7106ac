namespace RaldeVik.Objects
{
    /// <summary>
    /// An employee: the table employee; name is what jobcard.allocated_to holds.
    /// </summary>
    public class Employee
    {
        public int id { get; set; }
        public long created { get; set; }
        public long modified { get; set; }
        public string deleted { get; set; } = "no";
        public string name { get; set; }
    }
}
