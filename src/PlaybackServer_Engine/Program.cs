/*
 * Console entry point whose Main accepts arguments and performs no work.
 */
namespace PlaybackServer_Engine
{
    class Program
    {
        static void Main(string[] args)
        {
        }
    }
}
