using System.Security.Principal;

namespace QuasarenUtilities.WindowsOS
{
    /// <summary>
    /// The operating-system account the program runs under.
    /// </summary>
    public static class UserOS
    {
        /// <summary>
        /// Whether the program runs with administrator rights.
        /// </summary>
        public static bool IsInAdminRole()
        {
            using (WindowsIdentity identity = WindowsIdentity.GetCurrent())
            {
                return new WindowsPrincipal(identity).IsInRole(WindowsBuiltInRole.Administrator);
            }
        }
    }
}
