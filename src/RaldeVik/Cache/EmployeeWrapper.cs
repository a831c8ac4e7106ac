/*
 * Holds one Employee object in a public field so it can be cached.
 */
using RaldeVik.Objects;

namespace RaldeVik.Cache
{
    internal class EmployeeWrapper
    {
        public RaldeVik.Objects.Employee employee;
        public EmployeeWrapper(RaldeVik.Objects.Employee employee)
        {
            this.employee = employee;
        }
    }
}
