/*
 * Runs device discovery: Start registers RSSearchDevCallback with the native search, then
 * continues the base DeviceSearch start. DeviceSeriesInfo reports the series name from static
 * texts.
 */
using System;
using System.Net.Sockets;
using Quasaren.Common.Base.Devices;
using Quasaren.Common.Static;
using Quasaren.Devices.DvrHD.rsNet;

namespace Quasaren.Devices.DvrHDAnalog
{
    public class DvrHDSearch : DeviceSearch
    {
        public DvrHDSearch() { }
        public override bool Start()
        {
            SearchDevParam = new RSNetSearchDevParam();
            SearchDevParam.Callback = this.RSSearchDevCallback;
            SearchDevParam.UserParam = 0;
            NativeMethods.RSNetSearchDev(ref SearchDevParam);
            return base.Start();
        }

        RSNetSearchDevParam SearchDevParam;
        /// <summary>
        /// The callback gets a pointer to the native device list and returns 0 for each call.
        /// </summary>
        private int RSSearchDevCallback(IntPtr PtrDev, IntPtr userParam)
        {
            IntPtr m_pDeviceList = PtrDev;
            IntPtr m_pDevice = IntPtr.Zero;
            return 0;
        }

        string Name = StaticTexts.text_DvrHd;
        public override string DeviceSeriesInfo => Name;
    }
}
