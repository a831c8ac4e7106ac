/*
 * Console start that checks the database can be reached and finds the live employee named by the
 * first argument. It then fills the shared cache for that employee and prints one line per cached
 * order, sorted by jobcard id, with its job and stock counts.
 */
using System;
using System.Linq;
using RaldeVik.Cache;
using RaldeVik.Objects;

namespace RaldeVik
{
    /// <summary>
    /// The start: loads the cache for the employee named in args[0] and prints their orders.
    /// </summary>
    class Program
    {
        static void Main(string[] args)
        {
            RaldeVikCache cache = RaldeVikCache.getCache();
            if (!cache.connect.testConnection())
            {
                Console.WriteLine("Cannot reach the database");
                return;
            }
            // With no argument the name is empty, so only an employee with an empty name would
            // match.
            string name = args.Length > 0 ? args[0] : "";
            // The empty filter loads every employee, and the name and deleted checks are then made
            // in memory on the first match.
            Employee employee = cache.connect.retrieveAll(new Employee(), "").Cast<Employee>().FirstOrDefault(e => e.name == name && e.deleted == "no");
            if (employee == null)
            {
                Console.WriteLine("No employee is named '" + name + "'");
                return;
            }
            // initialize fills RaldeVikWrapper.Orders, so it must run before the loop reads it.
            cache.initialize(employee);
            foreach (OrderWrapper order in cache.RaldeVikWrapper.Orders.Values.Cast<OrderWrapper>().OrderBy(o => o.order.id))
            {
                Console.WriteLine(order.order.id + "  " + order.order.surname + ", " + order.order.first_names + "  jobs: " + order.Jobs.Count + "  stock: " + order.stock.Count);
            }
        }
    }
}
