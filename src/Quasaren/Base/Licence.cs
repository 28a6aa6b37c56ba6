/*
 * Holds the licence file path, built once from the application startup folder plus
 * Config\Licence.nlic.
 */
namespace Quasaren.Base
{
    public class Licence
    {

        public static string LicenceFilePath = System.Windows.Forms.Application.StartupPath + 
                                               @"\Config\Licence.nlic";
        public Licence()
        {
        }
    }
}
