/*
 * Property classes shaped like a login reply: a result string and a data block. The block gives
 * the device type, username and password rules, first-login, tips, encryption and recovery flags,
 * API and site versions, custom name and logo values, and language strings. The property names
 * follow the reply's lowercase and underscore keys, so a name-based deserializer such as
 * Newtonsoft.Json only fills a property whose name matches its key.
 */
namespace SearcherDevices.Net
{
    public class Series4000LoginRange
    {
        public string result { get;  set; }
        public Data data { get;  set; }
    }

    public class Data
    {
        public string device_type { get;  set; }
        public Username username { get;  set; }
        public Password password { get;  set; }
        public bool first_login_flag { get;  set; }
        public bool password_tips { get;  set; }
        public string http_api_version { get;  set; }
        public bool password_enc { get;  set; }
        public bool support_recover_password { get;  set; }
        public int custom_name { get;  set; }
        public int custom_logo { get;  set; }
        public string site_version { get;  set; }
        public Lang_Strs lang_strs { get;  set; }
        public string default_lang { get;  set; }
        public bool no_pixelCount { get;  set; }
    }

    public class Username
    {
        public string type { get;  set; }
        /// <summary>
        /// Minimum and maximum allowed length for the username.
        /// </summary>
        public int min_len { get;  set; }
        public int max_len { get;  set; }
    }

    public class Password
    {
        public string type { get;  set; }
        /// <summary>
        /// Minimum and maximum allowed length for the password.
        /// </summary>
        public int min_len { get;  set; }
        public int max_len { get;  set; }
    }

    public class Lang_Strs
    {
        /// <summary>
        /// One string for each of four language codes; a reply entry for any other language has no
        /// property to fill.
        /// </summary>
        public string ENU { get;  set; }
        public string HUN { get;  set; }
        public string PLK { get;  set; }
        public string RUS { get;  set; }
    }
}
