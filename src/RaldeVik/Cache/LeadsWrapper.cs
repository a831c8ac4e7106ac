/*
 * Serializable holder for one Leads record, plus shared tables of drawing brushes indexed by small
 * integer codes.
 */
using RaldeVik.Objects;
using System;
using System.Drawing;

namespace RaldeVik.Cache
{
    [Serializable]
    class LeadsWrapper
    {
        /// <summary>
        /// Slot 0 is null, meaning no brush, so valid indexes run from 0 to 6.
        /// </summary>
        public static Brush[] STATUS_BRUSH = new Brush[] { null, Brushes.LimeGreen, Brushes.Tomato, Brushes.Yellow, Brushes.Purple, Brushes.Blue, Brushes.SlateBlue};
        public static Brush[] VO_BRUSH = new Brush[] { null, Brushes.Orange };
        public RaldeVik.Objects.Leads leads;
        public LeadsWrapper(RaldeVik.Objects.Leads leads)
        {
            this.leads = leads;
        }
    }
}
