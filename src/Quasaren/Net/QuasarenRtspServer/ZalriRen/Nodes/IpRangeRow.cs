/*
 * Grid row that mirrors one IpRange across cells 1 to 3, loading them from an assigned range and
 * writing them back into that same object whenever Range is read.
 */
using System.Windows.Forms;
using Quasaren.Net.Server.Configure;

namespace Quasaren.Net.QuasarenRtspServer.ZalriRen.Nodes
{
    public class IpRangeRow : DataGridViewRow
    {
        IpRange range;

        public IpRange Range
        {
            get
            {
                if(range == null) range = new IpRange();
                range.BeginAddress = (string)Cells[1].Value;
                range.EndAddress = (string)Cells[2].Value;
                // An Enabled cell that was never set holds null, which reads as false.
                range.Enabled = Cells[3].Value as bool? ?? false;
                return range;
            }
            set
            {
                range = value;
                if (range != null)
                {
                    Cells[1].Value = range.BeginAddress;
                    Cells[2].Value = range.EndAddress;
                    Cells[3].Value = range.Enabled;
                }
            }
        }
    } //END class IpRangeRow
} //END namespace Quasaren.Net.QuasarenRtspServer.ZalriRen.Nodes
