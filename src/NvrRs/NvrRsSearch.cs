/*
 * Starts discovery of recorders on the network: Searcher.Search reports found devices through
 * RSSearchDevCallback, and then the base DeviceSearch start runs whether or not the search threw,
 * since its failure is only logged. DeviceSeriesInfo reports a fixed series name.
 */
using Quasaren.Common.Base.Devices;
using Quasaren.Common.Static;
using BelvoRix;
using static BelvoRix.JsonModels.JsonModels;
using BelvoRix.PInvoke;
using System;

namespace NvrRs
{
    public partial class NvrRsSearch : DeviceSearch
    {
        private RsPInvoke.search_device_callback search_device_callback_;
        public override bool Start()
        {
            try
            {
                // Discovery results arrive through RSSearchDevCallback; a search failure is logged
                // and base.Start still runs.
                Searcher.Search(RSSearchDevCallback);
            }
            catch (Exception ex)
            {
                Quasaren.Common.Root.LogSystemObject.AddLogException(ex.Message + " " + ex.StackTrace);
            }

            return base.Start();
        }

        /// <summary>
        /// Returns the private Name field, a fixed StaticTexts string, not a value read from any
        /// found device.
        /// </summary>
        public override string DeviceSeriesInfo
        {
            get
            {
                return this.Name;
            }
        }

        private string Name = StaticTexts.text_DvrHd;
    }
}
