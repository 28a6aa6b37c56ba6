using Quasaren.Common.Enums;

namespace Quasaren.Common.Base
{
    /// <summary>
    /// Module version format major.minor.build.revision
    /// </summary>
    public class ModuleVersion
    {
        int major = 0;
        int minor = 0;
        int build = 0;
        int revision = 0;

        /// <summary>
        /// Values are stored as given, with no range checks.
        /// </summary>
        public ModuleVersion(int major, int minor, int build, int revision)
        {
            this.major = major;
            this.minor = minor;
            this.build = build;
            this.revision = revision;
        }
        public override string ToString()
        {
            return string.Format("{0}.{1}.{2}.{3}", major, minor, build, revision);
        }
    }
}
