/*
 * Declares an empty public class with no members or behavior.
 */
namespace Quasaren.Net.PlaybackServer.PlaybackServer_GUI
{
    public class CommonClass
    {
    }
}
