/*
 * Models a device's digital inputs and outputs and the collections that hold them. DI and DO pass
 * each value change on to the QUASAREN server and the integration server, skipping whichever is
 * not set. DO also re-checks its path against every device's outputs whenever its device changes.
 * DigitalIOs is an ArrayList that raises IOAdded after each typed Add, and its subclasses narrow
 * the indexer to their element type. DInOut gives a device one input collection and one output
 * collection, either new or shared with another device. DIOStringConverter renders a collection as
 * a compact string of type letters and values.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;

using Quasaren.Common.Enums.InputOutput;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.InputOutput;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Static;
using Quasaren.Common.Base;
using Quasaren.Common.CtrlsProperty;

namespace Quasaren.Common.Base.DIO
{
    /// <summary>
    /// Digital input of a device. Every value change is also pushed to the QUASAREN server and the
    /// integration server.
    /// </summary>
    [Serializable]
    public class DI : DIn, IInput_DigitalInput
    {
        /// <summary>
        /// Marks the element as an input; RemoteDI's parameterless constructor also comes through
        /// here. The device constructor below does not set IOType itself.
        /// </summary>
        public DI() : base()
        {
            IOType = DIOType.Input;
        }

        /// <summary>
        /// The device is passed on with an as-cast, so a device that does not implement
        /// IVssDeviceIP reaches the base constructor as null.
        /// </summary>
        public DI(IDevice dev, int id) : base(dev as IVssDeviceIP, id) { }

        protected override void OnValueChanged(EventArgs e)
        {
            // Base handling runs first, then each server is told of the element; a server whose
            // Root reference is null is skipped.
            base.OnValueChanged(e);

            if (Root.QuasarenServer != null)
                Root.QuasarenServer.SendIOStateChange(this);
            if (Root.IntegrationServer != null)
                Root.IntegrationServer.SendIOStateChange(this);
        }

        public DateTime LastValueSetStamp
        {
            get
            {
                return lastValueSetStamp;
            }
        }

        public DateTime LastOnStamp
        {
            get
            {
                return lastOnStamp;
            }
        }

        /// <summary>
        /// Reading this property changes state. Each read while the value is true increments
        /// valueOnCount, and On is returned only on the read where the count is exactly 1. Left
        /// out of the state sent to remote clients, whose writing would take the scenarios' On.
        /// </summary>
        [XmlIgnore]
        public InputOutputState IsOn
        {
            get
            {

                // Example: with the value true and valueOnCount at 1, a read logs, returns On and
                // moves the count to 2; later reads while still true return Off and keep counting.
                // A false value returns Off and leaves the count alone.
                if (value)
                    if (valueOnCount == 1)
                    {
                        DeveloperMenager.Log("IsOn ", valueOnCount.ToString());                    
                        valueOnCount++;
                        return InputOutputState.On;
                    }
                    else
                    {
                        DeveloperMenager.Log("IsOFF ", valueOnCount.ToString());
                        valueOnCount++;
                    }

                return InputOutputState.Off;
            }
        }

        public string NameElement
        {
            get
            {

                String name = "";
                // The label depends on IOType, and the number is id plus one. For example, an
                // input with id 0 is named text_alarmInput followed by 1. Any other IOType uses
                // the enum member's name instead.
                switch (IOType)
                {
                    case DIOType.Input:
                        name = StaticTexts.text_alarmInput;
                        break;
                    case DIOType.Output:
                        name = StaticTexts.text_alarmOutput;
                        break;
                    default:
                        name = IOType.ToString();
                        break;
                }
                return name + (id + 1).ToString();
            }
        }

        public string DescriptionElement
        {
            get
            {
                return "";
            }
        }

        int IInputId.Id => base.Id;
    }

    [Serializable]
    [TypeConverter(typeof(DIOStringConverter))]
    public class DigitalInputs : DigitalIOs, IInputElementList
    {

        /// <summary>
        /// Clears the cached dictionary so the next GetInputsCollection rebuilds it with the new
        /// input included.
        /// </summary>
        public int Add(DI value)
        {
            var res = base.Add(value);
            keyList = null;
            return res;
        }

        /// <summary>
        /// Hides the base indexer; an element that is not a DI comes back as null instead of
        /// throwing.
        /// </summary>
        new public DI this[int index]
        {
            get { return base[index] as DI; }
        }

        private Dictionary<int, IInputBaseElement> keyList;

        /// <summary>
        /// Built on the first call and reused until Add(DI) clears it. Keys are list positions, not
        /// element ids: three inputs give keys 0, 1 and 2 in list order. Because the foreach casts
        /// each element to DI, a non-DI element in the list throws here.
        /// </summary>
        public Dictionary<int, IInputBaseElement> GetInputsCollection()
        {
            
            if(keyList == null)
            {
                keyList = new Dictionary<int, IInputBaseElement>();
                int i = 0;
                foreach (DI det in this)
                {
                    keyList.Add(i, det);
                    i++;
                }
                
            }
            return keyList;
        }

        public string NameElement
        {
            get
            {
                return StaticTexts.text_digitalInputs;
            }
        }

        public string DescriptionElement
        {
            get
            {
                return "";
            }
        }

    }

    [Serializable]
    [TypeConverter(typeof(DIOStringConverter))]
    public class DigitalIOs : ArrayList
    {
        /// <summary>
        /// NonSerialized on the backing field keeps subscribers out of the serialized graph, so a
        /// deserialized list starts with no handlers.
        /// </summary>
        [field: NonSerialized]
        public event EventHandler IOAdded;

        /// <summary>
        /// IOAdded is raised only after the element is in the list, so handlers already see the new
        /// count.
        /// </summary>
        public int Add(DIO value)
        {
            var res = base.Add(value);

            OnIOAdded(new EventArgs());

            return res;
        }

        new public DIO this[int index]
        {
            get { return base[index] as DIO; }
        }

        protected void OnIOAdded(EventArgs e)
        {
            if (IOAdded != null)
                IOAdded(this, e);
        }
    }

    public class DIOStringConverter : StringConverter
    {
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            if (destinationType == typeof(DigitalIOs))
                return true;

            return base.CanConvertTo(context, destinationType);
        }

        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            // Writes a leading bar, then for each element a type letter, its value converted to a
            // byte, and a closing bar. An input whose value converts to 1 followed by an output
            // whose value converts to 0 gives |I1|O0|. An element that is neither DI nor DO gets
            // no letter, and an empty collection gives just |.
            if (destinationType == typeof(String) && value is DigitalIOs)
            {
                DigitalIOs dios = (DigitalIOs)value;
                String txt = "|";
                foreach (DIO io in dios)
                {
                    String dioType = "";
                    if (io is DI)
                        dioType = "I";
                    else if (io is DO)
                        dioType = "O";

                    txt += dioType + Convert.ToByte(io.Value).ToString() + "|";
                }
                return txt;
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType == typeof(string))
                return true;

            return base.CanConvertFrom(context, sourceType);
        }

        /// <summary>
        /// Strings are not parsed back into a collection here; the call goes straight to
        /// StringConverter.
        /// </summary>
        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            return base.ConvertFrom(context, culture, value);
        }

    }

    [Serializable]
    [TypeConverter(typeof(DIOStringConverter))]
    [Editor(typeof(DIOsUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
    public class DigitalOutputs : DigitalIOs
    {
        /// <summary>
        /// Goes through DigitalIOs, so adding an output raises IOAdded just as adding an input
        /// does.
        /// </summary>
        public int Add(DO value)
        {
            return base.Add(value);
        }

        new public DO this[int index]
        {
            get{ return base[index] as DO;}
        }
    }

    [Serializable]
    public class DInOut
    {
        protected DigitalInputs inputs;
        protected DigitalOutputs outputs;

        /// <summary>
        /// The owning device is left out of serialization, so after binary deserialization Owner is
        /// null until it is set again.
        /// </summary>
        [NonSerialized]
        protected IDevice dev;

        public DInOut()
        {
            inputs = new DigitalInputs();
            outputs = new DigitalOutputs();
        }

        public DInOut(IDevice dev) : this()
        {
            this.dev = dev;
        }

        /// <summary>
        /// With cloneRef true, the new object shares dev's input and output collections instead of
        /// copying them, so an addition through either object shows in both; dev and its DIO must
        /// then be non-null. With false, both collections start empty.
        /// </summary>
        public DInOut(IDevice dev, bool cloneRef)
        {
            this.dev = dev;
            if (cloneRef)
            {
                inputs = dev.DIO.Inputs;
                outputs = dev.DIO.Outputs;
            }
            else
            {
                inputs = new DigitalInputs();
                outputs = new DigitalOutputs();
            }
        }

        /// <summary>
        /// Creates inputs and outputs numbered from 0. For example, counts 2 and 1 give inputs 0
        /// and 1 and output 0, all bound to dev.
        /// </summary>
        public DInOut(IDevice dev, int DIcount, int DOcount) : this(dev)
        {
            for (int i = 0; i < DIcount; i++)
                inputs.Add(new DI(dev, i));
            for (int i = 0; i < DOcount; i++)
                outputs.Add(new DO(dev, i));
        }

        [XmlIgnore]
        public IDevice Owner
        {
            get
            {
                return dev;
            }
            set
            {
                dev = value;
            }
        }

        public DigitalInputs Inputs
        {
            get { return inputs; }
            set { inputs = value; }
        }

        public DigitalOutputs Outputs
        {
            get { return outputs; }
            set { outputs = value; }
        }

        public override string ToString()
        {
            return text_Name;
        }

        static String text_Name = "Digital IO";

        /// <summary>
        /// Equality compares only how many inputs and outputs each side has, not element values or
        /// owners.
        /// </summary>
        public override bool Equals(object obj)
        {
            DInOut dio = obj as DInOut;
            if (dio == null)
                return false;

            if (inputs.Count != dio.Inputs.Count)
                return false;

            if (outputs.Count != dio.Outputs.Count)
                return false;

            return true;
        }

        /// <summary>
        /// Calls ValueUpdate_Timeout on each output in list order.
        /// </summary>
        public void UpdateOutputs()
        {
            for (int i = 0; i < Outputs.Count; i++)
                Outputs[i].ValueUpdate_Timeout();
        }

    }//class DInOut



    //DIOEventsArgs
    /// <summary>
    /// Summary description for DIOEventsArgs.
    /// </summary>
    public class DIOEventsArgs : System.EventArgs
    {
        protected DIO io;

        public DIO IO
        {
            get
            {
                return io;
            }
        }

        public DIOEventsArgs(DIO io)
        {
            this.io = io;
        }

    }

    [Serializable]
    public class DO : DOut
    {
        public DO()
            : base()
        {
            IOType = DIOType.Output;
        }

        public DO(IDevice dev, int id) : base(dev as IVssDeviceIP, id) { }

        /// <summary>
        /// A new device can mean a new path prefix, so the path is checked again right after base
        /// handling.
        /// </summary>
        protected override void OnDeviceChanged(EventArgs e)
        {
            base.OnDeviceChanged(e);

            UpdatePath();
        }

        protected override void OnValueChanged(EventArgs e)
        {
            base.OnValueChanged(e);

            if (Root.QuasarenServer != null)
                Root.QuasarenServer.SendIOStateChange(this);
            if (Root.IntegrationServer != null)
                Root.IntegrationServer.SendIOStateChange(this);
        }

        /// <summary>
        /// The current path is kept unless it is blank, starts with '/', or is used by another
        /// element. Otherwise the number starts at Id+1 and rises until the path is free. For
        /// example, Id 2 on QuasarenId 15 gives "15/O3", or "15/O4" if that is taken. A device that is
        /// not an IQuasarenObject gets a new Guid prefix on every call.
        /// </summary>
        public string UpdatePath()
        {
            DIO io = this;
            if (string.IsNullOrWhiteSpace(io.Path) || io.Path.First() == '/' || IsPathReserved(io.Path))
            {
                // A null device gives a Guid prefix as well, because the as-cast and ?. turn it
                // into null before the ?? fallback.
                var devString = (io.Dev as IQuasarenObject)?.QuasarenId.ToString() ?? Guid.NewGuid().ToString();
                var i = io.Id;
                string path;
                do
                {
                    i++;
                    path = devString + "/" + (io.IOType == DIOType.Input ? "I" : "O") + i;
                } while (IsPathReserved(path));

                io.Path = path;
            }
            return io.Path;
        }

        /// <summary>
        /// Gathers the paths of every other element of the same kind across all devices under the
        /// root: inputs when this element is typed as an input, outputs otherwise. It then checks
        /// for an exact, case-sensitive match. The element itself is excluded by reference, so its
        /// own current path never counts as taken. With no root, no path is reserved.
        /// </summary>
        public bool IsPathReserved(string path)
        {
            if (Root.BaseQuasarenRoot == null)
                return false;

            var devs = Root.BaseQuasarenRoot?.Devices?.Devices;
            List<string> list = new();
            if (IOType == DIOType.Input)
                list = devs.SelectMany(d => d.DIO?.Inputs?.Cast<DIO>()?.Where(i => i != this)?.Select(ii => ii.Path)).ToList();
            else
                list = devs.SelectMany(d => d.DIO?.Outputs?.Cast<DIO>()?.Where(i => i != this)?.Select(ii => ii.Path)).ToList();
            return list?.Contains(path) ?? false;
        }
    }

    [Serializable]
    public class RemoteDI : DI
    {
        public RemoteDI()
        {
        }

        /// <summary>
        /// quasarenDevice is cast to IDevice, which throws if it does not implement it.
        /// </summary>
        public RemoteDI(IQuasarenDevice quasarenDevice, int p) : base(quasarenDevice, p)
        {
        }

        /// <summary>
        /// RemotePath and RemoteOwnerId are plain storage; nothing here keeps them in step with
        /// Path or the device.
        /// </summary>
        public string RemotePath { get; set; }

        public int RemoteOwnerId { get; set; }
    }

    [Serializable]
    public class RemoteDO : DO
    {
        public RemoteDO()
        {
        }

        /// <summary>
        /// Like RemoteDI, this hands the device to DO's device constructor, which passes it on to
        /// the base as IVssDeviceIP.
        /// </summary>
        public RemoteDO(IQuasarenDevice quasarenDevice, int p) : base(quasarenDevice, p)
        {
        }

        public string RemotePath { get; set; }

        public int RemoteOwnerId { get; set; }
    }

}//namespace
