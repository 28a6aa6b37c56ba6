/*
 * Client connection contract with byte counts read and sent, split into data and header, and the
 * connection start time. It also holds an encryption flag and keys, a login, SendObject, a status
 * string, a NewObject event, and its IDClient and local root.
 */
using Quasaren.Common.Base;
using System;

namespace Quasaren.Common.Interfaces.Net
{

    public interface IClient
    {
        int ByteRead { get; }
        int ByteReadData { get; }
        int ByteReadHeader { get; }
        int ByteSend { get; }
        int ByteSendData { get; }
        int ByteSendHeader { get; }
        DateTime ConnectionBegin { get; }
        bool CryptConnection { get; set; }
        string Key { get; set; }
        string KeyData { get; set; }
      
        string Login { get; set;}
        void SendObject(object o);
        string StatString { get; }
       
        event NewObject EventNewObject;

        IDClient DClient { get; set; }

        QuasarenObject LocalRoot { get; set; }
    }
}
