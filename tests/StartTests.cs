/*
 * Saves a new employee with two jobcards, a card for someone else, two jobs on the first card (one
 * deleted), a job on the other card and one stock row. It then checks that initialize keeps only
 * this employee's orders, keyed by jobcard id, with their live jobs and stock keyed by job id.
 */
using System.Collections;
using System.Linq;
using RaldeVik.Cache;
using RaldeVik.MYSQL;
using RaldeVik.Objects;
using Xunit;

namespace Tests
{
    public class StartTests
    {
        [Fact]
        public void initializeDispatchesTheEmployeesOrdersWithTheirJobsAndStock()
        {
            MYSQL_connect connect = TestDatabase.connect();
            string name = TestDatabase.unique();
            Employee employee = (Employee)connect.save(new Employee { name = name });
            Jobcard first = (Jobcard)connect.save(new Jobcard { allocated_to = name });
            Jobcard second = (Jobcard)connect.save(new Jobcard { allocated_to = name });
            Jobcard other = (Jobcard)connect.save(new Jobcard { allocated_to = TestDatabase.unique() });
            Jobs kept = (Jobs)connect.save(new Jobs { order = first.id });
            // This deleted job is on the employee's own order, so it must be left out.
            connect.save(new Jobs { order = first.id, deleted = "yes" });
            // A job on another rep's card, which must not reach this employee's cache.
            connect.save(new Jobs { order = other.id });
            connect.save(new stock_as_is { job_id = kept.id });

            // getCache is called twice, so the second call must return the same cache that
            // initialize filled.
            RaldeVikCache.getCache().initialize(employee);

            Hashtable orders = RaldeVikCache.getCache().RaldeVikWrapper.Orders;
            Assert.Equal(new[] { first.id, second.id }, orders.Keys.Cast<int>().OrderBy(id => id));
            OrderWrapper firstOrder = (OrderWrapper)orders[first.id];
            Assert.Equal(new[] { kept.id }, firstOrder.Jobs.Keys.Cast<int>());
            Assert.Equal(new[] { kept.id }, firstOrder.stock.Keys.Cast<int>());
            // An order with no jobs is still cached, with an empty Jobs table.
            Assert.Empty(((OrderWrapper)orders[second.id]).Jobs);
        }
    }
}
