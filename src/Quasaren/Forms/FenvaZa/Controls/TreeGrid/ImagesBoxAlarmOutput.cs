/*
 * Abstract button tied to an alarm output. Its public constructor keeps the IDeviceOutput in a
 * public field, passes null images to the base, and enables the button.
 */
using System.Drawing;
using System.Windows.Forms;
using static Quasaren.Common.Root;

namespace Quasaren.Forms.FenvaZa.Controls.TreeGrid
{
    using Quasaren.Common.Interfaces.Devices.Alarm;

    public abstract class ImagesBoxAlarmOutput : ImageGridButton
    {
        public IDeviceOutput output;

        public ImagesBoxAlarmOutput(IDeviceOutput output) : this(output, null, null)
        {
        }

        private ImagesBoxAlarmOutput(IDeviceOutput output, Image imgActive, Image imgIdle)
            : base(imgActive, imgIdle)
        {
            this.output = output;
            this.Enabled = true;
        }
    }
}
