/*
 * Packetizes one H.264 NAL unit per call into an RtpFrame for sending. SSRC, payload type and MTU
 * are fixed at construction. Timestamp and sequence number start at random values and carry over
 * between calls, so each call continues the same stream. A NAL that fits in mtu + 1 bytes becomes
 * one marked packet; a larger one is split into FU-A fragments.
 */
using System;
using Quasaren.Net.TorreTo.Common;

namespace Quasaren.Net.TorreTo.Rtp {
	public class H264FrameCreator {
		uint timestamp;
		uint currentSequence;
		uint ssrc;
		uint seqnum;
		uint clock;
		uint framerate;
		int mtu;
		bool isLazy;
		uint payloadType;

		public H264FrameCreator(int mtuSize, uint SSRC, uint clockResolution, uint framerate, uint payloadType) {
			mtu = mtuSize;
			ssrc = SSRC;
			clock = clockResolution;
			this.framerate = framerate;
			this.payloadType = payloadType;
			Random rand = new Random(DateTime.Now.Millisecond);
			timestamp = (uint)rand.Next();
			seqnum = (uint)rand.Next();
		}

		public RtpFrame CreatePacketizationMode1Frames(byte[] buffer) {
			uint nal_size, frag_size;
			RtpPacket p, p1;
			uint offset = 0;
			// Skips a leading run of zero bytes and a following 0x01. A run of more than one zero
			// that is not ended by 0x01 rejects the buffer with null.
			if (buffer[0] == 0) {
				while (buffer[offset] == 0) {
					offset++;
				}
				if (buffer[offset] == 1) {
					offset++;
				}
				else if (offset > 1) {
					return null;
				}
			}
			byte nalu_header = buffer[offset];
			nal_size = (uint)buffer.Length - offset;
			RtpFrame result = new RtpFrame();
			if (nal_size <= mtu + 1) {
				p1 = new RtpPacket();
				p1.SSRC = ssrc;
				p1.Timestamp = timestamp;
				p1.SequenceNumber = seqnum;
				p1.PayloadType = (int)payloadType;
				p1.Marker = true;
				seqnum++;
				// Every call advances the timestamp by one frame period; for example, clock 90000
				// and framerate 25 add 3600.
				timestamp += (uint)((double)clock / (double)framerate);
				p1.DataPointer = new byte[nal_size];
				Array.Copy(buffer, offset, p1.DataPointer, 0, nal_size);
				result.AddPacket(p1);
				return result;
			}
			else {
				offset++; // Skip the nal unit byte
				bool first_packet = true;
				byte[] fuaheader = new byte[2];
				fuaheader[0] = (byte)((nalu_header & 0xe0) + 28); // nal_unit_type = 28 (fragmentation unit (FU-A))
				frag_size = (uint)mtu;

				// Each fragment carries up to mtu bytes after the two FU bytes. Example: mtu 1400
				// and a 3000-byte NAL leave 2999 bytes after the header. They are sent as 1400
				// bytes with the start bit, then 1400, then 199 with the end bit and marker.
				while (offset < buffer.Length) {
					p = new RtpPacket();
					if (buffer.Length - offset <= mtu) {
						frag_size = (uint)buffer.Length - offset;
						fuaheader[1] = (byte)((nalu_header & 0x1F) | (byte)0x40); // End of FU-A: (nalu_header &0x1F) + 0b0100000b
						p.Marker = true;
					}
					else {
						frag_size = (uint)mtu;
						if (first_packet) {
							first_packet = false;
							fuaheader[1] = (byte)((nalu_header & 0x1F) | (byte)0x80); //Start: (nalu_header & 0x1F) + 0b10000000
						}
						else {
							fuaheader[1] = (byte)(nalu_header & 0x1F);
						}
						p.Marker = false;
					}
					p.SSRC = ssrc;
					p.Timestamp = timestamp;
					p.SequenceNumber = seqnum;
					p.PayloadType = (int)payloadType;
					seqnum++;
					p.DataPointer = new byte[frag_size + 2];
					p.DataPointer[0] = fuaheader[0];
					p.DataPointer[1] = fuaheader[1];
					Array.Copy(buffer, offset, p.DataPointer, 2, frag_size);
					result.AddPacket(p);
					offset += frag_size;
				}
				timestamp += (uint)((double)clock / (double)framerate);
				return result;
			}
		}
	}
}
