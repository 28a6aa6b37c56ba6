using System;
using Quasaren.Net.TorreTo.Common;

namespace Quasaren.Net.TorreTo.Rtp {
	/// <summary>
	/// An H.265 RTP packet (RFC 7798) with what HevcFrame learnt about it: how many payload
	/// header bytes to skip and whether the NAL unit needs a start code in front. Reconstruct turns
	/// an aggregation packet into start-code separated NAL units and writes the NAL unit header of a
	/// first fragmentation unit back in front of its data.
	/// </summary>
	public class HevcPacket : RtpPacket {
		uint dataHeadersSize = 0;
		bool bFirstPacket = false;
		bool bLastPacket = false;
		bool bIsNALreq = false;
		bool bExpectDON = false;
		byte nalType = 0;
		bool bReconstructed = false;

		public byte NalType {
			get { return nalType; }
			set { nalType = value; }
		}
		public bool IsNALreq {
			get { return bIsNALreq; }
			set { bIsNALreq = value; }
		}
		public bool IsFirstPacket {
			get { return bFirstPacket; }
			set { bFirstPacket = value; }
		}
		public bool IsLastPacket {
			get { return bLastPacket; }
			set { bLastPacket = value; }
		}
		/// <summary>
		/// The session carries DONL/DOND fields (sprop-max-don-diff above 0).
		/// </summary>
		public bool ExpectDONFields {
			get { return bExpectDON; }
			set { bExpectDON = value; }
		}
		public uint DataHeadersSize {
			get { return dataHeadersSize; }
			set { dataHeadersSize = value; }
		}

		public HevcPacket() {
		}

		public HevcPacket(RtpPacket pkt, uint dataHeadersSize) : base(pkt) {
			this.dataHeadersSize = dataHeadersSize;
		}

		public bool Reconstruct() {
			if (bReconstructed || DataPointer.Length < 2)
				return bReconstructed;
			byte type = (byte)((DataPointer[0] & HevcFrame.NAL_MASK) >> 1);
			switch (type) {
				case 48: {  // AP: PayloadHdr, [DONL], then (size, NAL unit) pairs with [DOND] between
					int pos = 2 + (bExpectDON ? 2 : 0);
					byte[] dta = new byte[DataPointer.Length * 2];
					int resLen = 0;
					bool first = true;
					while (true) {
						if (!first && bExpectDON)
							pos += 1;
						first = false;
						if (pos + 2 > DataPointer.Length)
							break;
						int size = (DataPointer[pos] << 8) | DataPointer[pos + 1];
						pos += 2;
						if (size == 0 || pos + size > DataPointer.Length)
							break;
						Array.Copy(AvcParser.NAL_INDICATOR, 0, dta, resLen, AvcParser.NAL_INDICATOR.Length);
						resLen += AvcParser.NAL_INDICATOR.Length;
						Array.Copy(DataPointer, pos, dta, resLen, size);
						resLen += size;
						pos += size;
					}
					Array.Resize(ref dta, resLen);
					DataPointer = dta;
					dataHeadersSize = 0;
					bIsNALreq = false;
					break;
				}
				case 49: {  // FU: PayloadHdr, FU header (S, E, FuType), [DONL], data
					if (DataPointer.Length < 3)
						break;
					bool start = (DataPointer[2] & 0x80) > 0;
					if (start) {
						// The NAL unit header is the payload header with the FU type in place of 49,
						// written just before the data.
						byte fuType = (byte)(DataPointer[2] & 0x3F);
						byte hdr0 = (byte)((DataPointer[0] & 0x81) | (fuType << 1));
						byte hdr1 = DataPointer[1];
						int at = bExpectDON ? 3 : 1;
						DataPointer[at] = hdr0;
						DataPointer[at + 1] = hdr1;
						dataHeadersSize = (uint)at;
						bIsNALreq = true;
					}
					break;
				}
				default:
					dataHeadersSize = 0;
					bIsNALreq = !AvcParser.BeginsWithNalIndicator(DataPointer);
					break;
			}
			bReconstructed = true;
			return bReconstructed;
		}
	}
}
