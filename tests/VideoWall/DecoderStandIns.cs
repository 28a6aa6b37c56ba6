using System.Runtime.CompilerServices;

namespace Quasaren.Tests.VideoWall
{
    /// <summary>
    /// The test runner loads the library from a shadow copy, where Mono looks for its native
    /// libraries. 047's VideoSetup, which the decoder buffer of every wall tile given a camera
    /// reads, sets the decoders' limits in its static constructor: the decoders' stand-ins
    /// (stubs/native) go beside the copy before any test first uses it, or the type stays broken
    /// for the rest of the run.
    /// </summary>
    static class DecoderStandIns
    {
        [ModuleInitializer]
        internal static void CopyBesideTheShadowCopy()
        {
            string shadow = Path.GetDirectoryName(typeof(Quasaren.Video.VideoSetup).Assembly.Location);
            foreach (string lib in new[] { "libDsNvDecoder.so", "libAVCore.so" })
                if (!File.Exists(Path.Combine(shadow, lib)))
                    File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, lib), Path.Combine(shadow, lib));
        }
    }
}

namespace System.Runtime.CompilerServices
{
    /// <summary>The compiler's mark of a module initializer, which net48 lacks.</summary>
    [AttributeUsage(AttributeTargets.Method, Inherited = false)]
    sealed class ModuleInitializerAttribute : Attribute
    {
    }
}
