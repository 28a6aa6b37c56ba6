/*
 * Holds a pair of integer bounds, Min and Max; Update copies both from another range into this
 * instance, so holders keep the same object while its values change.
 */
namespace Quasaren.VssCommon.Base.Configurations
{
    using System;

    [Serializable]
    public class IntRange
    {
        private int _min;
        public int Min
        {
            get
            {
                return _min;
            }
            set
            {
                _min = value;
            }
        }

        private int _max;
        public int Max
        {
            get
            {
                return _max;
            }
            set
            {
                _max = value;
            }
        }

        public void Update(IntRange updateObject)
        {
            this.Min = updateObject.Min;
            this.Max = updateObject.Max;
        }
    }
}
