using DeviceId;
using Seldelor.Utilities.Interfaces;
namespace Licensing.Core;
/// <summary>
/// The id of this computer that licences are bound to: built from the machine's name and its
/// network cards' MAC addresses, so it differs from computer to computer and stays the same
/// between runs.
/// </summary>
public class HardwareIdProvider : IHardwareIdProvider
{
    public string GetHardwareId()
    {
        return new DeviceIdBuilder().AddMachineName().AddMacAddress().ToString();
    }
}
