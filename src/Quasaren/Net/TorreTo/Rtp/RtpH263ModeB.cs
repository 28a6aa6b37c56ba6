namespace Quasaren.Net.TorreTo.Rtp;

/// <summary>
///     RFC 4629 - RTP Payload Format for ITU-T Rec. H.263 Video
///     SD - Specific Data (C = 1)
/// </summary>
public class RtpH263ModeB : RtpH263ModeBase
{
    private bool advancedPrediction;
    private int gobn;
    private int hmv1;
    private int hmv2;
    private bool intercoded;
    private int mba;
    private int quant;
    private bool syntaxBasedArithmeticCoding;
    private bool unrestrictedMotionVector;
    private int vmv1;
    private int vmv2;

    /// <summary>
    ///     Default c'toor
    /// </summary>
    public RtpH263ModeB()
    {
    }

    /// <summary>
    ///     Group of block numbers, which indentifies first GOB or slice in the packet.
    /// </summary>
    public int GOBN
    {
        get => gobn;
        set => gobn = value;
    }

    /// <summary>
    ///     Horizontal motion vector data (MVD)
    /// </summary>
    public int HMV1
    {
        get => hmv1;
        set => hmv1 = value;
    }

    /// <summary>
    ///     Horizontal motion vector data for the second (lower right) of the four luminance blocks for macroblock mode.
    /// </summary>
    public int HMV2
    {
        get => hmv2;
        set => hmv2 = value;
    }

    /// <summary>
    ///     Macroblock address
    /// </summary>
    public int MBA
    {
        get => mba;
        set => mba = value;
    }

    /// <summary>
    ///     Quantizer (QUANT) for the first known MB in the packet, i.e. MB addressed by MBA
    /// </summary>
    public int QUANT
    {
        get => quant;
        set => quant = value;
    }

    /// <summary>
    ///     Vertical motion vector data (MVD)
    /// </summary>
    public int VMV1
    {
        get => vmv1;
        set => vmv1 = value;
    }

    /// <summary>
    ///     Vertical motion vector data for the second (lower right)  of the four luminance blocks for macroblock mode.
    /// </summary>
    public int VMV2
    {
        get => vmv2;
        set => vmv2 = value;
    }

    /// <summary>
    ///     Image has advanced prediction
    /// </summary>
    public bool AdvancedPrediction
    {
        get => advancedPrediction;
        set => advancedPrediction = value;
    }

    /// <summary>
    ///     Image is intercoded
    /// </summary>
    public bool Intercoded
    {
        get => intercoded;
        set => intercoded = value;
    }

    /// <summary>
    ///     Units of units are coded using SAC
    /// </summary>
    public bool SyntaxBasedArithmeticCoding
    {
        get => syntaxBasedArithmeticCoding;
        set => syntaxBasedArithmeticCoding = value;
    }

    /// <summary>
    ///     The decoder is allowed to use motion vectors which point outside the image
    /// </summary>
    public bool UnrestrictedMotionVector
    {
        get => unrestrictedMotionVector;
        set => unrestrictedMotionVector = value;
    }

    /// <summary>
    ///     Parses this specific data of the rtp payload header
    ///     H.263 mode B header: 8-12bytes
    /// </summary>
    /// <param name="buffer">Buffer, which contains RTP H263 Mode B header</param>
    /// <param name="offset">Offset in buffer</param>
    public override void ParseData(byte[] buffer, ref int offset)
    {
        //General header data
        base.ParseData(buffer, ref offset);

        //Specific header data
        QUANT = buffer[offset] & 31;

        offset = offset + 1;

        // The top 5 bits hold GOBN.
        GOBN = (buffer[offset] >> 3) & 31;
        // Bits 2..0 are the high part of MBA, shifted by 6 and added to bits 7..2 of the next
        // byte. E.g. bytes 1 and 8 give 64 + 2 = 66.
        MBA = ((buffer[offset] & 7) << 6) + ((buffer[offset + 1] >> 2) & 63);

        offset = offset + 2;

        // Flags occupy bits 7..4 of this byte.
        Intercoded = ((buffer[offset] >> 7) & 1) == 1;
        UnrestrictedMotionVector = ((buffer[offset] >> 6) & 1) == 1;
        SyntaxBasedArithmeticCoding = ((buffer[offset] >> 5) & 1) == 1;
        AdvancedPrediction = ((buffer[offset] >> 4) & 1) == 1;

        // The low 4 bits become the high part of HMV1, e.g. 5 shifted by 3 plus 2 from the next
        // byte gives 42.
        HMV1 = buffer[offset] & 15;
        HMV1 <<= 3;

        offset = offset + 1;

        HMV1 += (buffer[offset] >> 5) & 7;
        // VMV1 is the low 5 bits shifted by 2 plus the next byte's top 2 bits, e.g. 10 shifted by
        // 2 plus 3 gives 43.
        VMV1 = buffer[offset] & 31;
        VMV1 <<= 2;

        offset = offset + 1;

        VMV1 += (buffer[offset] >> 6) & 3;
        // Same pattern: the low 6 bits shifted by 1, plus the top bit of the next byte.
        HMV2 = buffer[offset] & 63;
        HMV2 <<= 1;

        offset = offset + 1;

        HMV2 += (buffer[offset] >> 7) & 1;
        VMV2 = buffer[offset] & 127;

        offset = offset + 1;
        // In total offset advances 7 bytes past the base header.
    }

    /// <summary>
    ///     Writes the 8-byte mode B header in the layout ParseData reads and moves offset past it.
    /// </summary>
    public override void ToByteArray(byte[] buffer, ref uint offset)
    {
        base.ToByteArray(buffer, ref offset);
        buffer[offset++] |= (byte)(QUANT & 31);
        buffer[offset++] = (byte)(((GOBN & 31) << 3) | ((MBA >> 6) & 7));
        buffer[offset++] = (byte)((MBA & 63) << 2);
        buffer[offset++] = (byte)((Convert.ToByte(Intercoded) << 7) | (Convert.ToByte(UnrestrictedMotionVector) << 6) |
                                  (Convert.ToByte(SyntaxBasedArithmeticCoding) << 5) | (Convert.ToByte(AdvancedPrediction) << 4) |
                                  ((HMV1 >> 3) & 15));
        buffer[offset++] = (byte)(((HMV1 & 7) << 5) | ((VMV1 >> 2) & 31));
        buffer[offset++] = (byte)(((VMV1 & 3) << 6) | ((HMV2 >> 1) & 63));
        buffer[offset++] = (byte)(((HMV2 & 1) << 7) | (VMV2 & 127));
    }
}
