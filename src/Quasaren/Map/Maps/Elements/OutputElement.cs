/*
 * Map element for one digital output on an IP device. Assigning DeviceIp sets visibility from the
 * user's device rights and picks the output at OutPutNr from the device's outputs. Double-clicking
 * asks the device to set the output to the opposite of its current value. The icon and the
 * optional label reflect that output's value.
 */
using System;
using System.Drawing;
using System.Xml.Serialization;
using Quasaren.Common.Base.DIO;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.Devices.IP;
using static Quasaren.Common.Root;
using Quasaren.Map.Maps.Controls;
using Quasaren.Map.ResourcesMap;

namespace Quasaren.Map.Maps.Elements
{
    [Serializable]
    public class OutputElement : InputOutputElement
    {
        /// <summary>
        /// The override keeps its own field, so the base class DeviceIp field is not set through
        /// this class.
        /// </summary>
        [NonSerialized]
        private IDeviceIP deviceIp;

        [NonSerialized]
        private DigitalOutputs outputs;

        private DO output;

        private string text_Output = "Output";

        /// <summary>
        /// A zero-based index into the device's outputs.
        /// </summary>
        private int outPutNr = 0;

        private bool addAddressToDescription = false;

        public OutputElement()
        {
            IconBackGround = General.OutPutOff();
            Width = 64;
            Height = 64;
            BaseName = text_Output;
        }

        [XmlIgnore]
        public override IDeviceIP DeviceIp
        {
            get => deviceIp;
            set
            {
                deviceIp = value;
                if (deviceIp != null)
                {
                    Visible = BaseQuasarenRoot.CurrentLogin.User.OwnerGroup.IsAuthorizedDevice(value);
                    Outputs = deviceIp.DIO.Outputs;
                }
            }
        }

        [XmlIgnore]
        private DigitalOutputs Outputs
        {
            get => outputs;
            set
            {
                outputs = value;
                // An index beyond the list leaves output as it was, which for a new element is
                // null.
                if (outputs != null)
                    if (outputs.Count > outPutNr)
                    {
                        output = outputs[outPutNr];
                    }
            }
        }

        public int OutPutNr
        {
            get => outPutNr;
            // Changing the number does not look up the output again; that happens only on the next
            // DeviceIp assignment.
            set
            {
                outPutNr = value;
                IsChanged = true;
            }
        }

        public bool AddAddressToDescription
        {
            get => addAddressToDescription;
            set
            {
                addAddressToDescription = value;
                IsChanged = true;
            }
        }

        public override void DoubleClick()
        {
            // Both the device and a resolved output are needed. If output is true, the device gets
            // SetOutput(outPutNr, false). This method does not change output itself.
            if (output != null && deviceIp != null)
                deviceIp.SetOutput(outPutNr, !output.Value);
        }

        public override Image GetIcon()
        {
            // Returns a fresh on or off image and leaves IconBackGround unchanged.
            var image = General.OutPutOff();
            if (output != null)
                if (output.Value)
                {
                    image = General.OutPutOn();
                }
            return image;
        }

        protected override string GetDrawString()
        {
            var text = base.GetDrawString();
            if (addAddressToDescription)
            {
                text += Environment.NewLine;
                // Shown as 1-based: address "A" with outPutNr 2 gives "A,3". The bool prints as
                // "Stat: True" or "Stat: False".
                text += address + "," + (outPutNr + 1);
                if (output != null)
                {
                    text += Environment.NewLine;
                    text += "Stat: " + output.Value;
                }
            }

            return text;
        }
    }
}
