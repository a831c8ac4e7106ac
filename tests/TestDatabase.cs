using System;
using System.Windows.Forms;
using RaldeVik.Cache;
using RaldeVik.MYSQL;

namespace Tests
{
    /// <summary>
    /// Points the program's SERVER setting at this machine's database and hands out the
    /// program's own MYSQL_connect; names are unique so that runs share the database safely.
    /// </summary>
    static class TestDatabase
    {
        public static MYSQL_connect connect()
        {
            Application.UserAppDataRegistry.SetValue("SERVER", "127.0.0.1");
            return RaldeVikCache.getCache().connect;
        }

        public static string unique()
        {
            return Guid.NewGuid().ToString("N");
        }
    }
}
