using System;

namespace Quasaren.Common.Base.DataStream
{
  public class HeadFrameAudioInfo : HeadFrame
  {
    /// <summary>
    /// Not part of the binary header, so ToBinary and Clone don't carry it.
    /// </summary>
    public IntPtr PAudioInfo = IntPtr.Zero; // Указатель на блок информации о потоке
    public int infolen;

    public HeadFrameAudioInfo()
    {
    }
  }
}
