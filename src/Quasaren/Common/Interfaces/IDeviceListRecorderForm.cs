/*
 * Form contract: the form is shown inside a given panel, builds its device nodes and reports
 * whether its window is disposed.
 */
using Quasaren.Vss.Interfaces;

namespace Quasaren.Common.Interfaces
{
    public interface IDeviceListRecorderForm
    {
        bool IsWindowDisposed { get; }

        void ShowWindow(System.Windows.Forms.Panel panel);
        void BuildDeviceNodes();

    }
}
