/*
 * Builds a cached view of one Jobcard: the constructor collects the order's non-deleted jobs, then
 * queries stock_as_is rows for those job ids through the cache's connection and indexes them by
 * job_id. Jobs must be filled first, since the query's id list comes from them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using RaldeVik.Objects;

namespace RaldeVik.Cache
{
    [Serializable]
    class OrderWrapper
    {
        public static Brush[] RES_COM_BRUSH = new Brush[] { null, Brushes.LightBlue, Brushes.Beige };
        public static Brush[] STOCK_ORDER_BRUSH = new Brush[] { null, Brushes.LimeGreen, Brushes.Tomato, Brushes.Purple };
        public static Brush[] SEAL_BRUSH = new Brush[] { null, Brushes.Purple, Brushes.LimeGreen };
        public Jobcard order;
        /// <summary>
        /// Keyed by job id, holding JobsWrapper entries whose order matches this order.
        /// </summary>
        public Hashtable Jobs = new Hashtable();
        public Hashtable RepairJobcards = new Hashtable();
        /// <summary>
        /// Keyed by job_id, holding at most one stock_as_is row per job.
        /// </summary>
        public Hashtable stock = new Hashtable();
        public OrderWrapper(Jobcard order, Hashtable jobsTable)
        {
            this.order = order;
            setJobs(jobsTable);

            // Each id is followed by a comma and "-1" closes the list, so jobs 5 and 9 give
            // "5,9,-1" and no jobs give "-1", keeping the IN clause valid.
            String jobsIds = "";
            foreach (JobsWrapper job in Jobs.Values)
            {
                jobsIds += job.job.id + ",";
            }
            jobsIds += "-1";
            ArrayList stockArrayList = RaldeVikCache.getCache().connect.retrieveAll(new stock_as_is(), "WHERE job_id in ( " + jobsIds + ")");

            if (stockArrayList.Count > 0)
            {
                foreach (stock_as_is st in stockArrayList)
                {
                    // Hashtable.Add throws on a repeated key; the empty catch drops later rows, so
                    // the first row for each job_id is kept.
                    try
                    {
                        stock.Add(st.job_id, st);
                    }
                    catch
                    {
                    }
                }
            }

        }

        private void setJobs(Hashtable jobsTable)
        {
            // With no table given, jobs come from the global cache's job list; otherwise the
            // supplied table is filtered the same way.
            if (jobsTable == null)
            {
                foreach (JobsWrapper jobWrapper in RaldeVikCache.getCache().RaldeVikWrapper.Jobs.Values)
                {
                    if (jobWrapper.job.order == this.order.id)
                    {
                        // Only the exact string "no" counts as live; any other value, null
                        // included, takes the remove branch, which does nothing if the id is
                        // absent.
                        if (jobWrapper.job.deleted == "no")
                        {
                            this.Jobs.Add(jobWrapper.job.id, jobWrapper);
                        }
                        else
                        {
                            this.Jobs.Remove(jobWrapper.job.id);
                        }
                    }
                }
            }
            else
            {
                foreach (JobsWrapper jobWrapper in jobsTable.Values)
                {
                    if (jobWrapper.job.order == this.order.id)
                    {
                        if (jobWrapper.job.deleted == "no")
                        {
                            this.Jobs.Add(jobWrapper.job.id, jobWrapper);
                        }
                        else
                        {
                            this.Jobs.Remove(jobWrapper.job.id);
                        }
                    }
                }
            }
        }
    }
}
