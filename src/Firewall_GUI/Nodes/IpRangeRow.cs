using System.Windows.Forms;
using Quasaren.Net.Firewall.Configure;

namespace Firewall_GUI.Nodes
{
    /// <summary>
    /// Grid row bound to one firewall IpRange: column 1 begin address, 2 end address, 3 enabled.
    /// </summary>
    public class IpRangeRow : DataGridViewRow
    {
        IpRange range;

        public IpRange Range
        {
            get
            {
                if (range == null) range = new IpRange();
                range.BeginAddress = (string)Cells[1].Value;
                range.EndAddress = (string)Cells[2].Value;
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
    }
}
