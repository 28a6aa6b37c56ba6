/*
 * Tree node captioned with the shared login-with-confirmation static text.
 */
using Quasaren.Common.Static;

namespace Quasaren.Config.Config_GUI.Nodes
{
    public class SecondPassword : BaseNode
    {
        public SecondPassword()
        {
            Text = StaticTexts.text_loginWithConfirmation;
        }
    }
}
