/*
 * Reassembles HEVC RTP payloads into a start-code-delimited byte stream and packetizes such a
 * stream back into RTP packets. It mirrors the H.264 frame, but the NAL header is two bytes, with
 * the type in bits 1 to 6 of the first byte. AddPacket classifies each payload and remembers the
 * latest VPS, SPS and PPS payloads. It marks the frame IDR from a type 19 start fragment and
 * queues an HevcPacket with its skip size and fragment flags. GetAssembledFrame reconstructs and
 * drains that queue, and GetIFrameHeader joins the stored parameter sets. The static helpers
 * search raw streams for parameter sets and the picture size.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Quasaren.Net.TorreTo.Common;

namespace Quasaren.Net.TorreTo.Rtp {
	public class HevcFrame : RtpFrame {
		public static readonly byte[] NAL_INDICATOR = new byte[] { 0x00, 0x00, 0x01 }; //3 byte indicator
		public const byte NAL_SPS = 33; //Sequence parameter set 67 opcode in h.264
		public const byte NAL_PPS = 34; //picture parameter set 68 opcode in h.264
    public const byte NAL_VPS = 32; //video parameter set HEVC
		public const byte NAL_SEI = 39; //Supplemental Enhancenement Info
		public const byte NAL_MASK = 126; //0x7e, 0111 1110: 6 bits used as NAL unit type

		private byte nal_unit_type = 0; //6 bit type indicator

		private byte[] dataSPS = null;
		private byte[] dataPPS = null;
		private byte[] dataVPS = null;

		#region Search functions

		public static byte[] FindSPS(byte[] data) {
			// The type is shifted left one bit to line up with NAL_MASK, which selects the type
			// bits of the first header byte. FindPPS and FindVPS work the same way.
			return AvcParser.FindNal((byte)(NAL_SPS << 1), data, NAL_MASK);
		}

		public static byte[] FindPPS(byte[] data) {
			return AvcParser.FindNal((byte)(NAL_PPS << 1), data, NAL_MASK);
		}

		public static byte[] FindVPS(byte[] data) {
			return AvcParser.FindNal((byte)(NAL_VPS << 1), data, NAL_MASK);
		}

		/// <summary>
		/// True only when FindNalIndex returns a non-negative index for an SPS header, with 512 as
		/// its last argument.
		/// </summary>
		public static bool IsFullFrame(byte[] data) {
			if (AvcParser.FindNalIndex((byte)(NAL_SPS << 1), data, NAL_MASK, 512) < 0)
				return false;
			return true;
		}

		public static Size ReadResolution(byte[] data) {
			byte[] nalData = FindSPS(data);
			if (nalData != null) {
				AvcParser.HEVC_SPS sps = AvcParser.HEVC_SPS.FromBinary(nalData, 0);
				if (sps != null) {
					return new Size(sps.Width, sps.Height);
				}
			}
			return Size.Empty;
		}

		#endregion

		#region Frame header handling

		public bool HaveSPS {
			get {
				if (dataSPS != null)
					return true;
				return false;
			}
		}

		public bool HavePPS {
			get {
				if (dataPPS != null)
					return true;
				return false;
			}
		}

		public bool HaveVPS {
			get {
				if (dataVPS != null)
					return true;
				return false;
			}
		}

		public bool IsNewIFrameHeader {
			get {
				if (HavePPS && HaveSPS && HaveVPS)
					return true;
				return false;
			}
		}

		/// <summary>
		/// Returns null until a VPS, SPS and PPS have all been seen. The stored payloads already
		/// begin with their NAL headers, so each one only gets a start code in front, in VPS, SPS,
		/// PPS order.
		/// </summary>
		public byte[] GetIFrameHeader() {
			if (IsNewIFrameHeader) {
				List<byte> outBuffer = new List<byte>();
				outBuffer.AddRange(NAL_INDICATOR);
				outBuffer.AddRange(dataVPS);
				outBuffer.AddRange(NAL_INDICATOR);
				outBuffer.AddRange(dataSPS);
				outBuffer.AddRange(NAL_INDICATOR);
				outBuffer.AddRange(dataPPS);
				return outBuffer.ToArray();
			}
			else
				return null;
		}
		#endregion

		bool bCustomHdrNeeded = true;

		public HevcFrame() {
		}

		public bool IsIDR { get; set; }

		public bool CustomHeaderNeeded {
			// The custom header goes in front only for an IDR frame that still lacks an SPS or PPS
			// of its own.
			get { return IsIDR && (!HaveSPS || !HavePPS); }
		}

		public override void AddPacket(RtpPacket p) {
			//NAL unit header (2 byte)
			//		nal_unit_type 0x7e 126 01111110 - first byte of header
			//		layer_id
			//		layer_temporal_id -1
			byte type = (byte)(((p.DataPointer[0] & NAL_MASK) >> 1));//payload header mask 0111 1110, 6 bit NAL unit type
			uint dataHeadersSize = 0;
			bool beginsFrame = false;
			bool bIsLastPacket = false;
			int pLen = p.DataPointer.Length;
			bool bIsFirstPacket = false;
			bool bIsNALreq = false;

			bool bIsFragment = false;
			bool bFragBegin = false;
			bool bFragEnd = false;
			bool bExpectDON = false;
			bool bConstainsNalType = false;
			// Parameter sets are stored whole, payload header included, and replace any earlier
			// one. They also keep a marked single-NAL packet from completing the frame.
			if (type == NAL_SPS) {
				dataSPS = p.DataPointer;
				bConstainsNalType = true;
			}
			else if (type == NAL_PPS) {
				dataPPS = p.DataPointer;
				bConstainsNalType = true;
			}
			else if (type == NAL_VPS) {
				dataVPS = p.DataPointer;
				bConstainsNalType = true;
			}
			else if (type == NAL_SEI) {
				bConstainsNalType = true;
			}

			switch (type) {
				case 48:// Aggregated - SPS, PPS, VPS, SEI
					// bExpectDON starts false and is never changed here, so the header sizes
					// without DON fields are the ones that apply.
					if (bExpectDON) {
						if (pLen < 4)
							return;
						int TotalLength = (p.DataPointer[2] << 8) | p.DataPointer[3];
						dataHeadersSize = 4; // program length 16 bit
					}
					else {
						dataHeadersSize = 2; // header length 16 bit
					}
					break;
				case 49:// Fragmentation units
					if (pLen < 3)
						return;
					// The FU header is byte 2: its top two bits are the start and end flags and
					// its low six bits the original NAL type. A start fragment skips one byte;
					// later fragments skip the two-byte payload header plus the FU header.
					bFragBegin = (p.DataPointer[2] & 0x80) > 0; //10000000 b
					bFragEnd = (p.DataPointer[2] & 0x40) > 0; // 01000000 b
					if (bFragBegin) {
						bIsFirstPacket = beginsFrame = true;
						nal_unit_type = (byte)(p.DataPointer[2] & 63); // 6 bit field  63 = 111111b
						if (nal_unit_type == 19) {
							IsIDR = true;
						}
						if (bExpectDON) {
							if (pLen < 5)
								return;
							int TotalLength = (p.DataPointer[3] << 8) | p.DataPointer[4];
							dataHeadersSize = 3; /* PayloadHdr (Type=49) */
						}
						else {
							dataHeadersSize = 1; /* PayloadHdr (Type=49) */
						}
					}
					else {
						bIsFirstPacket = beginsFrame = false;
						if (bExpectDON) {
							if (pLen < 5)
								return;
							int TotalLength = (p.DataPointer[3] << 8) | p.DataPointer[4];
							dataHeadersSize = 5; // PayloadHdr (Type=49) and DONL
						}
						else {
							dataHeadersSize = 3;// PayloadHdr (Type=49) and DONL
						}
					}
					bIsLastPacket = bFragEnd;
					break;
				default:
					// A single-NAL packet always needs a start code in front, and a marked one
					// completes the frame unless it is a parameter set or SEI.
					if (p.Marker && !bConstainsNalType)
						FrameComplete = true;
					bIsFirstPacket = bIsLastPacket = beginsFrame = true;
					bIsNALreq = true;
					bIsFragment = false;
					break;
			}
			HevcPacket pkt = new HevcPacket(p, dataHeadersSize);
			pkt.ExpectDONFields = bExpectDON;
			pkt.IsFirstPacket = bIsFirstPacket;
			pkt.IsLastPacket = bIsLastPacket;
			pkt.IsNALreq = bIsNALreq;
			pkt.NalType = type;
			AddPacketToQueue(pkt);
			// A fragmented unit completes the frame only when its end fragment carries the marker.
			if (p.Marker && bFragEnd) {
				FrameComplete = true;
			}
		}

		/// <summary>
		/// Assemble packet payload data into frame
		/// </summary>
		public override byte[] GetAssembledFrame() {
			HevcPacket packet;
			uint headerSize;
			byte[] customHdr = GetCustomHeader();
			uint pos = 0;
			int resultSize = 0;
			// Sizing pass: after Reconstruct, each packet contributes its bytes beyond
			// DataHeadersSize, plus three for a start code when IsNALreq is set.
			foreach (HevcPacket pkt in sl.Values) {
				pkt.Reconstruct();
				resultSize += pkt.DataPointer.Length - (int)pkt.DataHeadersSize;
				if (pkt.IsNALreq)
					resultSize += NAL_INDICATOR.Length;
			}
			byte[] nalIndicator = null;
			if (customHdr != null && CustomHeaderNeeded) {
				resultSize += customHdr.Length;
				if (this.PacketCount > 0 && !((HevcPacket)Packets[0]).IsNALreq)
					nalIndicator = AvcParser.NAL_INDICATOR;
			}
			if (nalIndicator != null)
				resultSize += nalIndicator.Length;
			// Below five bytes the method returns null and leaves the queue untouched.
			if (resultSize < 5)
				return null;
			byte[] result = new byte[resultSize];
			if (customHdr != null && CustomHeaderNeeded) {
				Array.Copy(customHdr, 0, result, pos, customHdr.Length);
				pos += (uint)customHdr.Length;
				if (nalIndicator != null) {
					Array.Copy(nalIndicator, 0, result, pos, nalIndicator.Length);
					pos += (uint)nalIndicator.Length;
				}
			}
			// Drains the queue through GetNextPacket and disposes each packet, so a frame can be
			// assembled only once. The buffer is trimmed when fewer bytes were written than
			// counted.
			while (true) {
				if (this.PacketCount == 0) {
					if (pos > 0) {
						if (pos != resultSize)
							Array.Resize<byte>(ref result, (int)pos);
						break;
					}
					return null;
				}
				packet = (HevcPacket)GetNextPacket();
				headerSize = packet.DataHeadersSize;
				if (packet.IsNALreq) {
					Array.Copy(AvcParser.NAL_INDICATOR, 0, result, pos, AvcParser.NAL_INDICATOR.Length);
					pos += (uint)AvcParser.NAL_INDICATOR.Length;
				}
				Array.Copy(packet.DataPointer, headerSize, result, pos, packet.DataSize - headerSize);
				pos += packet.DataSize - headerSize;
				if (packet != null) {
					packet.Dispose();
				}
			}
			return result;
		}

		public override void CreatePackets(byte[] data) {
			CreatePacketsPacketizationMode1(data);
		}

		public override byte[] GetCustomHeader() {
			return base.GetCustomHeader();
		}

		protected bool CreatePacketsPacketizationMode1(byte[] buffer) {
			HevcPacket p = null;
			int pos = 0;
			uint sequence = 1;
			sl.Clear();
			int payloadSize = (RtpPacket.MAX_PACKET_SIZE - RtpPacket.FIXED_HEADER_SIZE) - 2;
			byte nalVal = 0, nalVal1 = 0, nalVal2 = 0, hdr0 = 0;
			bool createCustomHdr = true;
			byte[] replacementHdr = new byte[3];
			int foundPos;
			int pktSize = payloadSize;
			int curPktLim = 0;
			while (true) {
				if (pos >= buffer.Length) {
					break;
				}
				// At a NAL boundary, find the next start code within a 512-byte span, step past
				// it, and measure the unit up to the following start code or the buffer end.
				// curPktLim marks where the unit stops.
				if (pos >= curPktLim) {
					if (!BitStream.FindBytes(buffer, pos, 512, AvcParser.NAL_INDICATOR, out pos)) {
						break;
					}
					pos += AvcParser.NAL_INDICATOR.Length;
					int size = 0;
					if (!BitStream.FindBytes(buffer, pos, buffer.Length - pos, AvcParser.NAL_INDICATOR, out foundPos))
						size = buffer.Length - pos;
					else
						size = foundPos - pos;
					curPktLim = pos + size;
					if (size < 0) {
						break;
					}
					if (size > 0) {
						nalVal = (byte)((buffer[pos] & NAL_MASK) >> 1);
						// A unit that fits goes out whole. A larger one has both header bytes
						// consumed into hdr0 and nalVal1, so fragments carry only the body, and
						// nalVal keeps the type for the FU header.
						if (size <= (payloadSize + 2)) {
							p = new HevcPacket();
							p.SequenceNumber = sequence++;
							p.DataPointer = new byte[size];
							Array.Copy(buffer, pos, p.DataPointer, 0, size);
							AddPacket(p);
							pos += size;
						}
						else {
							hdr0 = buffer[pos++];
							nalVal1 = buffer[pos++];
							nalVal2 = buffer[pos];
							nalVal = (byte)((hdr0 & NAL_MASK) >> 1);
							createCustomHdr = true;
						}
					}
					continue;
				}
				p = new HevcPacket();
				// A fragmented unit still has more than payloadSize bytes after its header, so the
				// first fragment always takes the else branch, and start and end bits never meet
				// in one packet.
				if ((curPktLim - pos) <= payloadSize) {
					pktSize = curPktLim - pos;
					replacementHdr[2] &= 0x7F;
					replacementHdr[2] |= 0x40;
				}
				else {
					pktSize = payloadSize;
					if (createCustomHdr) {
						createCustomHdr = false;
						// The payload header keeps the F bit and the top layer-id bit of the
						// original first byte with type 49, byte 1 is copied, and the FU header
						// holds the original type with the start bit. Example: header 0x26 0x01
						// gives 0x62 0x01 0x93, then 0x13 for middle fragments and 0x53 for the
						// last.
						replacementHdr[0] = (byte)((hdr0 & 0x81)|(49 << 1));
						replacementHdr[1] = nalVal1;
						replacementHdr[2] = (byte)(nalVal | 0x80);
					}
					else {
						replacementHdr[2] &= 0x7F;
					}
					p.Marker = false;
				}
				p.SequenceNumber = sequence++;
				p.DataPointer = new byte[pktSize + 3];
				p.DataPointer[0] = replacementHdr[0];
				p.DataPointer[1] = replacementHdr[1];
				p.DataPointer[2] = replacementHdr[2];
				Array.Copy(buffer, pos, p.DataPointer, 3, pktSize);
				AddPacket(p);
				pos += pktSize;
			}
			// Only the final packet of the whole buffer gets the marker bit.
			if (Packets.Count > 0)
				Packets.Last().Marker = true;
			return true;
		}
	}
}
