using Quasaren.Common.Interfaces;
using System.Windows.Forms;

namespace Quasaren.Devices
{
	/// <summary>
	/// This interface is implemented by devices capable to download update via 
	/// SourceDevice.
	/// </summary>
	public interface ISDExtras
	{
		/// <summary>
		/// Downloads an update through SourceDevice, reporting to progress; returns success.
		/// </summary>
		bool SD_DownloadUpdate(IProgress progress);
	}
}
