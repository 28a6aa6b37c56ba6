/*
 * Export variant of the recorder playback channel. It matches Nvr6kChnPlayback except that
 * CreateReader builds its Nvr6kReader with the flag set to true.
 */
using Quasaren.Common.Base;
using Quasaren.Common.Base.Time;
using Quasaren.Common.Enums;
using Quasaren.Common.QuasarenLogger;

namespace Quasaren.Devices.Nvr6k
{
  public class Nvr6kChnExport : Nvr6kChnPlayback
  {
    public Nvr6kChnExport(Nvr6kChn channel) : base(channel)
    {
    }

    protected override void CreateReader()
    {
      if (Reader != null)
        return;
      Reader = new Nvr6kReader(this, QuasarenLogger.Instance.Video, true);
    }
  }
}
