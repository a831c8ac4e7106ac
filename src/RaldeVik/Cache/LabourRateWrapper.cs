/*
 * Holds one Labour_Rate record in a public field set by the constructor.
 */
namespace RaldeVik.Cache
{
    class LabourRateWrapper
    {
        public RaldeVik.Objects.Labour_Rate labourRate;
        public LabourRateWrapper(RaldeVik.Objects.Labour_Rate labourRate)
        {
            this.labourRate = labourRate;
        }
    }
}
