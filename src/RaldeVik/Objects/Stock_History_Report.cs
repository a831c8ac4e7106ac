namespace RaldeVik.Objects
{
    /// <summary>
    /// One row of the stock history report that returnStockHistory fills; no table.
    /// </summary>
    public class Stock_History_Report
    {
        public string client { get; set; }
        public string sales_rep { get; set; }
        public int id { get; set; }
        public double price { get; set; }
        public double contract { get; set; }
        public double outstanding { get; set; }
    }
}
