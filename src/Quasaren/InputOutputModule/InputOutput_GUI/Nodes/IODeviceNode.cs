/*
 * Shows a device as a checkable tree-grid row, with the base name followed by the device's
 * formatted IP address in column 1 and the check box in column 2. A plain device row starts
 * unchecked, while a row built from an InputsSignal starts from the signal's Enabled flag. When a
 * signal is set through the constructor or the Signal property, toggles are written to its Enabled
 * flag as long as it references an element. Each toggle also updates the parent row from the
 * states of its children.
 */
using Quasaren.Common.Base;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.Devices.IP;
using Quasaren.Devices;
using Quasaren.Forms.FenvaZa.Controls.TreeGrid;
using Quasaren.InputOutputModule.InputOutput_GUI.Interfaces;
using Quasaren.InputOutputModule.InputOutputEngine;
using System.Collections.Generic;

namespace Quasaren.InputOutputModule.InputOutput_GUI.Nodes
{
    public class IODeviceNode : TreeGridNodeDev, INodeCheck, IGetQuasarenObject
    {
        private IDevice device;
        private TreeGridView owner;
        private bool check = false;

        private InputsSignal signal;

        /// <summary>
        /// Jeżeli zmienna będzie miałą wartość, wówczas będzie ustawiana zależna wartość w liście 
        /// konfiguracji sygnałów.
        /// </summary>
        public InputsSignal Signal
        {
            get { return signal; }
            set { signal = value; }
        }

        /// <param name="_device">Wartość jest wymagana, gdyż lista nie byłaby znana.</param>
        public IODeviceNode(IDevice _device, TreeGridView _owner)
            : base(_device, _owner)
        {
            device = _device;
            owner = _owner;

            var name = Cells[1];
            // The address is appended after any text already in the name cell, and a null cell
            // value contributes nothing. GetFormattedAddress is handed null when the device is not
            // an IDeviceIP.
            name.Value = name.Value?.ToString() + DeviceIP.GetFormattedAddress(device as IDeviceIP);
            Cells[2].Value = check;
        }

        /// <param name="_signal">Obiekt moim zdaniem nie powinien się zmieniać.</param>
        public IODeviceNode(InputsSignal _signal, TreeGridView _owner)
            : base(_signal.RefElement as IDevice, _owner)
        {
            // If the signal does not reference an IDevice, device is null and QuasarenId will
            // throw when read.
            device = _signal.RefElement as IDevice;
            owner = _owner;
            signal = _signal;
            check = _signal.Enabled;

            var name = Cells[1];
            name.Value = name.Value?.ToString() + DeviceIP.GetFormattedAddress(device as IDeviceIP);
            Cells[2].Value = check;
        }

        public bool Check
        {
            get { return check; }
            set
            {
                check = value;

                if (signal != null && signal.RefElement != null)
                {
                    // Only the signal's flag changes here; the device object itself is not
                    // touched.
                    signal.Enabled = value;
                }

                Cells[2].Value = check;

                // The parent's new check is true if this row is now checked or any sibling is.
                // With device rows A and B under one parent and only B checked, unchecking A keeps
                // the parent checked.
                if (Parent.Index != -1)
                {
                    var allcheck = check;

                    foreach (TreeGridNode n in Parent.Nodes)
                    {
                        var COntrolParent = n as INodeCheck;
                        if (COntrolParent != null && COntrolParent.Check)
                        {
                            allcheck = COntrolParent.Check;
                            break;
                        }
                    }

                    var COntrolH = Parent as INodeCheck;
                    if (COntrolH != null)
                    {
                        COntrolH.Check = allcheck;
                    }
                }

            }
        }

        public int QuasarenId
        {
            get
            {
                return device.QuasarenId;
            }
            // Assignments are ignored because the id is always taken from the device.
            set
            {
            }
        }

        protected override List<TreeGridNode> CreateSubnodes()
        {
            return null;
        }

        public IQuasarenObject QuasarenObject
        {
            get
            {
                return device;
            }
        }
    }
}
