/*
 * Talks to a device over TCP on port 7700: the constructor connects, WritePacketHeaderFrame sends
 * an 8-byte request header, and ReadIsGood reads one framed reply into LastDataResponse. Both
 * calls use the same open stream, so Close must come last.
 */
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System;
using System.Text;


    namespace Quasaren.Pos.PosDevice
    {
        class ANPR_NumberOK
        {


            TcpClient client;

            public NetworkStream stream;

            [NonSerialized]
            byte[] data = new byte[1024];

            string lastDataResponse = string.Empty;
            public string LastDataResponse
            {
                get { { return lastDataResponse; } }
            }

            
            /// <summary>
            /// Connects at once, so construction throws if the address does not accept connections
            /// on port 7700.
            /// </summary>
            public ANPR_NumberOK(LanPort lan)
            {
                client = new TcpClient(lan._IpAddress, 7700);
                stream = client.GetStream();
            }

            /// <summary>
            /// Two 4-byte fields laid out in order make an 8-byte header: the type first, then the
            /// payload length.
            /// </summary>
            private struct PacketHeader
            {
                public uint pType;
                public uint len;
            }

            public byte[] WritePacketHeaderFrame()
            {
                byte[] data = GetPacketHeaderFrame();
                stream.Write(data, 0, data.Length);
                return data;
            }


            /// <summary>
            /// Reads one whole event: its 8-byte header, then as many bytes as the header's payload
            /// length, however TCP splits or joins them.
            /// </summary>
            public bool ReadIsGood()
            {
                data = new byte[9999999];
                int bytes = 0;
                // Each read asks for at most need - bytes, so the running total reaches exactly 8
                // before need grows; at that point the length in bytes 4 to 7 is added, so a
                // length of 20 gives need 28. A read returning 0 or less ends the method with
                // false.
                for (int need = 8, read; bytes < need; bytes += read)
                {
                    if ((read = stream.Read(data, bytes, need - bytes)) <= 0)
                        return false;
                    if (bytes + read == 8)
                        need += (int)BitConverter.ToUInt32(data, 4);
                }

                if (bytes > 0)
                {                   
                    lastDataResponse = ExtractString(bytes);
                    return true;
                }

                return false;
            }

            private string ExtractString(int bytes)
            {
                
                string reading = System.Text.Encoding.UTF8.GetString(data, 0, bytes);

                // Without that marker the text is returned with every NUL removed; with it, the
                // text is cut at the first double NUL found from index 10 onward, dropping
                // everything after it.
                if (!reading.Contains("BinaryDataCount=1"))
                    return reading.Replace("\0","");

                int index_Of_Double_01 = reading.IndexOf("\0\0",10);

                return reading.Remove(index_Of_Double_01);
            }

            private  byte[] GetPacketHeaderFrame()
            {
                PacketHeader AddDestination = new PacketHeader();
                AddDestination.len = 0;
                AddDestination.pType = 25;
                return getBytes(AddDestination);
            }

            /// <summary>
            /// Copies the struct into unmanaged memory and then into a byte array of its marshalled
            /// size.
            /// </summary>
            static byte[] getBytes(object obj)
            {
                int length = Marshal.SizeOf(obj);
                byte[] array = new byte[length];
                IntPtr ptr = Marshal.AllocHGlobal(length);
                Marshal.StructureToPtr(obj, ptr, true);
                Marshal.Copy(ptr, array, 0, length);
                Marshal.FreeHGlobal(ptr);
                return array;
            }



            internal void Close()
            {
                stream.Close();
                client.Close();
            }
        }
    }
