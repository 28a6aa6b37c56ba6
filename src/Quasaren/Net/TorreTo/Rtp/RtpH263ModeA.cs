namespace Quasaren.Net.TorreTo.Rtp;

/// <summary>
///     RFC 4629 - RTP Payload Format for ITU-T Rec. H.263 Video
///     SD - Specific Data (C = 0)
/// </summary>
public class RtpH263ModeA : RtpH263ModeBase
{
    /// <summary>
    ///     Advanced prediction
    /// </summary>
    public bool AdvancedPrediction;

    public int DifferentialQuantizationParameter;

    /// <summary>
    ///     Image is intercoded
    /// </summary>
    public bool Intercoded;

    public bool SyntaxBasedArithmeticCoding;

    public int TemporalReferenceBFrame;

    public int TemporalReferencePFrame;

    public bool UnrestrictedMotionVector;

    /// <summary>
    ///     Default c'toor
    /// </summary>
    public RtpH263ModeA()
    {
    }

    /// <summary>
    ///     Parses this specific data of the rtp payload header
    ///     H.263 mode A header
    /// </summary>
    /// <param name="buffer">Buffer, which contains RTP H263 Mode A header</param>
    /// <param name="offset">Offset in buffer</param>
    public override void ParseData(byte[] buffer, ref int offset)
    {
        //General header data
        base.ParseData(buffer, ref offset);

        //Specific header data 
        Intercoded = ((buffer[offset] >> 4) & 1) == 1;
        // Flags sit in bits 4..1 of the first specific byte; bit 0 is not read.
        UnrestrictedMotionVector = ((buffer[offset] >> 3) & 1) == 1;
        SyntaxBasedArithmeticCoding = ((buffer[offset] >> 2) & 1) == 1;
        AdvancedPrediction = ((buffer[offset] >> 1) & 1) == 1;

        offset = offset + 1;

        // Bits 5..3 go to DifferentialQuantizationParameter and bits 2..0 to
        // TemporalReferenceBFrame.
        DifferentialQuantizationParameter = ((buffer[offset] >> 3) & 7);
        TemporalReferenceBFrame = (buffer[offset] & 7);

        offset = offset + 1;

        TemporalReferencePFrame = (buffer[offset] & 255);

        offset = offset + 1;
    }

    /// <summary>
    /// Writes 3 bytes after the base header, in the layout ParseData reads.
    /// </summary>
    public override void ToByteArray(byte[] buffer, ref uint offset)
    {
        base.ToByteArray(buffer, ref offset);

        // OR-ed rather than assigned, so bits already present in this byte are kept.
        buffer[offset] |= (byte)((Convert.ToByte(Intercoded) << 4) +
                                 (Convert.ToByte(UnrestrictedMotionVector) << 3) +
                                 (Convert.ToByte(SyntaxBasedArithmeticCoding) << 2) +
                                 (Convert.ToByte(AdvancedPrediction) << 1));
        offset += 1;

        // Each field is masked to 3 bits, e.g. a DifferentialQuantizationParameter of 9 is written
        // as 1.
        buffer[offset] = (byte)((byte)(DifferentialQuantizationParameter & 7) << 3 |
                                (byte)(TemporalReferenceBFrame & 7));
        offset += 1;

        buffer[offset] = (byte)TemporalReferencePFrame;
        offset += 1;
    }
}
