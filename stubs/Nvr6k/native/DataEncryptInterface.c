/*
 * Stand-in for the recorder vendor's native encryption library DataEncryptInterface, which can't
 * be had here. DataEncrypt opens a context with Data_Encrypt_Init on every connection; this
 * holds no encryption, so it gives no context (0) and the client's wrapper then leaves every
 * payload as it is, as it does for a recorder whose login is not encrypted. Built as
 * libDataEncryptInterface.so by stubs/Stubs.csproj.
 */

int Data_Encrypt_Init(void *deviceType) { (void)deviceType; return 0; }
