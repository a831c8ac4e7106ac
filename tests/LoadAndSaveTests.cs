/*
 * Exercises the general paths of MYSQL_connect. It checks that retrieveAll and CheckTrue follow a
 * WHERE filter and that save inserts a new bean and later updates the same one. It also checks
 * that concurrent saves on separate connections each get their own row, and that a bad query
 * surfaces as MySqlException.
 */
using System.Collections;
using System.Linq;
using System.Threading.Tasks;
using MySql.Data.MySqlClient;
using RaldeVik.MYSQL;
using RaldeVik.Objects;
using Xunit;

namespace Tests
{
    public class LoadAndSaveTests
    {
        private readonly MYSQL_connect connect = TestDatabase.connect();

        [Fact]
        public void retrieveAllAndCheckTrueFollowTheWhereClause()
        {
            string name = TestDatabase.unique();
            connect.save(new Suppliers { supplier_name = name });
            // A second supplier acts as a decoy that the filter must leave out.
            connect.save(new Suppliers { supplier_name = TestDatabase.unique() });

            ArrayList rows = connect.retrieveAll(new Suppliers(), "WHERE supplier_name = '" + name + "'");

            Assert.Equal(new[] { name }, rows.Cast<Suppliers>().Select(s => s.supplier_name));
            Assert.True(connect.CheckTrue(new Suppliers(), "WHERE supplier_name = '" + name + "'"));
            // A fresh unique name matches no row, so CheckTrue must be false.
            Assert.False(connect.CheckTrue(new Suppliers(), "WHERE supplier_name = '" + TestDatabase.unique() + "'"));
        }

        [Fact]
        public void saveInsertsANewBeanThenUpdatesItsRow()
        {
            Employee saved = (Employee)connect.save(new Employee { name = TestDatabase.unique() });
            Assert.True(saved.id > 0);
            // An insert fills id and created on the bean it returns.
            Assert.True(saved.created > 0);

            string renamed = TestDatabase.unique();
            saved.name = renamed;
            // Saving a bean that already has an id updates its row and returns that same instance,
            // not a new one.
            Assert.Same(saved, connect.save(saved));

            Employee row = connect.retrieveAll(new Employee(), "WHERE id = " + saved.id).Cast<Employee>().Single();
            Assert.Equal(renamed, row.name);
            // The update kept the default deleted value "no".
            Assert.Equal("no", row.deleted);
        }

        [Fact]
        public void twoUsersSavingAtOnceEachGetTheirOwnRowBack()
        {
            Parallel.For(0, 2, user =>
            {
                // Each parallel user has its own connection rather than the shared field, and 20
                // saves each check that the bean returned after insert holds that user's own name.
                MYSQL_connect own = new MYSQL_connect();
                for (int i = 0; i < 20; i++)
                {
                    string name = TestDatabase.unique();
                    Assert.Equal(name, ((Suppliers)own.save(new Suppliers { supplier_name = name })).supplier_name);
                }
            });
        }

        [Fact]
        public void failingQueriesThrow()
        {
            // An unknown column makes the server reject every query below, and each method must
            // let the MySqlException through.
            string badFilter = "WHERE no_such_column = 1";
            Assert.Throws<MySqlException>(() => connect.retrieveAll(new Jobcard(), badFilter));
            Assert.Throws<MySqlException>(() => connect.retrieveAllFunds(badFilter));
            Assert.Throws<MySqlException>(() => connect.retrieveEfile(new Efile(), badFilter));
            Assert.Throws<MySqlException>(() => connect.getCountOforders(new Jobcard(), badFilter));
            Assert.Throws<MySqlException>(() => connect.getSumOfMetres(new Jobcard(), badFilter, 1));
            Assert.Throws<MySqlException>(() => connect.getSUMGeneric(new Jobcard(), badFilter, 0, "total_funds"));
        }
    }
}
