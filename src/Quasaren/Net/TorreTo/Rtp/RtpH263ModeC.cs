/*
 * Holds the RTP H.263 mode C header fields as plain properties and packs them bit by bit into a
 * byte buffer. Parsing decodes nothing and only skips the header, so the values come only from the
 * setters. ToByteArray lets the base class write first and then continues at the offset the base
 * call leaves.
 */
namespace Quasaren.Net.TorreTo.Rtp
{
    /// <summary>
    /// None of the properties below are read during parsing; ToByteArray writes them in the
    /// 12-byte mode C layout.
    /// </summary>
    public class RtpH263ModeC : RtpH263ModeBase
    {
        /// <summary>
        /// Each field backs one property with no range check. Values wider than their bit field are
        /// cut down only when ToByteArray masks them.
        /// </summary>
        private bool advancedPrediction;
        private int differentialQuantizationParameter;
        private int gobn;
        private int hmv1;
        private int hmv2;
        private bool intercoded;
        private int mba;
        private int quant;
        private bool syntaxBasedArithmeticCoding;
        private int temporalReferenceBFrame;
        private int temporalReferencePFrame;
        private bool unrestrictedMotionVector;
        private int vmv1;
        private int vmv2;

        public RtpH263ModeC():base()
        { }

        public bool AdvancedPrediction
        {
            get { return this.advancedPrediction; }
            set { this.advancedPrediction = value; }
        }

        public int DifferentialQuantizationParameter
        {
            get { return this.differentialQuantizationParameter; }
            set { this.differentialQuantizationParameter = value; }
        }

        public int GOBN
        {
            get { return this.gobn; }
            set { this.gobn = value; }
        }

        public int HMV1
        {
            get { return this.hmv1; }
            set { this.hmv1 = value; }
        }

        public int HMV2
        {
            get { return this.hmv2; }
            set { this.hmv2 = value; }
        }

        public bool Intercoded
        {
            get { return this.intercoded; }
            set { this.intercoded = value; }
        }

        public int MBA
        {
            get { return this.mba; }
            set { this.mba = value; }
        }

        public int QUANT
        {
            get { return this.quant; }
            set { this.quant = value; }
        }

        public bool SyntaxBasedArithmeticCoding
        {
            get { return this.syntaxBasedArithmeticCoding; }
            set { this.syntaxBasedArithmeticCoding = value; }
        }

        public int TemporalReferenceBFrame
        {
            get { return this.temporalReferenceBFrame; }
            set { this.temporalReferenceBFrame = value; }
        }

        public int TemporalReferencePFrame
        {
            get { return this.temporalReferencePFrame; }
            set { this.temporalReferencePFrame = value; }
        }

        public bool UnrestrictedMotionVector
        {
            get { return this.unrestrictedMotionVector; }
            set { this.unrestrictedMotionVector = value; }
        }

        public int VMV1
        {
            get { return this.vmv1; }
            set { this.vmv1 = value; }
        }

        public int VMV2
        {
            get { return this.vmv2; }
            set { this.vmv2 = value; }
        }

        /// <summary>
        /// Moves offset 12 bytes ahead without reading them and without calling the base parse. F,
        /// PB, SBit, EBit, Src and the properties above therefore keep their earlier values. Before
        /// calling this, the caller checks that 14 bytes remain from the start of the header.
        /// </summary>
        public override void ParseData(byte[] buffer, ref int offset)
        {
            offset = offset + 12;
        }

        /// <summary>
        /// Writes the 12-byte mode C header (RFC 2190, 5.3) and moves offset past it.
        /// </summary>
        public override void ToByteArray(byte[] buffer, ref uint offset)
        {
            // The base call writes its part first and leaves offset at the byte whose low 5 bits
            // receive QUANT. The |= keeps any bits already in that byte.
            base.ToByteArray(buffer, ref offset);
            buffer[offset++] |= (byte)(this.QUANT & 31);
            // MBA is split into 3 high bits here and 6 low bits in the next byte. For GOBN 5 and
            // MBA 300, this byte is 40 | 4 = 44 and the next is (300 & 63) << 2 = 176.
            buffer[offset++] = (byte)(((this.GOBN & 31) << 3) | ((this.MBA >> 6) & 7));
            buffer[offset++] = (byte)((this.MBA & 63) << 2);
            // The four flags take bits 7 to 4, and the top 4 of HMV1's 7 bits fill the rest. HMV1
            // 100 gives 12 here and (100 & 7) << 5 = 128 in the next byte.
            buffer[offset++] = (byte)((Convert.ToByte(this.Intercoded) << 7) | (Convert.ToByte(this.UnrestrictedMotionVector) << 6) |
                                      (Convert.ToByte(this.SyntaxBasedArithmeticCoding) << 5) | (Convert.ToByte(this.AdvancedPrediction) << 4) |
                                      ((this.HMV1 >> 3) & 15));
            // Each 7-bit motion vector value crosses a byte edge. VMV1 splits as 5 and 2 bits,
            // HMV2 as 6 and 1, and VMV2 fills the low 7 bits of its byte.
            buffer[offset++] = (byte)(((this.HMV1 & 7) << 5) | ((this.VMV1 >> 2) & 31));
            buffer[offset++] = (byte)(((this.VMV1 & 3) << 6) | ((this.HMV2 >> 1) & 63));
            buffer[offset++] = (byte)(((this.HMV2 & 1) << 7) | (this.VMV2 & 127));
            // These two bytes are always written as zero, whatever the properties hold.
            buffer[offset++] = 0;
            buffer[offset++] = 0;
            buffer[offset++] = (byte)(((this.DifferentialQuantizationParameter & 3) << 3) | (this.TemporalReferenceBFrame & 7));
            // The cast keeps only the low 8 bits, so a value of 300 is written as 44.
            buffer[offset++] = (byte)this.TemporalReferencePFrame;
        }
    }
}
