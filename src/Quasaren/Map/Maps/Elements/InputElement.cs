/*
 * Map element for one digital input on an IP device. Assigning DeviceIp sets visibility from the
 * user's device rights and picks the input at InputNr from the device's inputs. Drawing shows an
 * on or off image from that input's value, and the label can add the address, the 1-based input
 * number and the live state.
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
    public class InputElement : InputOutputElement
    {
        /// <summary>
        /// The override keeps its own field, so the base class DeviceIp field is not set through
        /// this class.
        /// </summary>
        [NonSerialized]
        private IDeviceIP deviceIp;

        [NonSerialized]
        private DigitalInputs inputs;

        private DI input;

        private string text_Input = "Input";

        /// <summary>
        /// A zero-based index into the device's inputs.
        /// </summary>
        private int inputNr = 0;

        private bool addAddressToDescription = false;

        public InputElement()
        {
            IconBackGround = General.InputOff();
            Width = 64;
            Height = 64;
            BaseName = text_Input;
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
                    Inputs = deviceIp.DIO.Inputs;
                }
            }
        }

        [XmlIgnore]
        private DigitalInputs Inputs
        {
            get => inputs;
            set
            {
                inputs = value;
                // An index beyond the list leaves input as it was, which for a new element is
                // null.
                if (inputs != null)
                    if (inputs.Count > inputNr)
                    {
                        input = inputs[inputNr];
                    }
            }
        }

        public int InputNr
        {
            get => inputNr;
            // Changing the number does not look up the input again; that happens only on the next
            // DeviceIp assignment.
            set
            {
                inputNr = value;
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

        /// <summary>
        /// Overridden as empty, so double-clicking an input does nothing.
        /// </summary>
        public override void DoubleClick()
        {
        }

        public override Image GetIcon()
        {
            // Returns a fresh on or off image and leaves IconBackGround unchanged.
            var image = General.InputOff();
            if (input != null)
                if (input.Value)
                {
                    image = General.InputOn();
                }
            return image;
        }

        protected override string GetDrawString()
        {
            var text = base.GetDrawString();
            if (addAddressToDescription)
            {
                text += Environment.NewLine;
                // Shown as 1-based: address "A" with inputNr 0 gives "A,1". The bool prints as
                // "Stat: True" or "Stat: False".
                text += address + "," + (inputNr + 1);
                if (input != null)
                {
                    text += Environment.NewLine;
                    text += "Stat: " + input.Value;
                }
            }

            return text;
        }

        public override void DrawFirstView(Graphics graph, int deply, Font font, bool lockProportion)
        {
            // With no input resolved, IconBackGround keeps its value, which starts as the
            // constructor's off image.
            if (input != null)
                if (input.Value)
                {
                    IconBackGround = General.InputHeight();
                }
                else
                {
                    IconBackGround = General.InputLow();
                }
            base.DrawFirstView(graph, deply, font, lockProportion);
        }
    }
}
