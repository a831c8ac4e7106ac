/*
 * Checks that RunUpdates runs a list of SQL statements in order on the database that CheckTrue
 * reads, and that testConnection reports success.
 */
using System.Collections;
using RaldeVik.MYSQL;
using RaldeVik.Objects;
using Xunit;

namespace Tests
{
    public class UpdatesAndConnectionTests
    {
        private readonly MYSQL_connect connect = TestDatabase.connect();

        [Fact]
        public void RunUpdatesRunsEachLineOnTheMainDatabase()
        {
            string first = TestDatabase.unique();
            string second = TestDatabase.unique();

            // The UPDATE renames the row the INSERT just made, so the test passes only if the
            // lines run in list order.
            connect.RunUpdates(new ArrayList { "INSERT INTO suppliers (supplier_name) VALUES ('" + first + "')", "UPDATE suppliers SET supplier_name = '" + second + "' WHERE supplier_name = '" + first + "'" });

            Assert.False(connect.CheckTrue(new Suppliers(), "WHERE supplier_name = '" + first + "'"));
            Assert.True(connect.CheckTrue(new Suppliers(), "WHERE supplier_name = '" + second + "'"));
        }

        [Fact]
        public void testConnectionReachesTheDatabase()
        {
            Assert.True(connect.testConnection());
        }
    }
}
