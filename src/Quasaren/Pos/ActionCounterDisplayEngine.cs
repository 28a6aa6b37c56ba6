/*
 * Adds a text line as a header line to the POS views tied to a set of camera ids, through one
 * shared instance. DisplayCounters resolves the ids through CameraAndPos.BuildIPos.
 * DisplayCounterValueFromServer looks up each id as a local camera and skips ids with no match.
 */
using System.Collections.Generic;
using Quasaren.Common.Base.Counters;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Pos.Nodes;
using Quasaren.Common;
using static Quasaren.Common.Root;

namespace Quasaren.Pos
{
    public class ActionCounterDisplayEngine : IActionCounterDisplayEngine
    {
        /// <summary>
        /// volatile, plus the second null check under the lock, stops two threads from both
        /// creating an instance.
        /// </summary>
        private static volatile ActionCounterDisplayEngine singleton;
        private static object syncRoot = new object();

        public static ActionCounterDisplayEngine Instance
        {
            get
            {
                if (singleton == null)
                {
                    lock (syncRoot)
                    {
                        if (singleton == null)
                            singleton = new ActionCounterDisplayEngine();
                    }
                }
                return singleton;
            }
        }
        public void DisplayCounters(List<int> CameraIdList, string TextToDisplay, string identificationMark)
        {
            List<IPos> ilist = CameraAndPos.BuildIPos(CameraIdList);

            foreach (IPos ipos in ilist)
            {
                // A fresh PosListView is made for each POS, so no two POS objects share one header
                // line object.
                PosListView pos = new PosListView(TextToDisplay, PosssEngine.HeaderlineColor, identificationMark);
                ipos.AddHeaderLine(pos);
            }
        }
        public void DisplayCounterValueFromServer(List<int> CameraIdList, string TextToDisplay, string  identificationMark)
        {
            foreach (int cameraId in CameraIdList)
            {
                ICamera c = CameraAndPos.FindaLocalCam(cameraId);
                // The found camera is used as an IPos through a direct cast.
                if (c != null) ((IPos)c).AddHeaderLine(new PosListView(TextToDisplay, PosssEngine.HeaderlineColor, identificationMark));
            }
        }

        public ActionCounterDisplayEngine()
        {

        }
    }
}
