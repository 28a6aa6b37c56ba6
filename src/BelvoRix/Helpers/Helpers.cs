using Newtonsoft.Json;
using BelvoRix.Enums;
using BelvoRix.Logger;
using BelvoRix.PInvoke;
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;
using static BelvoRix.PInvoke.RsPInvoke;

namespace BelvoRix.Helpers
{
    public static class Helpers
    {
        /// <summary>
        /// Copies size bytes from srcPtr into buffer through the native reader, so a bad pointer
        /// gives false instead of an access violation.
        /// </summary>
        public static bool TryRead(IntPtr srcPtr, Byte[] buffer, int size)
        {
            // Checked before the native call because the reader writes size bytes into buffer and
            // cannot see its length.
            if (buffer.Length < size)
                throw new ArgumentException("Buffer too small.");
            return RsPInvoke.SafeReadMemory(srcPtr, buffer, (UIntPtr)size);
        }



        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public static bool IncorrectFrameSize(UInt32 frameSize)
        {
            //  We suppose that frame can't be greater than 25MB
            if (frameSize > 25000000)
                return true;

            return false;
        }

        /// <summary>
        /// Polls function until it returns true or the deadline passes; an exception from function
        /// or timeoutAction is logged and reported as false.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public static bool TimeOut(ILoggerRs logger, Func<bool> function, int timeOutMs, Action timeoutAction = null, int responsiveness = 100)
        {
            // timeOutMs is added as milliseconds, so passing 5 gives a 5 ms deadline, not 5
            // seconds.
            DateTime timeout = DateTime.Now.AddMilliseconds(timeOutMs);
            try
            {
                while (timeout > DateTime.Now)
                {
                    bool rslt = function();
                    if (rslt)
                        return true;
                    System.Threading.Thread.Sleep(responsiveness);
                }
                // Runs only when the deadline passes without success, never after an early true.
                timeoutAction?.Invoke();
            }
            catch (Exception ex)
            {
                logger?.Log("TimeOut exception ", ex, RsLogCategory.Exceptions);
            }
            return false;
        }

        /// <summary>
        /// Calls action up to numberOfTries times with a 500 ms pause after each failure; 0 or
        /// fewer tries returns a failed result at once.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public static ResultWithStatus<T> TryToRunSafely<T>(Func<T> action, int numberOfTries =5, ILoggerRs logger =null)
        {
            for (int i = 0; i < numberOfTries; i++)
            {
                try
                {
                    // The first call that does not throw ends the loop, even if its result is a
                    // failure value such as false.
                    return new ResultWithStatus<T> { Status = true, Result = action() };
                }
                catch (Exception ex)
                {
                    logger?.Log("TryToRunSafelyError ", ex, RsLogCategory.Exceptions);
                    System.Threading.Thread.Sleep(500);
                }
            }
            // Status false tells callers that Result is only default(T) and not a real value.
            return new ResultWithStatus<T> { Status = false, Result = default(T) };
        }

        public class ResultWithStatus<T>
        {
            public T Result { get; set; }
            public bool Status { get; set; }
        }



        /// <summary>
        /// Reads a T from array starting at offset; returns default(T) when fewer than
        /// Marshal.SizeOf(T) bytes remain.
        /// </summary>
        public static T ByteArrayToStruct<T>(byte[] array, int offset = 0)
        {
            var subArray = array;
            if (offset > 0)
            {
                // An offset larger than array.Length makes this size negative and throws here.
                subArray = new byte[array.Length - offset];
                Array.Copy(array, offset, subArray, 0, subArray.Length);
            }

            if (Marshal.SizeOf(typeof(T)) > subArray.Length)
                return default(T);

            // Pinned so the garbage collector cannot move the bytes while PtrToStructure reads
            // them.
            var handle = GCHandle.Alloc(subArray, GCHandleType.Pinned);
            var st = (T)Marshal.PtrToStructure(handle.AddrOfPinnedObject(), typeof(T));
            handle.Free();
            return st;
        }



        public static long ExtractBit(long number, int k, int p)
        {
            // Returns the k bits starting at 1-based position p; with number 0b10110, k 2 and p 2
            // the shift gives 0b1011 and the mask 0b11 keeps 3. The mask is built as int, so k of
            // 31 or more does not give a wider mask.
            return ((1 << k) - 1) & (number >> ((p - 1)));
        }

        /// <summary>
        /// Always returns an empty list; x is not read.
        /// </summary>
        public static System.Collections.Generic.List<int> UlongToChannels(long x)
        {
            return new System.Collections.Generic.List<int>();
        }

        public static bool UlongIsTrue(ulong x) => x != 0;
    }
}
