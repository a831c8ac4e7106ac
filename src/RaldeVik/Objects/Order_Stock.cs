namespace RaldeVik.Objects
{
    /// <summary>
    /// A stock order: the table order_stock.
    /// </summary>
    public class Order_Stock
    {
        public int id { get; set; }
        public long created { get; set; }
        public long modified { get; set; }
        public string deleted { get; set; } = "no";
        public string stockName { get; set; }
    }
}
