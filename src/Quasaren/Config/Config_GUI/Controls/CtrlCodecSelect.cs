using System.Collections.Generic;
using System.Windows.Forms;
using Quasaren.Video;

namespace Quasaren.Config.Config_GUI.Controls
{
  /// <summary>
  /// The decoders of the display settings (test mode): each supported stream type with the
  /// decoder assigned to it.
  /// </summary>
  public class CtrlCodecSelect : UserControl
  {
    private Dictionary<CodecType, CodecInfo> assigned;
    private ListView listView_codecs;

    public CtrlCodecSelect()
    {
      listView_codecs = new ListView();
      listView_codecs.Dock = DockStyle.Fill;
      listView_codecs.View = View.Details;
      listView_codecs.FullRowSelect = true;
      listView_codecs.HeaderStyle = ColumnHeaderStyle.Nonclickable;
      listView_codecs.Columns.Add("Stream", 120);
      listView_codecs.Columns.Add("Decoder", 220);
      Controls.Add(listView_codecs);
    }

    /// <summary>
    /// The decoder of each stream type.
    /// </summary>
    public Dictionary<CodecType, CodecInfo> Assigned
    {
      get { return assigned; }
      set
      {
        assigned = value;
        listView_codecs.Items.Clear();
        if (assigned == null)
          return;
        foreach (CodecType codec in CodecTypeSupported.Supported)
        {
          CodecInfo info;
          assigned.TryGetValue(codec, out info);
          listView_codecs.Items.Add(new ListViewItem(new string[] { CodecTypeSupported.Dictionary[codec], info != null ? info.ToString() : "" }));
        }
      }
    }
  }
}
