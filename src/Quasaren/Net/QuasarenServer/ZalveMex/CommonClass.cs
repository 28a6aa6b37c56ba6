/*
 * Declares an empty public class with a constructor that does nothing.
 */
namespace Quasaren.Net.QuasarenServer.ZalveMex
{
    public class CommonClass
    {
        public CommonClass() 
        {

        }
    }
}
