/*
 * Holds one named, indexed voltage reading with a center value and a fractional tolerance, and
 * reports whether the reading lies inside that band. State is recomputed from the current fields
 * on every read.
 */
using System;

namespace Alririo.Empowering.eSettings.Model.Interfaces
{
    public class VoltageData
    {
        private string name = "unknown";
        private int index = 0;
        private double reading = 0;
        private double centerValue = 0;
        /// <summary>
        /// Valid is only stored; State does not consult it.
        /// </summary>
        private bool valid = false;
        private double rangePercent = 0;
        private bool state = false;

        public string Name { get => name; set => name = value; }
        public int Index { get => index; set => index = value; }
        public double Reading { get => reading; set => reading = value; }
        public bool Valid { get => valid; set => valid = value; }
        public bool State
        {
            get
            {
                // Band bounds are inclusive: with CenterValue 12 and RangePercent 0.1 the band is
                // 10.8 to 13.2, so a reading of 13.2 gives true and 13.5 gives false.
                if (reading < centerValue * (1 - rangePercent) || reading > centerValue * (1 + rangePercent))
                    state = false;
                else
                    state = true;
                return state;
            }
        }
        public double CenterValue { get => centerValue; set => centerValue = value; }
        public double RangePercent
        {
            get => rangePercent;
            set
            {
                // The fraction must be 0 through 1 inclusive; any other value throws and the
                // previous value stays.
                if (value >= 0 && value <= 1)
                    rangePercent = value;
                else
                    throw new SystemException("Value must be between 0~1");
            }
        }
    }
}
