/*
 * Holds one row of the stock table: a numeric stock code, descriptive text and several price
 * columns, read back with retrieveAllStock and saved with save.
 */
namespace RaldeVik.Objects
{
    /// <summary>
    /// A stock item: the table stock.
    /// </summary>
    public class Stock
    {
        public int id { get; set; }
        public long created { get; set; }
        public long modified { get; set; }
        public string deleted { get; set; } = "no";
        public int stock_code { get; set; }
        public string type { get; set; }
        public string colour { get; set; }
        public string size { get; set; }
        public string name { get; set; }
        /// <summary>
        /// The four tiered prices and the specials are separate columns, and the read fills each
        /// one on its own.
        /// </summary>
        public double price_at_0 { get; set; }
        public double price_at_5 { get; set; }
        public double price_at_10 { get; set; }
        public double price_at_15 { get; set; }
        public double comm_price { get; set; }
        public double special { get; set; }
        public double brick_only_special { get; set; }
        /// <summary>
        /// Kept as text and read back unchanged, not parsed into a date.
        /// </summary>
        public string special_expires { get; set; }
    }
}
