/*
 * Upgrades devices that implement IMigrable, asking the user first unless silent mode is on.
 * MigrateAllDeviceUpAsync asks once, then migrates each migratable device in silent mode, awaiting
 * each before the next.
 */
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Forms.NBase_GUI.Forms;
using System.Linq;
using System.Windows.Forms;

namespace Quasaren.Common.Static
{
    public static class Migration
    {
        public static async System.Threading.Tasks.Task<bool> MigrateDeviceUpAsync(IDevice device, bool silentMode = false)
        {
            // Unsupported firmware ends the call before the user is asked; devices that are not
            // IMigrable return false just below with no message.
            if (device is IMigrable)
                if (!(device as IMigrable).FirmwareIsSupported())
                {
                    if (!silentMode) NMessageBox.ShowF(StaticTexts.text_firmwareUnsupported);
                    return false;
                }

            if (!(device is IMigrable)) return false;

            if (silentMode || NMessageBox.ShowF(StaticTexts.text_doYouWantToMigrateToNewerVersion, StaticTexts.text_CaptionWarning, NMessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                var rslt = await (device as IMigrable).Migrate();
                if (!rslt && !silentMode) NMessageBox.ShowF(StaticTexts.text_errorDuringMigration);
                return rslt;
            }
            return false;
        }

        public static async System.Threading.Tasks.Task<bool> MigrateAllDeviceUpAsync()
        {
            bool rslt = true;
            if (NMessageBox.ShowF(StaticTexts.text_MigrateAllCompatibleDevices, StaticTexts.text_CaptionWarning, NMessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                var devices = Root.BaseQuasarenRoot.Devices.Devices.Where(d => d is IMigrable).ToList();
                foreach (var d in devices)
                {
                    if (d!=null)
                    {
                        // A failure sets the result to false but the loop carries on with the
                        // rest; declining the prompt, or having no such devices, returns true.
                        if (!await MigrateDeviceUpAsync(d, true)) rslt = false;
                    }
                }
            }
            return rslt;
        }
    }
}
