/*
 * Checks that each narrow read on MYSQL_connect fills the columns its callers use. Each test saves
 * a row carrying a unique marker and reads it back through the narrow query with a WHERE filter on
 * that marker. It then compares chosen properties. Each test makes its own rows, so none needs an
 * empty database or another test's data.
 */
using System.Linq;
using RaldeVik.MYSQL;
using RaldeVik.Objects;
using Xunit;

namespace Tests
{
    public class ColumnReadTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so each test gets its own connection from
        /// TestDatabase.
        /// </summary>
        private readonly MYSQL_connect connect = TestDatabase.connect();

        [Fact]
        public void jobsCartageAndLabour()
        {
            // A blank jobcard is saved only to get a real id for the jobs' order column.
            int order = ((Jobcard)connect.save(new Jobcard())).id;
            connect.save(new Jobs { order = order, rands_cartage = 120.5, rands_labour = 300 });
            // order is quoted with backticks because ORDER is a reserved word in MySQL.
            string where = "WHERE `order` = " + order;

            Assert.Equal(120.5, connect.retrieveAllJobsJustCartage(new Jobs(), where).Cast<Jobs>().Single().rands_cartage);
            // The gross-profit read is checked on rands_labour alone, and the cartage read only on
            // rands_cartage.
            Assert.Equal(300, connect.retrieveAllJobsGrossProfit(new Jobs(), where).Cast<Jobs>().Single().rands_labour);
        }

        [Fact]
        public void jobcardFundsAndGrossProfit()
        {
            string surname = TestDatabase.unique();
            Jobcard saved = (Jobcard)connect.save(new Jobcard { surname = surname, allocated_to = "Ann", total_funds = 900, profit = 250, contract_price = 5000 });
            string where = "WHERE surname = '" + surname + "'";

            Assert.Equal(900, connect.retrieveAllFunds(where).Cast<Jobcard>().Single().total_funds);
            Jobcard row = connect.retrieveAllGrossProfit(new Jobcard(), where).Cast<Jobcard>().Single();
            // The expected doubles are written as 250.0 and 5000.0 because boxed int 250 does not
            // equal boxed double 250, and object arrays compare item by item with Equals.
            Assert.Equal(new object[] { saved.id, 250.0, "Ann", 5000.0 }, new object[] { row.id, row.profit, row.allocated_to, row.contract_price });
        }

        [Fact]
        public void efileIsSavedToAndReadFromTheFilesDatabase()
        {
            string fileName = TestDatabase.unique();
            // The returned Efile carries the id that save assigned, so it can be matched to the
            // row read back by file name.
            Efile saved = (Efile)connect.save(new Efile { type = "quote", extension = ".pdf", file_name = fileName, date = "2026-05-01" });

            Efile row = connect.retrieveEfile(new Efile(), "WHERE file_name = '" + fileName + "'").Cast<Efile>().Single();
            Assert.Equal(new object[] { saved.id, "quote", ".pdf", "2026-05-01" }, new object[] { row.id, row.type, row.extension, row.date });
        }

        [Fact]
        public void orderStockNames()
        {
            string stockName = TestDatabase.unique();
            connect.save(new Order_Stock { stockName = stockName });

            Assert.Equal(stockName, connect.retrieveOutstandingStockOrders(new Order_Stock(), "WHERE stockName = '" + stockName + "'").Cast<Order_Stock>().Single().stockName);
        }

        [Fact]
        public void suppliersIdsAndNames()
        {
            string name = TestDatabase.unique();
            Suppliers saved = (Suppliers)connect.save(new Suppliers { supplier_name = name });

            Suppliers row = connect.retrieveAllSuppliers(new Suppliers(), "WHERE supplier_name = '" + name + "'").Cast<Suppliers>().Single();
            // Only the id is compared: the read must return the id that save gave the new
            // supplier.
            Assert.Equal(saved.id, row.id);
        }

        [Fact]
        public void stockCodesTypesAndPrices()
        {
            string name = TestDatabase.unique();
            connect.save(new Stock { stock_code = 77, type = "paver", name = name, price_at_10 = 41.25, special_expires = "2026-12-31" });

            Stock row = connect.retrieveAllStock(new Stock(), "WHERE name = '" + name + "'").Cast<Stock>().Single();
            Assert.Equal(new object[] { 77, "paver", 41.25, "2026-12-31" }, new object[] { row.stock_code, row.type, row.price_at_10, row.special_expires });
        }
    }
}
