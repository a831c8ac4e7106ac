using System;
using RaldeVik.Objects;
using RaldeVik.MYSQL;

namespace RaldeVik.Cache
{
    class RaldeVikCache
    {
        private static RaldeVikCache cache;
        /// <summary>
        /// Lazily creates one shared instance; later calls return that same object.
        /// </summary>
        public static RaldeVikCache getCache()
        {
            if (cache == null)
                cache = new RaldeVikCache();
            return cache;
        }

        public Employee employee;

        public RaldeVikWrapper RaldeVikWrapper;

        public MYSQL_connect connect = new MYSQL_connect();

        public string ver = "Version 1.1.40";

        /// <summary>
        /// Private, so instances come only through getCache.
        /// </summary>
        private RaldeVikCache()
        {
        }

        public void initialize(Employee emp)
        {
            // employee is set only after dispatchOrders returns, so during dispatch it still holds
            // the previous value, null on the first call.
            RaldeVikWrapper = new RaldeVikWrapper(emp);
            RaldeVikWrapper.dispatchOrders();
            employee = emp;
        }
    }
}
