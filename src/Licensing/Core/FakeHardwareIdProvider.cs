using Seldelor.Utilities.Interfaces;
namespace Licensing.Core;
public class FakeHardwareIdProvider : IHardwareIdProvider
{
    public string GetHardwareId()
    {
        // Always returns the same fixed id, so every caller sees identical hardware.
        return "0F8BFBFF000306F2NONE";
    }
}
