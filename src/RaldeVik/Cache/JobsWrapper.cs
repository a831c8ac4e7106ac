/*
 * Serializable holder for one Jobs record, kept in the public job field.
 */
using System;
using RaldeVik.Objects;

namespace RaldeVik.Cache
{
    [Serializable]
    class JobsWrapper
    {
        public RaldeVik.Objects.Jobs job;
        public JobsWrapper(RaldeVik.Objects.Jobs job)
        {
            this.job = job;
        }
    }
}
