/*
 * Holds one row of the jobcard table as a plain property bag that MYSQL_connect fills on reads and
 * writes on save. Save gives a new card its id. The money and metre columns are summed and read
 * back by the report queries.
 */
namespace RaldeVik.Objects
{
    /// <summary>
    /// A job card (order): the table jobcard. Dates are 'yyyy-MM-dd' strings.
    /// </summary>
    public class Jobcard
    {
        public int id { get; set; }
        public long created { get; set; }
        public long modified { get; set; }
        /// <summary>
        /// Rows are marked deleted by text, "no" or "yes", not removed, and the cache and reads
        /// keep only "no" rows, so a new card must start as "no" to be seen.
        /// </summary>
        public string deleted { get; set; } = "no";
        public string title { get; set; }
        public string first_names { get; set; }
        public string surname { get; set; }
        public string town { get; set; }
        public string allocated_to { get; set; }
        public string contract_date { get; set; }
        public string completion_date { get; set; }
        public string payment_due { get; set; }
        public double contract_price { get; set; }
        public double sale_price { get; set; }
        public double total_funds { get; set; }
        public double amount_outstanding { get; set; }
        public double profit { get; set; }
        public double total_com { get; set; }
        public double override_amount { get; set; }
        public double extra_cartage { get; set; }
        public double extra_brick_added { get; set; }
        /// <summary>
        /// getSumOfMetres adds this column when called with 1, so two cards of 1.5 and 2 give 3.5.
        /// </summary>
        public double salvage_metres { get; set; }
        public double actual_metres { get; set; }
    }
}
