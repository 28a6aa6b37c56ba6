// Stands in for the camera vendor's native SDK library (DeviceSDKLibrary.Series4000), whose DLL and
// declarations are not in the tree. Only what SearcherDevices.Series4000 calls to activate a
// camera is declared: the encryption of the first password and of the recovery answers with the
// camera's public key. The vendor's encryption is not known here, so both answer a nonzero code
// (failure) and leave the buffers empty; activation then reports false, as it does when the SDK
// fails.
namespace DeviceSDKLibrary.Series4000
{
    public static class Series4000Methods
    {
        const int Error = -1;

        public static int GeneratePasswordAndKey(string publicKey, string password, byte[] keyBuffer, byte[] passwordBuffer)
        {
            return Error;
        }

        public static int GenerateRecoverPasswordAnwers(string publicKey, string answer1, string answer2, string answer3, byte[] answerKeyBuffer, byte[] answer1Buffer, byte[] answer2Buffer, byte[] answer3Buffer)
        {
            return Error;
        }
    }
}
