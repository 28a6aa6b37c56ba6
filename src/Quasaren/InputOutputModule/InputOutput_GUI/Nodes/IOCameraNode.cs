/*
 * Shows a camera as a checkable tree-grid row whose check box sits in column 2. The row can stand
 * alone or be bound to an InputsSignal, either through the signal constructor or later through the
 * Signal property. While the row is bound to a signal that references an element, each toggle sets
 * the signal's Enabled flag. Every toggle also refreshes the parent row, which remains checked
 * while any child is checked.
 */
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Forms.FenvaZa.Controls.TreeGrid;
using Quasaren.InputOutputModule.InputOutput_GUI.Interfaces;
using Quasaren.InputOutputModule.InputOutputEngine;

namespace Quasaren.InputOutputModule.InputOutput_GUI.Nodes
{
    public class IOCameraNode : TreeGridNodeCamera, INodeCheck, IGetQuasarenObject
    {
        private ICamera camera;
        private TreeGridView owner;
        private bool check = false;

        private InputsSignal signal;

        public ICamera Camera
        {
            get { return camera; }
        }

        /// <summary>
        /// Jeżeli zmienna będzie miałą wartość, wówczas będzie ustawiana zależna wartość w liście 
        /// konfiguracji sygnałów.
        /// </summary>
        public InputsSignal Signal
        {
            get { return signal; }
            // Setting a signal here does not change the current check; the next Check assignment
            // is the first to reach the signal.
            set { signal = value; }
        }

        /// <param name="_camera">Wartość jest wymagana, gdyż lista nie byłaby znana.</param>
        public IOCameraNode(ICamera _camera, TreeGridView _owner)
            : base(_camera, _owner)
        {
            camera = _camera;
            owner = _owner;
            Cells[2].Value = check;
        }
        /// <param name="_signal">Obiekt moim zdaniem nie powinien się zmieniać.</param>
        public IOCameraNode(InputsSignal _signal, TreeGridView _owner)
            : base(_signal.RefElement as ICamera, _owner)
        {
            // A signal whose element is not an ICamera leaves camera null, so reading QuasarenId
            // then throws.
            camera = _signal.RefElement as ICamera;
            signal = _signal;
            owner = _owner;
            check = _signal.Enabled;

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
                    signal.Enabled = value;
                }

                Cells[2].Value = check;

                // For a parent whose Index is -1 nothing else happens. Otherwise allcheck begins
                // as this node's new value and turns true at the first checked child found. For
                // example, unchecking camera A under a device where camera B is checked still
                // leaves the device checked.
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

        private void CheckSubnodes()
        {
            foreach (TreeGridNode node in Nodes)
            {
                if (node is INodeCheck)
                {
                    (node as INodeCheck).Check = check;
                }

            }
        }

        public int QuasarenId
        {
            get
            {
                return camera.QuasarenId;
            }
            set
            {
            }
        }

        public IQuasarenObject QuasarenObject
        {
            get
            {
                // Returns null if the camera does not implement IQuasarenObject.
                return camera;
            }
        }
    }
}
