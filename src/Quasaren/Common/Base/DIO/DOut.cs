using Quasaren.Common.Interfaces.Devices;

using System;

namespace Quasaren.Common.Base.DIO
{
    /// <summary>
    /// Выход дискретного ввода/вывода
    /// </summary>
    [Serializable]
    public class DOut : DIO
    {
        #region Constructors
        /// <summary>
        /// Конструктор
        /// </summary>
        public DOut()
        {
            // Выставка тип ввода/вывода
            IOType = DIOType.Output;
        }

        public DOut(IVssDeviceIP dev, int id)
            : this()
        {
            Dev = dev;
            this.id = id;
        }
        #endregion
    }
}
