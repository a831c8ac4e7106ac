/*
 * Saves five jobcards, each with one job for the same random stock code, varying the contract
 * date, town and deleted flag. Only the two live jobs dated within the range and in the area must
 * come back, Ann's before Zoe's.
 */
using System;
using System.Linq;
using RaldeVik.MYSQL;
using RaldeVik.Objects;
using Xunit;

namespace Tests
{
    public class StockHistoryTests
    {
        private readonly MYSQL_connect connect = TestDatabase.connect();
        /// <summary>
        /// A random code from one million upward keeps other stock rows out of the history.
        /// </summary>
        private readonly int stockCode = new Random().Next(1000000, int.MaxValue);
        private readonly string area = TestDatabase.unique();

        private Jobcard jobWithTheStock(string rep, string date, string town, string deleted)
        {
            // The town gets a "North " prefix, so the area must match only part of the town to be
            // found.
            Jobcard jobcard = (Jobcard)connect.save(new Jobcard { title = "Mr", first_names = "Sam", surname = rep + "client", allocated_to = rep, contract_date = date, town = "North " + town, contract_price = 8000, amount_outstanding = 2500 });
            connect.save(new Jobs { order = jobcard.id, stock = stockCode, total_price = 640.5, deleted = deleted });
            return jobcard;
        }

        [Fact]
        public void returnStockHistoryKeepsLiveJobsInTheDatesAndArea()
        {
            Jobcard zoe = jobWithTheStock("Zoe", "2026-03-01", area, "no");
            Jobcard ann = jobWithTheStock("Ann", "2026-06-30", area, "no");
            // Outside the date range.
            jobWithTheStock("Ben", "2025-12-01", area, "no");
            // Another area.
            jobWithTheStock("Cas", "2026-04-01", TestDatabase.unique(), "no");
            // A deleted job, left out even though its date and area match.
            jobWithTheStock("Dee", "2026-04-01", area, "yes");

            Stock_History_Report[] rows = connect.returnStockHistory(stockCode, "2026-01-01", "2026-12-31", area).Cast<Stock_History_Report>().ToArray();

            Assert.Equal(new[] { ann.id, zoe.id }, rows.Select(r => r.id));
            // The client is built as title, surname, comma, first names: Mr, Annclient and Sam
            // give "Mr Annclient, Sam".
            Assert.Equal(new object[] { "Mr Annclient, Sam", "Ann", 640.5, 8000.0, 2500.0 }, new object[] { rows[0].client, rows[0].sales_rep, rows[0].price, rows[0].contract, rows[0].outstanding });
        }
    }
}
