namespace Quasaren.Net.Security
{
    /// <summary>
    /// Login policy of the program's own ONVIF services: AllowAnonymous says whether requests without
    /// a login are served.
    /// </summary>
    public class UsernamePasswordProvider
    {
        public bool AllowAnonymous { get; set; }
    }
}
