/*
 * Tracks 16-bit RTP sequence numbers and extends them to 32 bits by counting how often the counter
 * has wrapped. Each call to GetNextSequenceNumber updates the shared state and classifies the
 * arrival as in order, misordered or a large jump. GetState reports the class from the latest
 * call.
 */
namespace Quasaren.Net.TorreTo.Rtp {
	public class ExtendedSequenceNumber {

		ushort bad_seq;
		bool firstRun;
		ushort max_dropout;
		ushort max_misorder;
		ushort max_seq;
		SequenceState state;
		uint wrap_around_count;

		public ExtendedSequenceNumber() {
			max_dropout = 3000;
			max_misorder = 100;
			wrap_around_count = 0;
			bad_seq = 0;
			max_seq = 0;

			firstRun = true;
		}

		public uint GetNextSequenceNumber(ushort seq) {
			if (firstRun) {
				max_seq = (ushort)(seq - 1);
				firstRun = false;
			}

			// Forward distance from the highest number seen, taken modulo 65536. Example: max_seq
			// 65530 and seq 5 give 11, which is below max_dropout, so a wrap is counted and 5 +
			// 65536 = 65541 is returned.
			ushort delta = (ushort)(seq - max_seq);

			if (delta < max_dropout) {
				/* in order, with permissible gap */
				if (seq < max_seq) {
					/*
					* Sequence number wrapped - count another 64K cycle.
					*/
					wrap_around_count++;
				}
				max_seq = seq;
				state = SequenceState.SEQUENCE_OK;
				return (uint) seq + wrap_around_count * 65536;

			} else if (delta > (uint)(65535 - max_misorder)) {
				/* slightly older packet, misordered */
				state = SequenceState.SEQUENCE_MISORDERED;
				return (uint) seq + wrap_around_count * 65536;

			} else {
				/* very large jump */
				if (seq == bad_seq) {
					/* two sequential packets after a large jump */
					max_seq = seq;
					state = SequenceState.SEQUENCE_EQUAL;
					return (uint) seq + wrap_around_count * 65536;
				} else {
					bad_seq = (ushort)(seq + 1);
					return (uint) seq + wrap_around_count * 65536;
				}
			}
		}

		public SequenceState GetState() {
			return state;
		}

		public void SetParameters(ushort maxDropout, ushort maxMisorder) {
			max_dropout = maxDropout;
			max_misorder = maxMisorder;
		}

		public void SetState(SequenceState val) {
			state = val;
		}
	}
}
