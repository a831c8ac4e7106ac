using System.Collections;
using RaldeVik.MYSQL;
using RaldeVik.Objects;

namespace RaldeVik.Cache
{
    /// <summary>
    /// The cache's tables for one employee: every job, the live leads, employees and labour
    /// rates, and, once dispatchOrders has run, the employee's own orders.
    /// </summary>
    class RaldeVikWrapper
    {
        public Employee employee;
        public Hashtable Jobs = new Hashtable();
        public Hashtable Leads = new Hashtable();
        public Hashtable Employees = new Hashtable();
        public Hashtable LabourRates = new Hashtable();
        public Hashtable Orders = new Hashtable();

        public RaldeVikWrapper(Employee employee)
        {
            this.employee = employee;
            MYSQL_connect connect = RaldeVikCache.getCache().connect;
            // Deleted jobs are kept too: OrderWrapper.setJobs drops them per order.
            foreach (Jobs job in connect.retrieveAll(new Jobs(), ""))
            {
                Jobs[job.id] = new JobsWrapper(job);
            }
            foreach (Leads leads in connect.retrieveAll(new Leads(), ""))
            {
                if (leads.deleted == "no")
                {
                    Leads[leads.id] = new LeadsWrapper(leads);
                }
            }
            foreach (Employee emp in connect.retrieveAll(new Employee(), ""))
            {
                if (emp.deleted == "no")
                {
                    Employees[emp.id] = new EmployeeWrapper(emp);
                }
            }
            foreach (Labour_Rate labourRate in connect.retrieveAll(new Labour_Rate(), ""))
            {
                if (labourRate.deleted == "no")
                {
                    LabourRates[labourRate.id] = new LabourRateWrapper(labourRate);
                }
            }
        }

        /// <summary>
        /// Wraps each live order allocated to the employee, with its jobs taken from Jobs.
        /// </summary>
        public void dispatchOrders()
        {
            foreach (Jobcard jobcard in RaldeVikCache.getCache().connect.retrieveAll(new Jobcard(), ""))
            {
                if (jobcard.deleted == "no" && jobcard.allocated_to == employee.name)
                {
                    Orders[jobcard.id] = new OrderWrapper(jobcard, null);
                }
            }
        }
    }
}
