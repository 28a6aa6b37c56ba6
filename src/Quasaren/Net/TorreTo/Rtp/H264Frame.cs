/*
 * Reassembles H.264 RTP payloads into an Annex B style byte stream and splits such a stream back
 * into RTP packets. AddPacket classifies each payload by the NAL type in the low five bits of its
 * first byte. It wraps the payload in an H264Packet that records how many leading bytes to skip
 * and whether it starts or ends a NAL unit, then queues it; a marker on a last packet completes
 * the frame. GetAssembledFrame reconstructs every queued packet, sizes the output, optionally
 * prefixes the custom header and drains the queue. CreatePackets runs the reverse path and feeds
 * the packets it generates back through AddPacket.
 */
using System;
using System.Drawing;
using System.Linq;
using Quasaren.Net.TorreTo.Common;

namespace Quasaren.Net.TorreTo.Rtp {
	public class H264Frame : RtpFrame {
		static byte[] NAL_INDICATOR = new byte[] { 0x0, 0x0, 0x1 };
		public static byte[] NAL_IDR_SLICE = new byte[] { 0x0, 0x0, 0x1, 0x65 };
		public static byte[] NAL_P_SLICE = new byte[] { 0x0, 0x0, 0x1, 0x61 };
		public static byte[] NAL_SPS = new byte[] { 0x0, 0x0, 0x1, 0x67 }; // Sequence parameter set
		public static byte[] NAL_SPS1 = new byte[] { 0x0, 0x0, 0x1, 0x27 };
		public static byte[] NAL_PPS = new byte[] { 0x0, 0x0, 0x1, 0x68 }; // Picture parameter set
		public static byte[] NAL_PPS1 = new byte[] { 0x0, 0x0, 0x1, 0x28 };

		private byte nal_unit_type = 0;
		private bool bCustomHdrNeeded = true;

		public H264Frame() {
		}

		/// <summary>
		/// True only when the last start fragment seen by AddPacket carried type 5; single-NAL
		/// packets do not update nal_unit_type.
		/// </summary>
		public bool IsIDR { get { return (nal_unit_type == 0x05) ? true : false; } }

		public bool CustomHeaderNeeded {
			get { return bCustomHdrNeeded; }
		}

		public override void AddPacket(RtpPacket p) {
			//NAL unit header (1 byte)
			//		nal_ref_idc (1100000b & header) >> 5
			//		NAL unit type	0 - unspecified
			//										1 - 23 Slice (I or P)
			//										24 STAP-A Single time
			//										25 STAP-B Single time
			//										26 MTAP-16 Multi time
			//										27 MTAP-24 Multi time
			//										28 FU-A (Fragmentation Units)
			//										29 FU-B Fragmentation Units

			if (p.DataPointer.Length < 1)
				return;
			byte type = (byte)(p.DataPointer[0] & 0x1F); //Set 3 high bits to 0
			bool beginsFrame = false;
			uint dataHeadersSize = 0;
			bool bIsLastPacket = false;
			bool bIsFirstPacket = false;
			int pLen = p.DataPointer.Length;
			bool bFragBegin = false;
			bool bFragEnd = false;
			bool bPacketAssessed = false;
			switch (type) {
				case 24: //STAP-A Single-time aggregation
					dataHeadersSize = 1;
					break;
				case 25: //STAP-B Single-time aggregation
				case 26: //MTAP-16 Multi-time aggregation
				case 27: //MTAP-24 Multi-time aggregation
					dataHeadersSize = 3;
					break;
				case 28: //FU-A Fragmentation units
				case 29: //FU-B Fragmentation units
					if (pLen < 2)
						return;
					bFragBegin = (p.DataPointer[1] & 0x80) > 0;
					bFragEnd = (p.DataPointer[1] & 0x40) > 0;
					// A start fragment skips only the FU indicator, because H264Packet.Reconstruct
					// rewrites the FU header byte into the rebuilt NAL header. Later fragments
					// skip both bytes and carry raw continuation data.
					if (bFragBegin) {
						dataHeadersSize = 1;
						if (pLen < dataHeadersSize)
							return;
						nal_unit_type = (byte)(p.DataPointer[1] & 0x1F);
						bIsFirstPacket = true;
					}
					else {
						dataHeadersSize = 2;
						if (pLen < dataHeadersSize)
							return;
						bIsFirstPacket = false;
					}
					bIsLastPacket = bFragEnd;
					break;
				default://Simple packet
					// Once an SPS or PPS arrives in a single-NAL packet, the frame stops prefixing
					// the custom header, and nothing here sets the flag back.
					if (type == 7 || type == 8)
						bCustomHdrNeeded = false;//SPS/PPS present, no custom header needed
					bIsFirstPacket = bIsLastPacket = true;
          bPacketAssessed = true;
					break;
			}
			H264Packet packet = new H264Packet(p, dataHeadersSize);
			packet.IsFirstPacket = bIsFirstPacket;
			packet.IsLastPacket = bIsLastPacket;
			packet.NalType = type;
			AddPacketToQueue(packet);
			// A fragmented unit completes the frame only on its end fragment with the marker set.
			// Aggregation packets never set IsLastPacket, so on their own they never complete a
			// frame.
			if (p.Marker && bIsLastPacket) {
				FrameComplete = true;
			}
		}

		public override byte[] GetAssembledFrame() {
			H264Packet packet;
			uint headerSize;
			byte[] customHdr = GetCustomHeader();
			uint pos = 0;
			bool bRawFrameData = false;
			int resultSize = 0;
			// Sizing pass: Reconstruct makes each packet's DataPointer and DataHeadersSize final.
			// Each packet then adds its bytes beyond the skipped header, plus three for a start
			// code when IsNALreq is set.
			foreach (H264Packet pkt in sl.Values) {
				pkt.Reconstruct();
				resultSize += pkt.DataPointer.Length - (int)pkt.DataHeadersSize;
				if(pkt.IsNALreq)
					resultSize += NAL_INDICATOR.Length;
			}
			byte[] nalIndicator = null;
			if (customHdr != null && CustomHeaderNeeded) {
				resultSize += customHdr.Length;
				// When the custom header is used and the first packet will not emit its own start
				// code, one start code is placed between the header and that packet's data.
				if (this.PacketCount > 0 && !((H264Packet)Packets[0]).IsNALreq) {
					nalIndicator = NAL_INDICATOR;
				}
			}
			if(nalIndicator != null)
				resultSize += nalIndicator.Length;
			// Totals below five bytes yield null and leave the queued packets untouched.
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
			// Drains the queue in order; the loop ends only because GetNextPacket lowers
			// PacketCount. The packets are therefore consumed and disposed, and a second call
			// finds an empty queue. The array is trimmed when fewer bytes were written than
			// counted, and null is returned when nothing was written.
			while (true) {
				if (this.PacketCount == 0) {
					if (pos > 0) {
						if (pos != resultSize)
							Array.Resize<byte>(ref result, (int)pos);
						break;
					}
					return null;
				}
				packet = (H264Packet)GetNextPacket();
				headerSize = packet.DataHeadersSize;
				if (packet.IsNALreq) {
					Array.Copy(NAL_INDICATOR, 0, result, pos, NAL_INDICATOR.Length);
					pos += (uint)NAL_INDICATOR.Length;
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
			H264Packet p = null;
			int pos = 0;
			uint sequence = 1;
      sl.Clear();
			// Two bytes of each packet's room are reserved for the FU indicator and FU header
			// written in front of every fragment.
			int payloadSize = (RtpPacket.MAX_PACKET_SIZE - RtpPacket.FIXED_HEADER_SIZE) - 2;
			byte nalVal = 0, fragVal = 0, hdr0 = 0;
			bool createCustomHdr = true;
			byte[] replacementHdr = new byte[2];
			int foundPos;
			int pktSize = payloadSize;
			int curPktLim = 0;
			while (true) {
				if (pos >= buffer.Length) {
					break;
				}
				if (pos >= curPktLim) {
					// At a NAL boundary, find the next start code within a 512-byte span from pos
					// and step past it. The unit then runs to the following start code or the
					// buffer end, and curPktLim marks that end.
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
						nalVal = (byte)(buffer[pos] & 0x1F);
						// A unit that fits goes out whole as one single-NAL packet, and pos jumps
						// to curPktLim. A larger unit has its header byte consumed into hdr0, so
						// the fragments below carry only the remaining bytes.
						if (size <= (payloadSize + 2)) {
							p = new H264Packet();
							p.SequenceNumber = sequence++;
							p.DataPointer = new byte[size];
							Array.Copy(buffer, pos, p.DataPointer, 0, size);
							AddPacket(p);
							pos += size;
						}
						else {
							hdr0 = buffer[pos++];
							fragVal = buffer[pos];
							createCustomHdr = true;
						}
					}
					continue;
				}
				p = new H264Packet();
				// Final fragment: the start bit is cleared and the end bit set. A fragmented unit
				// still has more than payloadSize bytes after its header, so the first fragment
				// always takes the else branch, and no packet carries both bits.
				if ((curPktLim - pos) <= payloadSize) {
					pktSize = curPktLim - pos;
					replacementHdr[1] &= 0x7F;
					replacementHdr[1] |= 0x40;
				}
				else {
					pktSize = payloadSize;
					if (createCustomHdr) {
						createCustomHdr = false;
						// The FU indicator keeps the F and NRI bits of the original header with
						// type 28, and the FU header holds the original type plus the start bit.
						// Example: header 0x65 gives 0x7C and 0x85, then 0x05 for middle fragments
						// and 0x45 for the last.
						replacementHdr[0] = (byte)((hdr0 & 0xE0) | 0x1c);
						replacementHdr[1] = (byte)((hdr0 & 0x1F) | 0x80);
					}
					else {
						replacementHdr[1] &= 0x7F;
					}
					p.Marker = false;
				}
				p.SequenceNumber = sequence++;
				p.DataPointer = new byte[pktSize + 2];
				p.DataPointer[0] = replacementHdr[0];
				p.DataPointer[1] = replacementHdr[1];
				Array.Copy(buffer, pos, p.DataPointer, 2, pktSize);
				AddPacket(p);
				pos += pktSize;
			}
			// Only the final packet of the whole buffer gets the marker bit.
			if (Packets.Count > 0)
				Packets.Last().Marker = true;
			return true;
		}

		#region Resolution
		public static Size ReadResolution(byte[] data, int searchRange = -1) {
			int pos = 0;
			int dataSize = data.Length;
			if (searchRange > 0)
				dataSize = Math.Min(searchRange, data.Length);
			// searchRange limits the start-code search. When a start code is found, the byte after
			// it is read as the NAL header, and only an SPS (type 7) is parsed, starting right
			// after that header byte.
			bool indicator3b = BitStream.FindBytes(data, 0, dataSize, AvcParser.NAL_INDICATOR, out pos);
			if(indicator3b)
				pos += 3;
			byte nalVal = 0;
			nalVal = (byte)(data[pos] & 0x1F);
			if (nalVal == 7) {
				AvcParser.H264_SPS sps = AvcParser.H264_SPS.FromBinary(data, pos + 1);
				if (sps != null) {
					return new Size(sps.Width, sps.Height);
				}
			}
			return Size.Empty;
		}
		#endregion
	}
}
