/*
 * Holds one H.264 RTP payload plus what a frame needs to join payloads into an Annex B stream: how
 * many leading bytes to skip, whether a start code must be added, and the fragment position.
 * Reconstruct rewrites the payload in place only once, guarded by bReconstructed. The frame reads
 * DataHeadersSize and IsNALreq only after calling it.
 */
using System;
using Quasaren.Net.TorreTo.Common;

namespace Quasaren.Net.TorreTo.Rtp {
	public class H264Packet : RtpPacket {
		uint dataHeadersSize = 0;
		bool bFirstPacket = false;
		bool bLastPacket = false;
		bool bIsNALreq = false;
		byte nalType = 0;
		bool bReconstructed = false;
		public byte NalType {
			get { return nalType; }
			set { nalType = value; }
		}
		public bool IsNALreq {
			get { return bIsNALreq; }
			private set { bIsNALreq = value; }
		}
		public bool IsFirstPacket {
			get { return bFirstPacket; }
			set { bFirstPacket = value; }
		}
		public bool IsLastPacket {
			get { return bLastPacket; }
			set { bLastPacket = value; }
		}
		public uint DataHeadersSize {
			get { return dataHeadersSize; }
			set { dataHeadersSize = value; }
		}

		public H264Packet() {
		}
		
		public H264Packet(byte[] data) : base(data) {
		}

		public H264Packet(RtpPacket pkt, uint dataHeadersSize) : base(pkt){
			this.dataHeadersSize = dataHeadersSize;
		}

		public bool Reconstruct() {
			H264Packet pkt = this;
			if (!bReconstructed) {
				byte tmpVal = pkt.DataPointer[0];
				byte nalType = (byte)(tmpVal & 31);
				byte[] dta = null;
				switch (nalType) {
            case 24:    //STAP-A type
						if (pkt.DataPointer.Length < 3)
							break;
						int sz = 0;
						int len = pkt.DataPointer.Length - 1;
						int pos = 1;
						int resLen = 0;
						// Two passes over STAP-A units, each prefixed by a 16-bit big-endian size.
						// The first pass sums a start code plus each unit's length; the second
						// allocates dta and copies the units in. A unit whose size exceeds the
						// remaining bytes is skipped, and the walk stops once two or fewer bytes
						// remain.
						for(int pass=0; pass<2; pass++) {
							pos = 1;
							len = pkt.DataPointer.Length - 1;
							do {
								int subPktSize = pkt.DataPointer[pos++];
								subPktSize <<= 8;
								subPktSize |= pkt.DataPointer[pos++];
								len -= 2;
								if (subPktSize <= len) {
									if (pass == 0) {
										sz += AvcParser.NAL_INDICATOR.Length + subPktSize;
									}
									else {
										Array.Copy(AvcParser.NAL_INDICATOR, 0, dta, resLen, AvcParser.NAL_INDICATOR.Length);
										resLen += AvcParser.NAL_INDICATOR.Length;
										Array.Copy(pkt.DataPointer, pos, dta, resLen, subPktSize);
										resLen += subPktSize;
									}
								}
								pos += subPktSize;
								len -= subPktSize;
							}
							while (len > 2);
							if (pass == 0) {
								dta = new byte[sz];
							}
						}
						// The aggregated data already holds its start codes, so nothing is skipped
						// and IsNALreq stays false.
						if (dta != null) {
							dataHeadersSize = 0;
							pkt.DataPointer = dta;
						}
						break;
					 //Aggregation packets
					case 25://STAP-B
            case 26://MTAP-16
            case 27://MTAP-24
						dataHeadersSize = 3;
						break;
					case 28://FU-A
					case 29://FU-B
						if (pkt.DataPointer.Length < 2) {
							dataHeadersSize = (uint)pkt.DataPointer.Length;
							break;
						}
						byte byte0 = tmpVal;
						byte byte1 = pkt.DataPointer[1];
						bool s = (byte1 & 0x80) > 0;
						bool e = (byte1 & 0x40) > 0;
						byte type = (byte)(byte1 & 31);
						byte hdr = (byte)(byte0 & 0xE0);
						hdr += type;
						// For a start fragment, byte 1 becomes the rebuilt NAL header: F and NRI
						// from the FU indicator plus the original type. Skipping only byte 0 then
						// yields a normal NAL unit; for example, 0x7C 0x85 rebuilds 0x65.
						if (s) {
							pkt.DataPointer[1] = hdr;
							dataHeadersSize = 1;
							IsNALreq = !AvcParser.BeginsWithNalIndicator(pkt.DataPointer);
						}
						else {
							dataHeadersSize = 2;
						}
						break;
					default:
						dataHeadersSize = 0;
						IsNALreq = !AvcParser.BeginsWithNalIndicator(pkt.DataPointer);
						break;
				}
				bReconstructed = true;
			}
			return bReconstructed;
		}
	}
}
