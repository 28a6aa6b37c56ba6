namespace Quasaren.Users.Users_GUI.Forms
{
    /// <summary>
    /// A user of the Active Directory domain: the login and the names the directory gives.
    /// </summary>
    public class ADUsers
    {
        public string Login { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }
    }
}
