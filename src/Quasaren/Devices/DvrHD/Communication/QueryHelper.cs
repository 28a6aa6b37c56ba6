/*
 * Fetches one parameter block of type T for a channel over a native connection, or default(T) on
 * failure. GetChannelInfo halves a stream index to its main channel. GetMainChannelInfo then
 * builds a request with a single-bit channel mask, copies it to unmanaged memory and calls
 * RSNetQueryParam. During that call the native side invokes paramCallback, which stores the
 * marshalled struct in the instance field _rslt; the method reads that field back once the call
 * returns.
 */
using System;
using static Quasaren.Common.Root;

namespace Quasaren.Devices.DvrHD.Communication
{
    public class QueryHelper<T>
    {
        /// <summary>
        /// Filled by paramCallback during the native call. It is not reset between calls, so a
        /// successful call that never fires the callback returns the value left by the previous
        /// call on this instance.
        /// </summary>
        T _rslt = default(T);
        /// <summary>
        /// On .NET Framework this lets the catch below catch corrupted-state exceptions, such as
        /// access violations, raised inside the native call.
        /// </summary>
        [System.Security.SecurityCriticalAttribute]
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        public T GetMainChannelInfo(IntPtr connectionHandler, int mainChannelNumber, uint paramType)
        {
            rsNet.ChannelParamReq req;
            req = new rsNet.ChannelParamReq();
            req.StructSize = (uint)System.Runtime.InteropServices.Marshal.SizeOf(req);
            // Eight 32-bit words form a 256-bit channel mask. The array must exist before
            // SetChannelMask indexes into it, and req holds it by reference, so that write shows
            // up here.
            req.ChannelMask = new uint[8];
            SetChannelMask(mainChannelNumber, req);
            // Copied only after the mask is set, because later edits to req would not reach the
            // unmanaged copy; the copy is freed in the finally block.
            IntPtr ptrToReq = UnmanagedMemoryHelper.GetPointerOfAllocatedStructure(req);

            rsNet.RSNetQueryParamParam querParam;
            querParam = new rsNet.RSNetQueryParamParam();
            // Tells the native side how large one T is, so T must have a marshal-compatible
            // layout.
            querParam.ListParamSize = (uint)System.Runtime.InteropServices.Marshal.SizeOf(default(T));
            querParam.ParamType = paramType;
            querParam.ParamCallback = new rsNet.RSNetParamCallback(paramCallback);
            querParam.ListParamCallback = new rsNet.RSNetListParamCallback(paramCallback);
            querParam.Req = ptrToReq;

            bool result = false;
            try
            {
                result = rsNet.NativeMethods.RSNetQueryParam(connectionHandler, ref querParam);
            }catch(Exception exr)
            {
                LogSystemObject.AddLogException(exr.Message + " " + exr.StackTrace);
            }
            finally
            {
                System.Runtime.InteropServices.Marshal.FreeHGlobal(ptrToReq);
            }

            if (_rslt == null) _rslt = default(T);
            // Both a false return and a logged exception leave result false and yield default(T).
            return result ? _rslt : default(T);
        }
        public T GetChannelInfo(IntPtr connectionHandler, int channelNumber, uint paramType)
        {
            int mainChannelNumber = ExtractMainChannelValue(channelNumber);
            return GetMainChannelInfo(connectionHandler, mainChannelNumber, paramType);
        }

        private static void SetChannelMask(int mainChannelNumber, rsNet.ChannelParamReq req)
        {
            // Sets one bit and leaves the other words zero. Example: main channel 37 gives word 1,
            // bit 5, so ChannelMask[1] = 0x20; channel 256 or higher throws
            // IndexOutOfRangeException.
            req.ChannelMask[mainChannelNumber / 32] = (uint)(1 << (mainChannelNumber % 32));
        }

        private static int ExtractMainChannelValue(int channelNumber)
        {
            // Main and sub streams sit in adjacent slots, so both 4 and 5 map to main channel 2.
            return channelNumber / 2;
        }

        private void paramCallback(IntPtr listParam, IntPtr userParam)
        {
            // Reads a single T from the start of the native buffer.
            _rslt = (T)System.Runtime.InteropServices.Marshal.PtrToStructure(listParam, typeof(T));
        }
    }
    public static class UnmanagedMemoryHelper
    {
        public static IntPtr GetPointerOfAllocatedStructure<Tstruct>(Tstruct req)
        {
            IntPtr ptrToReq = new IntPtr(0);
            // The caller owns this block and must release it with Marshal.FreeHGlobal.
            ptrToReq = System.Runtime.InteropServices.Marshal.AllocHGlobal(System.Runtime.InteropServices.Marshal.SizeOf(req));
            System.Runtime.InteropServices.Marshal.StructureToPtr(req, ptrToReq, false);
            return ptrToReq;
        }
    }
}
