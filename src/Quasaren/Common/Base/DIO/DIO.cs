using Seldelor.Utilities.Date;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;

using System;
using System.Xml.Serialization;

namespace Quasaren.Common.Base.DIO
{
    /// <summary>
    /// Класс входов или выходов дискретного ввода/вывода
    /// </summary>
    [Serializable]
    public class DIO : IConfigurationSave
    {
        #region Variables
        /// <summary>
        /// Состояние входа
        /// </summary>
        protected bool value;
        /// <summary>
        /// Сколько раз устанавливали состояние входа включения.
        /// </summary>
        protected int valueOnCount;

        /// <summary>
        /// Устройство обработчик
        /// </summary>
        [NonSerialized]
        protected IVssDevice dev;
        /// <summary>
        /// Когда последний раз был установке флаг включения
        /// </summary>
        [NonSerialized]
        protected DateTime lastOnStamp;
        /// <summary>
        /// Когда последний раз было установлено значение DIOвыключателя
        /// </summary>
        [NonSerialized]
        protected DateTime lastValueSetStamp;
        /// <summary>
        /// Тип ввода/вывода
        /// </summary>
        protected DIOType ioType { get; set; }
        protected string name;
        #endregion

        #region Properties

        /// <summary>
        /// Опорное устройство ВСН
        /// </summary>
        [XmlIgnore]
        public IVssDevice Dev
        {
            get
            {
                return dev;
            }
            set
            {
                if (dev != value)
                {
                    dev = value;
                    OnDeviceChanged(new EventArgs());
                }
            }
        }

        /// <summary>
        /// Таймаут ошибки DIO
        /// </summary>
        private int timeout;

        /// <summary>
        /// Hold time in milliseconds after switching on; zero or less turns the timeout off.
        /// </summary>
        [XmlIgnore]
        public int Timeout
        {
            get { return timeout; }
            set { timeout = value; }
        }



        /// <summary>
        /// ID входа
        /// </summary>
        public int Id
        {
            get { return id; }
            set { id = value; }
        }
        /// <summary>
        /// Тип входа
        /// </summary>
        public DIOType IOType
        {
            get { return ioType; }
            set { ioType = value; }
        }
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        #endregion

        #region Method
        /// <summary>
        /// Проверить время последнего входа в состояние включено и если он истек, сбросить состояние
        /// </summary>
        /// <returns> True if it was cleared. False - timeout is not reached or timeout is disabled.</returns>
        public bool ValueUpdate_Timeout()
        {
            // Only clears a value that is set; once the timeout has passed, the stored flag is
            // cleared and OnValueChanged is raised.
            if (Timeout > 0
                && value && //если DIO включен
                lastOnStamp.IsTimeout(Timeout))
            {//Если timeout сброса DI истек
                this.value = false;
                valueOnCount = 0;
                OnValueChanged(new EventArgs());
                lastValueSetStamp = DateTime.Now;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Состояние входа
        /// </summary>
        public virtual bool Value
        {
            get
            {
                // With a timeout, the reported state comes from the stored flag and from when the
                // point last switched on.
                if (Timeout > 0)
                {
                    return value && !lastOnStamp.IsTimeout(Timeout);
                }
                else
                    return value;
            }
            set
            {
                // Compares against the reported state, so repeating a set while it is on does not
                // refresh lastOnStamp; only the set time is updated.
                if (Value != value)
                {
                    this.value = value;
                    if (value)
                    {//Установлен  включение
                        lastOnStamp = DateTime.Now;
                        valueOnCount = 1;
                    }
                    else
                    {
                        valueOnCount = 0;//Отключился.
                    }
                    OnValueChanged(new EventArgs());
                }
                lastValueSetStamp = DateTime.Now;
            }
        }

        public override string ToString()
        {
            if (this.name != null)
                return this.id.ToString() + ": " + this.name;
            return this.id.ToString();
        }

        #endregion

        /// <summary>
        /// Путь к исходному видео
        /// </summary>
        public string Path { get; set; }
        /// <summary>
        /// Описание RTSP
        /// </summary>
        public string RtspDescription { get; set; }
        public bool RemoteEnable { get; set; }

        public bool AllowUnauthorized { get; set; }
        /// <summary>
        /// Stays at -1 until a constructor or the Id setter assigns it.
        /// </summary>
        protected int id = -1;

        #region Constructors
        /// <summary>
        /// Конструктор
        /// </summary>
        public DIO()
        {
        }
        #endregion
        #region Events
        /// <summary> 
        /// Вызывается при изменении опорного устройства ВСН
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnDeviceChanged(EventArgs e)
        {
        }


        /// <summary> 
        /// Value changed handler
        /// </summary>
        /// <param name="e">not used</param>
        protected virtual void OnValueChanged(EventArgs e)
        {
            ValueChanged?.Invoke(this, new DIOEventsArgs(this));
        }

        /// <summary>
        /// Raised on every value change; the check box of DIOCtrl follows the line through it.
        /// </summary>
        [field: NonSerialized]
        public event DIOEventHandler ValueChanged;
        #endregion
    }
}
