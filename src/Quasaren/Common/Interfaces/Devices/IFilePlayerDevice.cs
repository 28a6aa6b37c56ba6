/*
 * A device that owns file channels: it creates a channel from a file name, adds, removes and opens
 * new channels, and checks whether a file exists.
 */
using System.Collections.Generic;

using Quasaren.Common.Enums;

namespace Quasaren.Common.Interfaces.Devices
{
    public interface IFilePlayerDevice:  IDevice,IVssDevice,Vss.Interfaces.IIdentity,IQuasarenObject,IInit,IDIOControl,WatchDog.IWatchDogElement,IDeviceVideo
    {
        ReturnCode AddFileChannel(IFilePlayerChannel chn);
        List<IFilePlayerChannel> OpenNewChannels();
        ReturnCode RemoveFileChannel(IFilePlayerChannel chn);

        IFilePlayerChannel CreateNewChannel(string file);
        bool CheckFileExist(string filename);
    }
}
