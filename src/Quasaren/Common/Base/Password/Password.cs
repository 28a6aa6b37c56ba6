/*
 * Stores a password either as an N_MD5 encoding or as plain text, and raises PasswordChanged after
 * every SetPassword. The event field is not serialized, so subscribers must attach again after
 * deserialization.
 */
using Quasaren.Common.Crypt;
using System;

namespace Quasaren.Common.Base.Password
{
    [Serializable]
    public class Password
    {
        private string passwd = "";
        public string Passwd
        {
            get { return passwd; }
        }

        public delegate void EventPasswordChange();

        [field: NonSerialized]
        public event EventPasswordChange PasswordChanged;

        protected void OnPasswordChanged()
        {
            if (PasswordChanged != null)
            {
                PasswordChanged();
            }

        }

        /// <summary>
        /// With crypt false the text is stored as given, so CheckPassword will match it only if the
        /// stored text happens to equal the encoding of the input.
        /// </summary>
        public void SetPassword(string pass, bool crypt)
        {
            if (crypt)
            {
                passwd = N_MD5.EncodePassword(pass);
                
            }
            else
            {
                passwd = pass;
            }
            OnPasswordChanged();
        }

        public static string CryptPassword(string pass)
        {
            return N_MD5.EncodePassword(pass);
        }

        /// <summary>
        /// Encodes the candidate with CryptPassword and compares the result with the stored value
        /// exactly.
        /// </summary>
        public bool CheckPassword(string pass)
        {
            if (CryptPassword(pass) == passwd) return true;
                else return false;
        }

        public override string ToString()
        {
            // Always returns a fixed mask, so property grids never show the stored value.
            string passw1 = "●●●●●●●●●●●";

            return passw1;
        }

        public Password()
        {
        }
    }
}
