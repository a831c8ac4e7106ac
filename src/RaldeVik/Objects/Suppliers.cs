namespace RaldeVik.Objects
{
    /// <summary>
    /// A supplier: the table suppliers.
    /// </summary>
    public class Suppliers
    {
        public int id { get; set; }
        public long created { get; set; }
        public long modified { get; set; }
        public string deleted { get; set; } = "no";
        public string supplier_name { get; set; }
    }
}
