using System;

namespace Quasaren.Common.Base.DIO
{
    /// <summary>
    /// Вход дискретного ввода/вывода
    /// </summary>
    [Serializable]
    public class DIn : DIO
    {
        #region Constructors
        /// <summary>
        /// Конструктор
        /// </summary>
        public DIn()
        {
            // Выставка тип ввода/вывода
            IOType = DIOType.Input;
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="dev">Опорное устройство ВСН</param>
        /// <param name="id">ID</param>
        public DIn(Quasaren.Common.Interfaces.Devices.IVssDeviceIP dev, int id): this()
        {
            // Dev is assigned through its property, so OnDeviceChanged is raised.
            this.Dev = dev;
            this.id = id;
        }
        #endregion
    }
}
