/*
 * Extends the base device statistics text with the maximum-online count and the MAC from the
 * stored system header, when one is set.
 */
using System.Text;
using Quasaren.Common.Base;
using Quasaren.Devices.Hunt.HuntIP.Headers;

namespace Quasaren.Devices.Hunt.HuntIP
{
    public class HuntDeviceStats : DeviceIpStats
    {
        public SystemHeader systemInfo;

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(base.ToString());
            if (systemInfo != null)
            {
                sb.AppendLine(string.Format("Max online: {0}", systemInfo.MaxOnline));
                // Formats the first six MAC bytes as uppercase hex pairs joined by dots, such as
                // 00.1A.2B.3C.4D.5E; MacBytes needs at least six entries.
                sb.AppendLine(string.Format("MAC: {0}.{1}.{2}.{3}.{4}.{5}", 
                    systemInfo.MacBytes[0].ToString("X2"), systemInfo.MacBytes[1].ToString("X2"), systemInfo.MacBytes[2].ToString("X2"), systemInfo.MacBytes[3].ToString("X2"), systemInfo.MacBytes[4].ToString("X2"), systemInfo.MacBytes[5].ToString("X2")));
            }

            return sb.ToString();
        }
    }
}
