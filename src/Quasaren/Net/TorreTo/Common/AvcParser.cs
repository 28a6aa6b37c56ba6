/*
 * Reads H.264 and HEVC sequence parameter sets out of raw byte buffers and derives the picture
 * size from them. FindNal and FindNalIndex scan for the 00 00 01 start code and compare the header
 * byte that follows, after masking, with the wanted value. The bytes or offset they return can
 * then be handed to a FromBinary method. Each FromBinary wraps the buffer in a BitStream whose
 * position advances with every read, so fields must be read in exactly the order of the syntax,
 * mixing fixed-width reads with the UE/SE Exp-Golomb decoders below. The H.264 parser returns null
 * at the first failed read, while the HEVC parser catches any exception and reports false.
 */
using System;
using System.Linq;

namespace Quasaren.Net.TorreTo.Common
{
    public static class AvcParser
    {
        /// <summary>
        /// Three-byte start code searched for by FindNal, FindNalIndex and BeginsWithNalIndicator;
        /// a four-byte 00 00 00 01 prefix also matches, one byte in.
        /// </summary>
        public static readonly byte[] NAL_INDICATOR = { 0x00, 0x00, 0x01 };

        /// <summary>
        /// Exponential Golomb Coding
        /// </summary>
        /// <param name="bs"></param>
        /// <returns></returns>
        public static int ExpGolomb(BitStream bs)
        {
            // Starts at -1 because the loop below also counts the terminating 1 bit; after the
            // loop it holds only the number of 0 bits that came before it.
            int leadingZeroBits = -1;
            int codeNumSuffix = 0;
            bool zero = false;
            int codeNum = 0;

            // Consumes bits up to and including the first 1. For the bits 00111 the reads are 0,
            // 0, 1, leaving leadingZeroBits at 2. A stream with no 1 before its end makes ReadBit
            // throw, and this overload lets that exception escape.
            while (zero == false)
            {
                zero = bs.ReadBit();
                leadingZeroBits += 1;
            }

            // When the first bit read is 1 there are no leading zeros, no suffix is read and the
            // code is 0.
            if (leadingZeroBits > 0)
            {
                codeNumSuffix = bs.ReadValue(leadingZeroBits);
                // codeNum = 2^n − 1 + suffix, with a suffix of n bits. For 00111, n = 2 and the
                // suffix 11 is 3, so codeNum = 3 + 3 = 6. Values stay exact in an int only for
                // runs of up to 30 zeros.
                codeNum = (((1 << leadingZeroBits) - 1) + codeNumSuffix);
            }
            return codeNum;
        }










        /// <summary>
        /// Exponential Golomb Coding
        /// </summary>
        /// <param name="bs"></param>
        /// <returns></returns>
        public static bool ExpGolomb(BitStream bs, out int result)
        {
            // Try-style wrapper: any exception from the reader, such as running past the end of
            // the buffer, becomes a false return with result 0, which lets H264_SPS.FromBinary
            // return null instead of throwing. The bit position stays wherever the failed read
            // stopped.
            try
            {
                result = ExpGolomb(bs);
            }
            catch (Exception)
            {
                result = 0;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Exponential Golomb Coding
        /// </summary>
        /// <param name="bs"></param>
        /// <returns></returns>
        public static int UE(BitStream bs)
        {
            // Same as ExpGolomb, the ue(v) descriptor of the syntax tables; it throws when the
            // stream runs out.
            return ExpGolomb(bs);
        }

        /// <summary>
        /// Exponential Golomb Coding
        /// </summary>
        /// <param name="bs"></param>
        /// <returns></returns>
        public static bool UE(BitStream bs, out int codeNum)
        {
            // Non-throwing ue(v) read used throughout H264_SPS.FromBinary; false means the stream
            // ended in the middle of a code.
            return ExpGolomb(bs, out codeNum);
        }

        /// <summary>
        /// Signed Exponential Golomb Coding
        /// </summary>
        /// <param name="bs"></param>
        /// <returns></returns>
        public static int SE(BitStream bs)
        {
            int codeNum = ExpGolomb(bs);
            // Maps the unsigned code to alternating signs via (−1)^(k+1) × ceil(k/2): k = 0, 1, 2,
            // 3, 4 gives 0, 1, −1, 2, −2.
            codeNum = (int)(Math.Pow(-1, codeNum + 1) * ((int)Math.Ceiling((double)codeNum / 2)));

            return codeNum;
        }

        /// <summary>
        /// Signed Exponential Golomb Coding
        /// </summary>
        /// <param name="bs"></param>
        /// <returns></returns>
        public static bool SE(BitStream bs, out int codeNum)
        {
            // The sign mapping runs only after a successful read; on failure codeNum keeps the 0
            // set by the wrapper.
            if (ExpGolomb(bs, out codeNum))
            {
                // Same mapping as SE(bs): code 3 becomes +2 and code 4 becomes −2.
                codeNum = (int)(Math.Pow(-1, codeNum + 1) * ((int)Math.Ceiling((double)codeNum / 2)));
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Returns the bytes of the first NAL unit whose header byte, ANDed with nalMask, equals
        /// nal. The copy begins with that header byte and ends before the next start code, or at
        /// the end of data. For example, nal 7 with mask 0x1F matches a header byte 0x67, since
        /// 0x67 &amp; 0x1F = 7. Returns null when a 512-byte window holds no start code, or when
        /// the unit would be longer than 1000 bytes.
        /// </summary>
        public static byte[] FindNal(byte nal, byte[] data, byte nalMask = 0xFF)
        {
            // Each search covers only the next 512 bytes from the current position, so a start
            // code further away ends the search with null.
            int range = 512;
            int naluloc = 0;
            int index = 0;
            // Each pass resumes right after the previous start code, so a non-matching unit is
            // skipped and the next start code is tried. The loop exits only through the break on a
            // match or the null return, because FindBytes never gives a negative position.
            do
            {
                if (!BitStream.FindBytes(data, naluloc, range, NAL_INDICATOR, out naluloc)) return null;
                // Steps past 00 00 01 so naluloc points at the NAL header byte that is tested and
                // copied.
                naluloc += NAL_INDICATOR.Length;


                // The mask restricts the comparison to selected header bits; the default 0xFF
                // compares the whole byte.
                if ((data[naluloc] & nalMask) == nal)
                {
                    break;
                }
            } while (naluloc > -1);


            // Clamps the window to the bytes left after the header so the end search stays inside
            // data.
            if (range > data.Length - naluloc)
                range = data.Length - naluloc;
            // The next start code ends the unit; with none in range, the unit runs to the end of
            // data. Example: in 00 00 01 67 AA BB 00 00 01 68, naluloc = 3 and index = 6, giving
            // the three bytes 67 AA BB.
            if (!BitStream.FindBytes(data, naluloc, range, NAL_INDICATOR, out index))
                index = data.Length;

            // Units longer than 1000 bytes give null rather than being copied.
            if (index - naluloc > 1000) return null;

            byte[] result = new byte[index - naluloc];

            // The copy starts at the header byte, so the unit's payload begins at index 1 of the
            // result.
            Array.Copy(data, naluloc, result, 0, result.Length);

            return result;
        }




        /// <summary>
        /// Same search as FindNal, but with a caller-chosen window, and it returns the offset of
        /// the matching header byte instead of a copy. -1 takes the place of null, both for a
        /// window with no start code and for a unit longer than 1000 bytes.
        /// </summary>
        public static int FindNalIndex(byte nal, byte[] data, byte nalMask = 0xFF, int range = 512)
        {
            int naluloc = 0;
            int index = 0;
            do
            {
                // A window without a start code ends the search with -1; otherwise the loop moves
                // past non-matching headers as in FindNal.
                if (!BitStream.FindBytes(data, naluloc, range, NAL_INDICATOR, out naluloc)) return -1;
                naluloc += NAL_INDICATOR.Length;

                if ((data[naluloc] & nalMask) == nal)
                {
                    break;
                }
            } while (naluloc > -1);


            if (range > data.Length - naluloc)
                range = data.Length - naluloc;
            // index serves only the length check below; the returned offset comes from naluloc.
            if (!BitStream.FindBytes(data, naluloc, range, NAL_INDICATOR, out index))
                index = data.Length;

            // Only the offset is returned, but a unit longer than 1000 bytes still makes the
            // result -1.
            if (index - naluloc > 1000) return -1;

            // Points at the header byte, three bytes after the 00 00 01 before it.
            return naluloc;
        }


        /// <summary>
        /// FindBytes with range 6 stops before index 6 − 3 = 3, so only start codes beginning at
        /// offsets 0, 1 or 2 count; 00 00 00 01 matches at offset 1. Buffers shorter than three
        /// bytes give false.
        /// </summary>
        public static bool BeginsWithNalIndicator(byte[] buffer)
        {
            int loc;
            if (BitStream.FindBytes(buffer, 0, 6, NAL_INDICATOR, out loc))
                return true;
            return false;

        }

        /// <summary>
        /// Decodes one H.264 scaling list of sizeOfScalingList entries from signed Exp-Golomb
        /// deltas, with val1 as the last written value and val2 as the next value. Once a delta
        /// brings val2 to 0, no more deltas are read and every remaining entry repeats the last
        /// value. Returns false as soon as a delta cannot be read, leaving the list partly filled.
        /// </summary>
        private static bool scaling_list(BitStream bs, ref int[] scalingList, int sizeOfScalingList, ref bool useDefaultScalingMatrixFlag)
        {
            // Both start at 8, so the first delta is taken relative to 8.
            int val1 = 8;
            int val2 = 8;

            for (int j = 0; j < sizeOfScalingList; j++)
            {
                // Reading stops for good once val2 is 0, because nothing later sets it back to a
                // non-zero value.
                if (val2 != 0)
                {
                    int delta;
                    if (!SE(bs, out delta)) return false;
                    // Wraps into 0..255. From 8, a delta of −8 gives (8 − 8 + 256) % 256 = 0, +4
                    // gives 12, and −10 gives 254.
                    val2 = (val1 + delta + 256) % 256;
                    // Reassigned on every read, so it ends true only when the very first delta
                    // gives 0; then every entry stays 8 and no further delta is read.
                    useDefaultScalingMatrixFlag = ((j == 0) && (val2 == 0));
                }
                // A zero val2 means repeat: the entry takes the previous value instead of 0.
                scalingList[j] = ((val2 == 0) ? val1 : val2);
                val1 = scalingList[j];
            }

            return true;
        }





        /// <summary>
        /// Holds six 4x4 lists of 16 entries and six 8x8 lists of 64, all zero until scaling_list
        /// fills them; H264_SPS creates one only when a scaling matrix is present.
        /// </summary>
        public class ScalingList
        {
            public int[][] ScalingList4x4 = new int[6][];
            public int[][] ScalingList8x8 = new int[6][];
            public ScalingList()
            {
                for (int i = 0; i < 6; i++)
                {
                    ScalingList4x4[i] = new int[16];
                    ScalingList8x8[i] = new int[64];
                }
            }
        }



        /// <summary>
        /// H264 Sequence Parameter Set
        /// </summary>
        public class H264_SPS
        {
            // nal_unit(NumBytesInNALunit)
            //    Descriptor
            // forbidden_zero_bit All f(1)
            // nal_ref_idc All u(2)
            // nal_unit_type All u(5)
            // NumBytesInRBSP = 0
            // for( i = 1; i < NumBytesInNALunit; i++ ) {
            //   if( i + 2 < NumBytesInNALunit && next_bits( 24 ) = = 0x000003 ) {
            //       rbsp_byte[ NumBytesInRBSP++ ] All b(8)
            //       rbsp_byte[ NumBytesInRBSP++ ] All b(8)
            //       i += 2
            //       emulation_prevention_three_byte /* equal to 0x03 */
            //  All f(8)
            //   } else
            //       rbsp_byte[ NumBytesInRBSP++ ] All b(8) }

            // seq_parameter_set_rbsp( ) {
            //   profile_idc All u(8)
            public byte profile_idc;

            //   constraint_set0_flag All u(1)
            public bool constraint_set0_flag;

            //   constraint_set1_flag All u(1)
            public bool constraint_set1_flag;

            //   constraint_set2_flag All u(1)
            public bool constraint_set2_flag;

            //   constraint_set3_flag All u(1) 
            public bool constraint_set3_flag;

            //   reserved_zero_2bits /* equal to 0 */
            //   u(2) 

            //   level_idc All u(8)
            public byte level_idc;

            //   seq_parameter_set_id All ue(v)
            public int seq_parameter_set_id;


            // let ChromaArrayType = separate_colour_plane_flag ? 0 : chroma_format_idc
            //   if( profile_idc = = 100 | | profile_idc = = 110 | | profile_idc = = 122 | | profile_idc = = 144 ) {

            //           chroma_format_idc
            //   All ue(v)
            public int chroma_format_idc;

            //           if( chroma_format_idc = = 3 )
            //               separate_colour_plane_flag
            //  All u(1)
            public bool residual_colour_transform_flag;


            //           bit_depth_luma_minus8
            //   All ue(v)
            public int bit_depth_luma_minus8;

            //           bit_depth_chroma_minus8
            //   All ue(v)
            public int bit_depth_chroma_minus8;

            //           qpprime_y_zero_transform_bypass_flag
            //   All u(1)
            public bool qpprime_y_zero_transform_bypass_flag;

            //           seq_scaling_matrix_present_flag
            //   All u(1)
            public bool seq_scaling_matrix_present_flag;

            //   if(seq_scaling_matrix_present_flag){
            public bool[] seq_scaling_list_present_flag = new bool[8];
            /// <summary>
            /// One flag per list, set by scaling_list when that list's first delta gives 0.
            /// </summary>
            public bool[] UseDefaultScalingMatrix4x4Flag = new bool[6];
            public bool[] UseDefaultScalingMatrix8x8Flag = new bool[6];
            /// <summary>
            /// Stays null unless seq_scaling_matrix_present_flag was read as true.
            /// </summary>
            public AvcParser.ScalingList scalingLists;
            //     for( i = 0; i < ( ( chroma_format_idc != 3 ) ? 8 : 12 ); i++ ) {
            //       seq_scaling_list_present_flag[ i ] All u(1)
            //       if( seq_scaling_list_present_flag[ i ] )
            //         if( i < 6 )
            //           scaling_list( ScalingList4x4[ i ], 16,
            //             UseDefaultScalingMatrix4x4Flag[ i ] )All
            //         else
            //           scaling_list( ScalingList8x8[ i − 6 ], 64,
            //             UseDefaultScalingMatrix8x8Flag[ i − 6 ] ) All
            //     }
            //   }


            //   log2_max_frame_num_minus4
            //  All ue(v)
            public int log2_max_frame_num_minus4;

            //   pic_order_cnt_type
            //  All ue(v)
            public int pic_order_cnt_type;

            //   if( pic_order_cnt_type = = 0 )
            //    log2_max_pic_order_cnt_lsb_minus4
            //  All ue(v)
            public int log2_max_pic_order_cnt_lsb_minus4;

            //   else if( pic_order_cnt_type = = 1 ) {

            //     delta_pic_order_always_zero_flag
            //  All u(1)
            public bool delta_pic_order_always_zero_flag;

            //     offset_for_non_ref_pic
            //  All se(v)
            public int offset_for_non_ref_pic;

            //     offset_for_top_to_bottom_field
            //  All se(v)
            public int offset_for_top_to_bottom_field;

            //     num_ref_frames_in_pic_order_cnt_cycle
            //  All ue(v)
            public int num_ref_frames_in_pic_order_cnt_cycle;

            //     for( i = 0; i < num_ref_frames_in_pic_order_cnt_cycle; i++ )
            //       offset_for_ref_frame[ i ]
            //  All se(v)
            //   }

            //   max_num_ref_frames
            //  All ue(v)
            public int num_ref_frames;

            //   gaps_in_frame_num_value_allowed_flag
            //  All u(1)
            public bool gaps_in_frame_num_value_allowed_flag;

            //   pic_width_in_mbs_minus1
            //  All ue(v)
            public int pic_width_in_mbs_minus1;

            //   pic_height_in_map_units_minus1
            //  All ue(v)
            public int pic_height_in_map_units_minus1;

            //   frame_mbs_only_flag
            //  All u(1)
            public bool frame_mbs_only_flag;

            //   if( !frame_mbs_only_flag )
            //     mb_adaptive_frame_field_flag
            //  All u(1)
            public bool mb_adaptive_frame_field_flag;

            //   direct_8x8_inference_flag
            //  All u(1)
            public bool direct_8x8_inference_flag;

            //   frame_cropping_flag
            //  All u(1)
            public bool frame_cropping_flag;

            //   if( frame_cropping_flag ) {
            //     frame_crop_left_offset
            //  All ue(v)
            public int frame_crop_left_offset;

            //     frame_crop_right_offset
            //  All ue(v)
            public int frame_crop_right_offset;

            //     frame_crop_top_offset
            //  All ue(v)
            public int frame_crop_top_offset;

            //     frame_crop_bottom_offset
            //  All ue(v)
            public int frame_crop_bottom_offset;
            //   }

            //   vui_parameters_present_flag
            //  All u(1)
            public bool vui_parameters_present_flag;
            // }

            public int Width
            {
                // Width in luma samples: macroblocks of 16, minus cropping counted in units of 2.
                // pic_width_in_mbs_minus1 = 119 gives 120 × 16 = 1920; with a right crop offset of
                // 4 and a left offset of 0, the width becomes 1912.
                get
                {
                    int width = (pic_width_in_mbs_minus1 + 1) * 16;

                    if (frame_cropping_flag)
                    {
                        width -= (frame_crop_left_offset * 2) + (frame_crop_right_offset * 2);
                    }

                    return width;
                }
            }

            public int Height
            {
                // Map units of 16 rows, doubled when frame_mbs_only_flag is false; the crop is 2
                // rows per offset unit and is doubled in the same case.
                // pic_height_in_map_units_minus1 = 67 with the flag true gives 68 × 16 = 1088, and
                // frame_crop_bottom_offset = 4 removes 8, leaving 1080.
                get
                {
                    // The factor is 2 − 1 = 1 for frame-only streams and 2 − 0 = 2 otherwise; 34
                    // map units with the flag false give 34 × 2 × 16 = 1088.
                    int height = ((pic_height_in_map_units_minus1 + 1) * (2 - (frame_mbs_only_flag ? 1 : 0))) * 16;

                    if (frame_cropping_flag)
                    {
                        height -= ((frame_crop_top_offset * 2) + (frame_crop_bottom_offset * 2)) * (2 - (frame_mbs_only_flag ? 1 : 0));
                    }

                    return height;
                }
            }

            /// <summary>
            /// Parses the SPS fields in syntax order, starting with profile_idc at byte startIndex,
            /// so startIndex must point past the NAL header byte; in a FindNal result that is index
            /// 1. Every read uses the try-style overloads and any failure returns null, so a
            /// truncated buffer yields no partial object. Parsing ends after
            /// vui_parameters_present_flag.
            /// </summary>
            public static H264_SPS FromBinary(byte[] buffer, int startIndex)
            {
                H264_SPS sps = new H264_SPS();
                // BitStream takes a bit offset, hence startIndex × 8. As it reads, it steps over a
                // 0x03 byte that follows 00 00, so emulation-prevention bytes in the payload do
                // not shift the fields.
                BitStream bs = new BitStream(buffer, startIndex * 8);

                // Scratch value for reads that are converted or discarded.
                int s = 0;
                //    profile_idc        u(8)    sps.profile_idc 
                if (!bs.Read(8, out s)) return null;
                // An 8-bit read is at most 255, so Convert.ToByte cannot overflow here.
                sps.profile_idc = Convert.ToByte(s);
                //    constraint_set0_flag       u(1) 
                if (!bs.Read(1, out s)) return null;
                sps.constraint_set0_flag = Convert.ToBoolean(s);
                //    constraint_set1_flag       u(1)
                if (!bs.Read(1, out s)) return null;
                sps.constraint_set1_flag = Convert.ToBoolean(s);
                //    constraint_set2_flag       u(1) 
                if (!bs.Read(1, out s)) return null;
                sps.constraint_set2_flag = Convert.ToBoolean(s);
                //    constraint_set3_flag       u(1) 
                if (!bs.Read(1, out s)) return null;
                sps.constraint_set3_flag = Convert.ToBoolean(s);
                //    reserved_zero_4bits /* equal to 0 */    u(4)
                if (!bs.Read(4, out s)) return null;
                //    level_idc  u(8)   sps.level_idc
                if (!bs.Read(8, out s)) return null;
                sps.level_idc = Convert.ToByte(s);
                //    seq_parameter_set_id       ue(v)    sps.seq_parameter_set_id 
                if (!AvcParser.UE(bs, out s)) return null;

                //  if( profile_idc == 100 || profile_idc == 110 || profile_idc == 122 || profile_idc == 144 ) {
                if (sps.profile_idc == 100 || sps.profile_idc == 110 || sps.profile_idc == 122 || sps.profile_idc == 144 ||
                    sps.profile_idc == 244 || sps.profile_idc == 44 || sps.profile_idc == 83 || sps.profile_idc == 86 ||
                    sps.profile_idc == 118 || sps.profile_idc == 128 || sps.profile_idc == 138 || sps.profile_idc == 139 ||
                    sps.profile_idc == 134 || sps.profile_idc == 135)
                {
                    //    chroma_format_idc      ue(v)    sps.chroma_format_idc
                    if (!AvcParser.UE(bs, out sps.chroma_format_idc)) return null;
                    //    if( chroma_format_idc == 3 )
                    if (sps.chroma_format_idc == 3)
                    {
                        //     residual_colour_transform_flag       u(1)       sps.residual_colour_transform_flag  
                        if (!bs.Read(1, out s)) return null;
                        // This bit is present only when chroma_format_idc is 3; for other values
                        // the field stays false.
                        sps.residual_colour_transform_flag = Convert.ToBoolean(s);
                    }
                    //    bit_depth_luma_minus8      ue(v)    sps.bit_depth_luma_minus8
                    if (!AvcParser.UE(bs, out sps.bit_depth_luma_minus8)) return null;
                    //    bit_depth_chroma_minus8        ue(v)   sps.bit_depth_chroma_minus8 
                    if (!AvcParser.UE(bs, out sps.bit_depth_chroma_minus8)) return null;
                    //    qpprime_y_zero_transform_bypass_flag       u(1)    sps.qpprime_y_zero_transform_bypass_flag 
                    if (!bs.Read(1, out s)) return null;
                    sps.qpprime_y_zero_transform_bypass_flag = Convert.ToBoolean(s);
                    //    seq_scaling_matrix_present_flag        u(1)       sps.seq_scaling_matrix_present_flag
                    if (!bs.Read(1, out s)) return null;
                    // Decides whether the eight scaling-list flags below are read. When false,
                    // scalingLists stays null and the next read is log2_max_frame_num_minus4.
                    sps.seq_scaling_matrix_present_flag = Convert.ToBoolean(s);
                    //    if( seq_scaling_matrix_present_flag ) {
                    if (sps.seq_scaling_matrix_present_flag)
                    /*
                    for( i = 0; i < 8; i++ ) {  //( ( chroma_format_idc != 3 ) ? 8 : 12 )
                     seq_scaling_list_present_flag[ i ]  u(1)
                  if( seq_scaling_list_present_flag[ i ] )
                    if( i < 6 )
                       scaling_list( ScalingList4x4[ i ], 16, UseDefaultScalingMatrix4x4Flag[ i ] )
                    else
                       scaling_list( ScalingList8x8[ i − 6 ], 64,  UseDefaultScalingMatrix8x8Flag[ i − 6 ] )
                    }
                   */
                    {
                        // Created fresh, so each SPS has its own lists; scaling_list writes into
                        // these arrays through ref.
                        sps.scalingLists = new ScalingList();
                        // Reads exactly eight present flags. i 0–5 select the 16-entry 4x4 lists
                        // and i 6–7 the 64-entry 8x8 lists 0 and 1, so ScalingList8x8[2..5] are
                        // never written here.
                        for (int i = 0; i < 8; i++)
                        {
                            if (!bs.Read(1, out s)) return null;
                            // A list whose flag is 0 keeps all entries at 0 and its default-matrix
                            // flag false.
                            sps.seq_scaling_list_present_flag[i] = Convert.ToBoolean(s);
                            if (sps.seq_scaling_list_present_flag[i])
                                if (i < 6)
                                {
                                    if (!AvcParser.scaling_list(bs, ref sps.scalingLists.ScalingList4x4[i], 16, ref sps.UseDefaultScalingMatrix4x4Flag[i])) return null;
                                }
                                else
                                {
                                    // i − 6 maps flags 6 and 7 to 8x8 lists 0 and 1.
                                    if (!AvcParser.scaling_list(bs, ref sps.scalingLists.ScalingList8x8[i - 6], 64, ref sps.UseDefaultScalingMatrix8x8Flag[i - 6])) return null;
                                }
                        }
                    }
                }

                //    log2_max_frame_num_minus4      ue(v)    sps.log2_max_frame_num_minus4
                if (!AvcParser.UE(bs, out sps.log2_max_frame_num_minus4)) return null;
                //    pic_order_cnt_type         ue(v)    sps.pic_order_cnt_type
                if (!AvcParser.UE(bs, out sps.pic_order_cnt_type)) return null;
                //    if( pic_order_cnt_type == 0 )
                if (sps.pic_order_cnt_type == 0)
                {
                    //      log2_max_pic_order_cnt_lsb_minus4     ue(v)        sps.log2_max_pic_order_cnt_lsb_minus4
                    if (!AvcParser.UE(bs, out sps.log2_max_pic_order_cnt_lsb_minus4)) return null;
                }
                //    else if( pic_order_cnt_type == 1 ) {
                else if (sps.pic_order_cnt_type == 1)
                {
                    /*
                       delta_pic_order_always_zero_flag      u(1)    sps.delta_pic_order_always_zero_flag
                       offset_for_non_ref_pic        se(v)    sps.offset_for_non_ref_pic
                       offset_for_top_to_bottom_field        se(v)    sps.offset_for_top_to_bottom_field
                       num_ref_frames_in_pic_order_cnt_cycle     ue(v)    sps.num_ref_frames_in_pic_order_cnt_cycle
                       for( i = 0; i < num_ref_frames_in_pic_order_cnt_cycle; i++ )
                          offset_for_ref_frame[ i ]     se(v)   
                    }
                    */
                    //    delta_pic_order_always_zero_flag      u(1) 
                    if (!bs.Read(1, out s)) return null;
                    // This branch runs only for pic_order_cnt_type 1. Type 0 carries
                    // log2_max_pic_order_cnt_lsb_minus4 instead, and any other type reads nothing
                    // at this point.
                    sps.delta_pic_order_always_zero_flag = Convert.ToBoolean(s);
                    //    offset_for_non_ref_pic        se(v)    sps.offset_for_non_ref_pic
                    if (!AvcParser.SE(bs, out sps.offset_for_non_ref_pic)) return null;
                    //    offset_for_top_to_bottom_field        se(v)    sps.offset_for_top_to_bottom_field
                    if (!AvcParser.SE(bs, out sps.offset_for_top_to_bottom_field)) return null;
                    //    num_ref_frames_in_pic_order_cnt_cycle         ue(v)    sps.num_ref_frames_in_pic_order_cnt_cycle
                    if (!AvcParser.UE(bs, out sps.num_ref_frames_in_pic_order_cnt_cycle)) return null;
                    //    for( i = 0; i < num_ref_frames_in_pic_order_cnt_cycle; i++ )
                    for (int i = 0; i < sps.num_ref_frames_in_pic_order_cnt_cycle; i++)
                    {
                        //    offset_for_ref_frame[ i ]     se(v) 
                        if (!AvcParser.SE(bs, out s)) return null;
                    }
                }

                //        max_num_ref_frames        ue(v)    sps.max_num_ref_frames
                if (!AvcParser.UE(bs, out sps.num_ref_frames)) return null;
                //    gaps_in_frame_num_value_allowed_flag      u(1)     sps.gaps_in_frame_num_value_allowed_flag
                if (!bs.Read(1, out s)) return null;
                sps.gaps_in_frame_num_value_allowed_flag = Convert.ToBoolean(s);
                //    pic_width_in_mbs_minus1       ue(v)    sps.pic_width_in_mbs_minus1
                if (!AvcParser.UE(bs, out sps.pic_width_in_mbs_minus1)) return null;
                //    pic_height_in_map_units_minus1        ue(v)    sps.pic_height_in_map_units_minus1
                if (!AvcParser.UE(bs, out sps.pic_height_in_map_units_minus1)) return null;
                //    frame_mbs_only_flag       u(1)     sps.frame_mbs_only_flag
                if (!bs.Read(1, out s)) return null;
                // When false, an extra mb_adaptive_frame_field_flag bit follows, and Height
                // doubles its map-unit count.
                sps.frame_mbs_only_flag = Convert.ToBoolean(s);
                //    if( !frame_mbs_only_flag )
                if (!sps.frame_mbs_only_flag)
                {
                    //    mb_adaptive_frame_field_flag      u(1)    sps.mb_adaptive_frame_field_flag
                    if (!bs.Read(1, out s)) return null;
                    sps.mb_adaptive_frame_field_flag = Convert.ToBoolean(s);
                }
                //    direct_8x8_inference_flag     u(1)      sps.direct_8x8_inference_flag
                if (!bs.Read(1, out s)) return null;
                sps.direct_8x8_inference_flag = Convert.ToBoolean(s);
                //    frame_cropping_flag       u(1)     sps.frame_cropping_flag
                if (!bs.Read(1, out s)) return null;
                // When true, four ue(v) crop offsets follow and Width and Height subtract them;
                // when false, the offsets stay 0.
                sps.frame_cropping_flag = Convert.ToBoolean(s);
                //    if( frame_cropping_flag ) {
                if (sps.frame_cropping_flag)
                {
                    //     frame_crop_left_offset      ue(v)    sps.frame_crop_left_offset
                    if (!AvcParser.UE(bs, out sps.frame_crop_left_offset)) return null;
                    //     frame_crop_right_offset        ue(v)    sps.frame_crop_right_offset
                    if (!AvcParser.UE(bs, out sps.frame_crop_right_offset)) return null;
                    //     frame_crop_top_offset      ue(v)    sps.frame_crop_top_offset
                    if (!AvcParser.UE(bs, out sps.frame_crop_top_offset)) return null;
                    //     frame_crop_bottom_offset       ue(v)    sps.frame_crop_bottom_offset
                    if (!AvcParser.UE(bs, out sps.frame_crop_bottom_offset)) return null;
                }

                //    vui_parameters_present_flag       u(1)     sps.vui_parameters_present_flag
                if (!bs.Read(1, out s)) return null;
                // Last field parsed; any VUI data after this bit is left unread.
                sps.vui_parameters_present_flag = Convert.ToBoolean(s);

                //  }

                return sps;
            }
        }

        /// <summary>
        /// HEVC Sequence Parameter Set
        /// </summary>
        public class HEVC_SPS
        {
            // nal_unit( numbytes ){
            public int sps_video_parameter_set_id;
            /// <summary>
            /// A 3-bit value, so 0..7; it sizes the sub-layer arrays in profile_tier_level and
            /// FromBitstream.
            /// </summary>
            public int sps_max_sub_layers_minus1;
            public bool sps_temporal_id_nesting_flag;
            public int sps_seq_parameter_set_id;
            public int chroma_format_idc;
            /// <summary>
            /// Read only when chroma_format_idc is 3; otherwise it stays false.
            /// </summary>
            public bool separate_colour_plane_flag;
            /// <summary>
            /// Reads the profile, tier and level block. A fixed general part of 2 + 1 + 5 + 32 + 4
            /// + 44 + 8 = 96 bits comes first, then per-sub-layer presence flags, padding, and
            /// optional per-sub-layer profile and level data. It uses the throwing BitStream reads,
            /// so a short buffer surfaces as an exception caught in FromBitstream.
            /// </summary>
            private void profile_tier_level(BitStream bs, int maxNumSubLayersMinus1)
            {
                // profile_tier_level( maxNumSubLayersMinus1 ) {
                //      general_profile_space      u(2)            4   4   4   4   4    
                this.general_profile_space = bs.ReadValue(2);
                //      general_tier_flag          u(1)            5   5   5   5   5    
                this.general_tier_flag = bs.ReadBit();
                //      general_profile_idc        u(5)            6   6   6   6   6  
                this.general_profile_idc = bs.ReadValue(5);

                // The arrays below are one larger than the number of sub-layer entries read, so
                // the last slot keeps its default.
                int numProfileBlocks = maxNumSubLayersMinus1 + 1;

                // for( j = 1; j <= 32; j++ )     
                this.general_profile_compatibility_flag = new bool[32];
                // Bits are stored in stream order, index 0 first.
                for (int j = 0; j < 32; j++)
                {
                    //     general_profile_compatibility_flag[ j ] u(1)  7..10 7..10 7..10 7..10  7..10 
                    this.general_profile_compatibility_flag[j] = bs.ReadBit();
                }
                //      general_progressive_source_flag    u(1)    11  11  11  11  4    
                this.general_progressive_source_flag = bs.ReadBit();
                //      general_interlaced_source_flag     u(1)    12  12  12  12  5    
                this.general_interlaced_source_flag = bs.ReadBit();
                //      general_non_packed_constraint_flag u(1)    13  13  13  13  6    
                this.general_non_packed_constraint_flag = bs.ReadBit();
                //      general_frame_only_constraint_flag u(1)    14  14  14  14  7    
                this.general_frame_only_constraint_flag = bs.ReadBit();
                //      general_reserved_zero_44bits       u(44)     15..58
                this.general_reserved_zero_44bits = bs.ReadByteArray(44);

                //      general_level_idc                  u(8)      59  59  59  59  19 
                this.general_level_idc = Convert.ToByte(bs.ReadValue(8));

                this.sub_layer_profile_present_flag = new bool[numProfileBlocks];
                this.sub_layer_level_present_flag = new bool[numProfileBlocks];
                //      for( i = 0; i < maxNumSubLayersMinus1; i++ ) {
                for (int i = 0; i < maxNumSubLayersMinus1; i++)
                {
                    //       sub_layer_profile_present_flag[ i ]        u(1)    20  20  20  20  20   
                    this.sub_layer_profile_present_flag[i] = bs.ReadBit();
                    //       sub_layer_level_present_flag[ i ]      u(1)    21  21  21  21  21   
                    this.sub_layer_level_present_flag[i] = bs.ReadBit();
                }
                // Eight slots, but only indices maxNumSubLayersMinus1..7 are read; they pad the
                // flag pairs to 16 bits. With maxNumSubLayersMinus1 = 2, four flag bits plus 6 × 2
                // padding bits make 16. With 0, neither flags nor padding are read.
                this.reserved_zero_2bits = new byte[8];
                //      if( maxNumSubLayersMinus1 > 0 )
                if (maxNumSubLayersMinus1 > 0)
                {
                    //       for( i = maxNumSubLayersMinus1; i < 8; i++ )
                    for (int i = maxNumSubLayersMinus1; i < 8; i++)
                    {
                        //        reserved_zero_2bits[ i ]           u(2)    22-24   22-24   22-24   22-24   22-24   
                        this.reserved_zero_2bits[i] = Convert.ToByte(bs.ReadValue(2));
                    }
                }
                // Entries whose present flag is 0 keep their defaults.
                // sub_layer_reserved_zero_44bits is a single array, so it ends up holding the bits
                // of the last sub-layer that carried profile data.
                this.sub_layer_profile_space = new byte[numProfileBlocks];
                this.sub_layer_tier_flag = new bool[numProfileBlocks];
                this.sub_layer_profile_idc = new byte[numProfileBlocks];
                this.sub_layer_progressive_source_flag = new bool[numProfileBlocks];
                this.sub_layer_interlaced_source_flag = new bool[numProfileBlocks];
                this.sub_layer_non_packed_constraint_flag = new bool[numProfileBlocks];
                this.sub_layer_frame_only_constraint_flag = new bool[numProfileBlocks];
                this.sub_layer_level_idc = new byte[numProfileBlocks];
                // Inner arrays exist only for sub-layers whose profile flag is set; the others
                // stay null.
                this.sub_layer_profile_compatibility_flag = new bool[numProfileBlocks][];

                //      for( i = 0; i < maxNumSubLayersMinus1; i++ ) {
                for (int i = 0; i < maxNumSubLayersMinus1; i++)
                {
                    //       if( sub_layer_profile_present_flag[ i ] ) { /* specified 
                    if (sub_layer_profile_present_flag[i])
                    {
                        //        sub_layer_profile_space[ i ]     u(2)    26  26  26 26   
                        this.sub_layer_profile_space[i] = Convert.ToByte(bs.ReadValue(2));
                        //        sub_layer_tier_flag[ i ]     u(1)    27  27  27 27   
                        this.sub_layer_tier_flag[i] = bs.ReadBit();
                        //        sub_layer_profile_idc[ i ]       u(5)    28  28  28 28  26   
                        this.sub_layer_profile_idc[i] = Convert.ToByte(bs.ReadValue(5));
                        //        for( j = 0; j < 32; j++ )    /* 28.. */    
                        this.sub_layer_profile_compatibility_flag[i] = new bool[32];
                        // Each sub-layer has 32 compatibility bits, as in the general part.
                        for (int j = 0; j < 32; j++)
                            this.sub_layer_profile_compatibility_flag[i][j] = bs.ReadBit();
                        //          sub_layer_profile_compatibility_flag[ i ][ j ] u(1)    29..32 29..32 29..32 29..32 (28+j) 
                        //        sub_layer_progressive_source_flag[ i ]       u(1)    
                        this.sub_layer_progressive_source_flag[i] = bs.ReadBit();
                        //        sub_layer_interlaced_source_flag[ i ]        u(1)    
                        this.sub_layer_interlaced_source_flag[i] = bs.ReadBit();
                        //        sub_layer_non_packed_constraint_flag[ i ]        u(1)    
                        this.sub_layer_non_packed_constraint_flag[i] = bs.ReadBit();
                        //        sub_layer_frame_only_constraint_flag[ i ]        u(1)    
                        this.sub_layer_frame_only_constraint_flag[i] = bs.ReadBit();
                        //        sub_layer_reserved_zero_44bits[ i ]      u(44)   
                        this.sub_layer_reserved_zero_44bits = bs.ReadByteArray(44);
                    }
                    //       if( sub_layer_level_present_flag[ i ] )
                    if (sub_layer_level_present_flag[i])
                        //        sub_layer_level_idc[ i ]       u(8)    29  29  29...57 29...57 26+j 
                        this.sub_layer_level_idc[i] = Convert.ToByte(bs.ReadValue(8));
                }
            }

            /// <summary>
            /// Reads the start of one short-term reference picture set. The prediction flag is read
            /// only when stRpsIdx is non-zero. If prediction is on, it reads delta_idx_minus1 (only
            /// when stRpsIdx equals num_short_term_ref_pic_sets, which must already be read), then
            /// delta_rps_sign and abs_delta_rps_minus1. For stRpsIdx 0 the branch follows whatever
            /// the flag field already holds, false on a new instance.
            /// </summary>
            private void short_term_ref_pic_set(BitStream bs, int stRpsIdx)
            {
                //    if( stRpsIdx != 0 )            C   Descriptor
                //        inter_ref_pic_set_prediction_flag                                   2   u(1)
                if (stRpsIdx != 0)
                    this.inter_ref_pic_set_prediction_flag = bs.ReadBit();
                //    if( inter_ref_pic_set_prediction_flag ) {
                if (inter_ref_pic_set_prediction_flag)
                {
                    //        if( stRpsIdx = = num_short_term_ref_pic_sets )
                    if (stRpsIdx == num_short_term_ref_pic_sets)
                        //            delta_idx_minus1                                                2   ue(v)
                        this.delta_idx_minus1 = AvcParser.UE(bs);
                    //        delta_rps_sign                                                  2   u(1)
                    this.delta_rps_sign = bs.ReadBit();
                    //        abs_delta_rps_minus1                                            2   ue(v)
                    this.abs_delta_rps_minus1 = AvcParser.UE(bs);
                }
            }
            /// <summary>
            /// Picture size in luma samples before the conformance window is applied; Width and
            /// Height subtract the window.
            /// </summary>
            public int pic_width_in_luma_samples;
            public int pic_height_in_luma_samples;
            /// <summary>
            /// When false, the four conf_win offsets are not read and stay 0, so Width and Height
            /// equal the luma sample counts.
            /// </summary>
            public bool conformance_window_flag;
            /// <summary>
            /// Decodes HEVC scaling lists for four size classes and up to six matrices each into
            /// ScalingList[sizeId, matrixId, i]. A matrix with pred_mode 0 reads only a ue(v) delta
            /// and leaves its coefficients at 0. With pred_mode 1 it reads coefNum signed deltas
            /// and accumulates them modulo 256: from 8, deltas 8 and −20 give 16, then (16 − 20 +
            /// 256) % 256 = 252.
            /// </summary>
            private void scaling_list_data(BitStream bs)
            {
                this.scaling_list_pred_mode_flag = new bool[4, 6];
                this.scaling_list_pred_matrix_id_delta = new int[4, 6];
                this.scaling_list_dc_coef_minus8 = new int[4, 6];
                // The third dimension is 64, the largest coefNum, so smaller lists fill only their
                // first entries.
                this.ScalingList = new int[4, 6, 64];
                //    for( sizeId = 0; sizeId < 4; sizeId++ )
                for (int sizeId = 0; sizeId < 4; sizeId++)
                {
                    //        for( matrixId = 0; matrixId < 6; matrixId += ( sizeId = = 3 ) ? 3 : 1 ) {
                    for (int matrixId = 0; matrixId < 6; matrixId += (sizeId == 3) ? 3 : 1)
                    {
                        //            scaling_list_pred_mode_flag[ sizeId ][ matrixId ]                       2   u(1)
                        this.scaling_list_pred_mode_flag[sizeId, matrixId] = bs.ReadBit();
                        //            if( !scaling_list_pred_mode_flag[ sizeId ][ matrixId ] )
                        if (!scaling_list_pred_mode_flag[sizeId, matrixId])
                            //                scaling_list_pred_matrix_id_delta[ sizeId ][ matrixId ]             2   ue(v)
                            this.scaling_list_pred_matrix_id_delta[sizeId, matrixId] = AvcParser.UE(bs);
                        else
                        {
                            // Accumulation starts at 8. For sizeId 2 and 3, the DC value plus 8
                            // replaces that start, and the DC value is stored at row sizeId − 2;
                            // scaling_list_dc_coef_minus8 = 8 gives a start of 16.
                            int nextCoef = 8;
                            // coefNum = min(64, 2^(4 + 2·sizeId)): sizeId 0 gives 16 and sizeId 1
                            // gives 64; sizeIds 2 and 3 would give 256 and 1024 but are capped at
                            // 64. For sizeId 3, matrixId steps by 3, so only matrices 0 and 3 are
                            // read.
                            int coefNum = Math.Min(64, (1 << (4 + (sizeId << 1))));
                            //                if( sizeId > 1 ) {
                            if (sizeId > 1)
                            {
                                //                    scaling_list_dc_coef_minus8[ sizeId − 2 ][ matrixId ]           2   se(v)
                                this.scaling_list_dc_coef_minus8[sizeId - 2, matrixId] = AvcParser.SE(bs);
                                //                    nextCoef = scaling_list_dc_coef_minus8[ sizeId − 2 ][ matrixId ] + 8
                                nextCoef = this.scaling_list_dc_coef_minus8[sizeId - 2, matrixId] + 8;
                            }
                            //                }
                            //                for( i = 0; i < coefNum; i++ ) {
                            for (int i = 0; i < coefNum; i++)
                            {
                                //                    scaling_list_delta_coef                                 2   se(v)
                                this.scaling_list_delta_coef = AvcParser.SE(bs);
                                //                    nextCoef = ( nextCoef + scaling_list_delta_coef + 256 ) % 256
                                nextCoef = (nextCoef + this.scaling_list_delta_coef + 256) % 256;
                                //                    ScalingList[ sizeId ][ matrixId ][ i ] = nextCoef
                                this.ScalingList[sizeId, matrixId, i] = nextCoef;
                            }
                            //                }
                        }
                        //            }
                    }
                    //        }
                }
            }
            public int conf_win_left_offset;
            public int conf_win_right_offset;
            public int conf_win_top_offset;
            public int conf_win_bottom_offset;
            public int bit_depth_luma_minus8;
            public int bit_depth_chroma_minus8;
            public int log2_max_pic_order_cnt_lsb_minus4;
            public bool sps_sub_layer_ordering_info_present_flag;
            /// <summary>
            /// Sized sps_max_sub_layers_minus1 + 1 in FromBitstream; when sub-layer ordering info
            /// is absent, only the last index is filled.
            /// </summary>
            public int[] sps_max_dec_pic_buffering_minus1;
            public int[] sps_max_num_reorder_pics;
            public int[] sps_max_latency_increase_plus1;
            public int log2_min_luma_coding_block_size_minus3;
            public int log2_diff_max_min_luma_coding_block_size;
            public int log2_min_transform_block_size_minus2;
            public int log2_diff_max_min_transform_block_size;
            public int max_transform_hierarchy_depth_inter;
            public int max_transform_hierarchy_depth_intra;
            public bool scaling_list_enabled_flag;
            public bool sps_scaling_list_data_present_flag;
            public bool amp_enabled_flag;
            public bool sample_adaptive_offset_enabled_flag;
            public bool pcm_enabled_flag;
            public int pcm_sample_bit_depth_luma_minus1;
            public int pcm_sample_bit_depth_chroma_minus1;
            public int log2_min_pcm_luma_coding_block_size_minus3;
            public int log2_diff_max_min_pcm_luma_coding_block_size;
            public bool pcm_loop_filter_disabled_flag;
            public int num_short_term_ref_pic_sets;
            public bool long_term_ref_pics_present_flag;
            public int num_long_term_ref_pics_sps;
            public int[] lt_ref_pic_poc_lsb_sps;
            public bool[] used_by_curr_pic_lt_sps_flag;
            public bool sps_temporal_mvp_enabled_flag;
            public bool strong_intra_smoothing_enabled_flag;
            public bool vui_parameters_present_flag;
            public bool sps_extension_flag;
            public bool sps_extension_data_flag;
            public int general_profile_space;                                               
            public bool general_tier_flag;                                                  
            public int general_profile_idc;                                                 
            public bool[] general_profile_compatibility_flag;                                   
            public bool general_progressive_source_flag;                                    
            public bool general_interlaced_source_flag;                                     
            public bool general_non_packed_constraint_flag;                                 
            public bool general_frame_only_constraint_flag;                                 
            /// <summary>
            /// 44 bits read as five full bytes plus one byte holding the remaining 4 bits in its
            /// low end, so six bytes.
            /// </summary>
            public byte[] general_reserved_zero_44bits;                                           
            public int general_level_idc;                                                   
            public bool[] sub_layer_profile_present_flag;                                       
            public bool[] sub_layer_level_present_flag;                                         
            public byte[] reserved_zero_2bits;                                          //[i]
            public byte[] sub_layer_profile_space;                                      //[i]
            public bool[] sub_layer_tier_flag;                                          //[i]
            public byte[] sub_layer_profile_idc;                                        //[i]
            public bool[][] sub_layer_profile_compatibility_flag;                       //[i][j]
            public bool[] sub_layer_progressive_source_flag;                            //[i]
            public bool[] sub_layer_interlaced_source_flag;                             //[i]
            public bool[] sub_layer_non_packed_constraint_flag;                         //[i]
            public bool[] sub_layer_frame_only_constraint_flag;                         //[i]
            public byte[] sub_layer_reserved_zero_44bits;                               //[i]
            public byte[] sub_layer_level_idc;                                          //[i]
            public bool[,] scaling_list_pred_mode_flag;                                 //[sizeId][matrixId]
            public int[,] scaling_list_pred_matrix_id_delta;                            //[sizeId][matrixId]
            public int[,] scaling_list_dc_coef_minus8;                                  //[sizeId][matrixId]
            /// <summary>
            /// Holds only the most recent delta read by scaling_list_data.
            /// </summary>
            public int scaling_list_delta_coef;                                     
            public int[,,] ScalingList;                                                 //[sizeId][matrixId][i]
            public bool inter_ref_pic_set_prediction_flag;                          
            public int delta_idx_minus1;                                            
            public bool delta_rps_sign;                                             
            public int abs_delta_rps_minus1;                                        
            public bool[] used_by_curr_pic_flag;                                    //[j]
            public bool[] use_delta_flag;                                           //[j]
            public int num_negative_pics;
            public int num_positive_pics;
            public int[] delta_poc_s0_minus1;                                       //[i]
            public bool[] used_by_curr_pic_s0_flag;                                 //[i]
            public int[] delta_poc_s1_minus1;                                       //[i]   
            public bool[] used_by_curr_pic_s1_flag;                                 //[i]


            /// <summary>
            /// Starts at the two-byte NAL header: 1 forbidden bit, 6 bits of nal_unit_type, 6 bits
            /// of nuh_layer_id and 3 of nuh_temporal_id_plus1, 16 bits in all. Only type 33
            /// continues into FromBitstream; any other type, or a failed parse, returns null. The
            /// header reads throw if fewer than two bytes follow startIndex.
            /// </summary>
            public static HEVC_SPS FromBinary(byte[] buffer, int startIndex)
            {
                HEVC_SPS sps = new HEVC_SPS();
                // Bit offset into buffer; BitStream steps over 0x03 bytes after 00 00 as the
                // payload is read.
                BitStream bs = new BitStream(buffer, startIndex * 8);


                bs.ReadBit(); //forbidden_zero_bit                                  C   Descriptor
                int nal_unit_type = bs.ReadValue(6);
                bs.ReadValue(6);//nuh_layer_id
                bs.ReadValue(3);// nuh_temporal_id_plus1

                if (nal_unit_type == 33) //SPS - See Table 7-1 - NAL unit type codes and NAL unit type classes in T-REC-H.265-201504-I!!PDF-E.pdf
                {
                    if (sps.FromBitstream(bs))
                        return sps;
                }
                return null;
            }

            /// <summary>
            /// Returns the offset of the first 00 00 03 sequence, checking every start position up
            /// to Length − 3. The result is 0 both when no sequence exists and when one starts at
            /// offset 0; buffers shorter than 3 bytes also give 0.
            /// </summary>
            public static int FindStartRBSP(byte[] buffer)
            {
                int index = 0;
                while ((index + 2) < buffer.Length)
                {
                    if (buffer[index] == 0x00 && buffer[index + 1] == 0x00 && buffer[index + 2] == 0x03)
                        return index;
                    index++;
                }

                return 0;
            }
            /// <summary>
            /// Reads the SPS RBSP from the stream's current position, in syntax order, up to and
            /// including num_short_term_ref_pic_sets; later fields keep their defaults. All reads
            /// go through the throwing BitStream and UE/SE calls, so the try/catch turns a short or
            /// damaged buffer into false, with the fields read so far left set.
            /// </summary>
            public bool FromBitstream(BitStream bs)
            {
                try
                {
                    //7.3.2.2 Sequence parameter set RBSP syntax
                    //seq_parameter_set_rbsp( ) {                                   C   Descriptor
                    //    sps_video_parameter_set_id                                  0   u(4)
                    this.sps_video_parameter_set_id = Convert.ToInt32(bs.ReadValue(4));
                    //    sps_max_sub_layers_minus1                                   0   u(3)
                    this.sps_max_sub_layers_minus1 = Convert.ToInt32(bs.ReadValue(3));
                    //    sps_temporal_id_nesting_flag                                0   u(1)
                    this.sps_temporal_id_nesting_flag = bs.ReadBit();
                    //    profile_tier_level( sps_max_sub_layers_minus1 )
                    profile_tier_level(bs, this.sps_max_sub_layers_minus1);
                    //    sps_seq_parameter_set_id                                    0   ue(v)
                    this.sps_seq_parameter_set_id = AvcParser.UE(bs);
                    //    chroma_format_idc                                           0   ue(v)
                    this.chroma_format_idc = AvcParser.UE(bs);
                    //    if( chroma_format_idc = = 3 )
                    if (this.chroma_format_idc == 3)
                        //        separate_colour_plane_flag                              0   u(1)
                        this.separate_colour_plane_flag = bs.ReadBit();
                    // The picture size comes straight from ue(v) values; Width and Height apply
                    // the conformance window to them.
                    this.pic_width_in_luma_samples = AvcParser.UE(bs);
                    this.pic_height_in_luma_samples = AvcParser.UE(bs);
                    this.conformance_window_flag = bs.ReadBit();
                    //    if( conformance_window_flag ) {
                    if (conformance_window_flag)
                    {
                        // The four offsets are in chroma units; Width and Height multiply them by
                        // SubWidthC or SubHeightC.
                        this.conf_win_left_offset = AvcParser.UE(bs);
                        this.conf_win_right_offset = AvcParser.UE(bs);
                        this.conf_win_top_offset = AvcParser.UE(bs);
                        this.conf_win_bottom_offset = AvcParser.UE(bs);
                    }
                    //        conf_win_left_offset                                    0   ue(v)
                    //        conf_win_right_offset                                   0   ue(v)
                    //        conf_win_top_offset                                     0   ue(v)
                    //        conf_win_bottom_offset                                  0   ue(v)
                    //    }  
                    this.bit_depth_luma_minus8 = AvcParser.UE(bs);
                    this.bit_depth_chroma_minus8 = AvcParser.UE(bs);
                    this.log2_max_pic_order_cnt_lsb_minus4 = AvcParser.UE(bs);
                    //    bit_depth_luma_minus8                                       0   ue(v)
                    //    bit_depth_chroma_minus8                                     0   ue(v)
                    //    log2_max_pic_order_cnt_lsb_minus4                           0   ue(v)
                    this.sps_sub_layer_ordering_info_present_flag = bs.ReadBit();//sps_sub_layer_ordering_info_present_flag 0   u(1)
                    // The arrays hold sps_max_sub_layers_minus1 + 1 entries, 1..8 because that
                    // field has 3 bits. Without sub-layer ordering info the loop runs once, for
                    // the last index only: sps_max_sub_layers_minus1 = 2 fills index 2 and leaves
                    // 0 and 1 at 0.
                    this.sps_max_dec_pic_buffering_minus1 = new int[this.sps_max_sub_layers_minus1 + 1];
                    this.sps_max_num_reorder_pics = new int[this.sps_max_sub_layers_minus1 + 1];
                    this.sps_max_latency_increase_plus1 = new int[this.sps_max_sub_layers_minus1 + 1];
                    //    for( i = ( sps_sub_layer_ordering_info_present_flag ? 0 : sps_max_sub_layers_minus1 );
                    //        i <= sps_max_sub_layers_minus1; i++ ) {
                    for (int i = (this.sps_sub_layer_ordering_info_present_flag ? 0 : this.sps_max_sub_layers_minus1);
                        i <= this.sps_max_sub_layers_minus1; i++) {
                        //        sps_max_dec_pic_buffering_minus1[ i ]                   0   ue(v)
                        this.sps_max_dec_pic_buffering_minus1[i] = AvcParser.UE(bs);
                        //        sps_max_num_reorder_pics[ i ]                           0   ue(v)
                        this.sps_max_num_reorder_pics[i] = AvcParser.UE(bs);
                        //        sps_max_latency_increase_plus1[ i ]                     0   ue(v)
                        this.sps_max_latency_increase_plus1[i] = AvcParser.UE(bs);
                    //    }
                    }
                    this.log2_min_luma_coding_block_size_minus3 = AvcParser.UE(bs);
                    this.log2_diff_max_min_luma_coding_block_size = AvcParser.UE(bs);
                    this.log2_min_transform_block_size_minus2 = AvcParser.UE(bs);
                    this.log2_diff_max_min_transform_block_size = AvcParser.UE(bs);
                    this.max_transform_hierarchy_depth_inter = AvcParser.UE(bs);
                    this.max_transform_hierarchy_depth_intra = AvcParser.UE(bs);
                    //    log2_min_luma_coding_block_size_minus3                      0   ue(v)
                    //    log2_diff_max_min_luma_coding_block_size                    0   ue(v)
                    //    log2_min_transform_block_size_minus2                        0   ue(v)
                    //    log2_diff_max_min_transform_block_size                      0   ue(v)
                    //    max_transform_hierarchy_depth_inter                         0   ue(v)
                    //    max_transform_hierarchy_depth_intra                         0   ue(v)
                    this.scaling_list_enabled_flag = bs.ReadBit();
                    //    scaling_list_enabled_flag                                   0   u(1)
                    //    if( scaling_list_enabled_flag ) {
                    if (this.scaling_list_enabled_flag)
                    {
                        // Scaling data follows only when both this flag and
                        // scaling_list_enabled_flag are set; otherwise scaling_list_data is not
                        // called and its arrays stay null.
                        this.sps_scaling_list_data_present_flag = bs.ReadBit();
                        //        sps_scaling_list_data_present_flag                      0   u(1)
                        //        if( sps_scaling_list_data_present_flag )
                        if (this.sps_scaling_list_data_present_flag)
                            //            scaling_list_data( )                                0
                            scaling_list_data(bs);
                    }
                    //  amp_enabled_flag                                            0   u(1)
                    this.amp_enabled_flag = bs.ReadBit();
                    //  sample_adaptive_offset_enabled_flag                         0   u(1)
                    this.sample_adaptive_offset_enabled_flag = bs.ReadBit();
                    //  pcm_enabled_flag                                            0   u(1)    
                    this.pcm_enabled_flag = bs.ReadBit();
                    // PCM fields are present only when pcm_enabled_flag is set; otherwise they
                    // keep 0 and false.
                    if (this.pcm_enabled_flag)
                    {
                        //    if( pcm_enabled_flag ) {
                        //      pcm_sample_bit_depth_luma_minus1                        0   u(4)
                        this.pcm_sample_bit_depth_luma_minus1 = bs.ReadValue(4);
                        //      pcm_sample_bit_depth_chroma_minus1                      0   u(4)
                        this.pcm_sample_bit_depth_chroma_minus1 = bs.ReadValue(4);
                        //      log2_min_pcm_luma_coding_block_size_minus3              0   ue(v)
                        this.log2_min_pcm_luma_coding_block_size_minus3 = AvcParser.UE(bs);
                        //      log2_diff_max_min_pcm_luma_coding_block_size            0   ue(v)
                        this.log2_diff_max_min_pcm_luma_coding_block_size = AvcParser.UE(bs);
                        //      pcm_loop_filter_disabled_flag                           0   u(1)
                        this.pcm_loop_filter_disabled_flag = bs.ReadBit();
                    //    }
                    }
                    //  num_short_term_ref_pic_sets                                 0   ue(v)
                    this.num_short_term_ref_pic_sets = AvcParser.UE(bs);
                    // Parsing stops after num_short_term_ref_pic_sets, so reference picture sets,
                    // long-term fields, VUI and extension flags are not read.
                    return true;
                }
                catch(Exception)
                {
                    return false;
                }
                
            }
            public int Width
            {
                // The chroma format sets the horizontal crop unit: idc 1 and 2 give SubWidthC 2,
                // while idc 3 and any other value give 1. 1928 luma samples with chroma_format_idc
                // 1 and a right offset of 4 give 1928 − 4 × 2 = 1920.
                get
                {
                    int subWidthC, subHeightC;
                    switch (this.chroma_format_idc)
                    {
                        case 1:
                            subWidthC = 2;
                            subHeightC = 2;
                            break;
                        case 2:
                            subWidthC = 2;
                            subHeightC = 1;
                            break;
                        case 3:
                            subWidthC = 1;
                            subHeightC = 1;
                            break;
                        default:
                            subWidthC = 1;
                            subHeightC = 1;
                            break;
                    }
                    return this.pic_width_in_luma_samples - (conf_win_left_offset + conf_win_right_offset) * subWidthC;
                }
            }
            public int Height
            {
                // The vertical crop unit SubHeightC is 2 only for idc 1; idc 2, 3 and any other
                // value give 1. 1088 rows with chroma_format_idc 1 and conf_win_bottom_offset 4
                // give 1088 − 4 × 2 = 1080.
                get
                {
                    int subWidthC, subHeightC;
                    switch (this.chroma_format_idc)
                    {
                        case 1:
                            subWidthC = 2;
                            subHeightC = 2;
                            break;
                        case 2:
                            subWidthC = 2;
                            subHeightC = 1;
                            break;
                        case 3:
                            subWidthC = 1;
                            subHeightC = 1;
                            break;
                        default:
                            subWidthC = 1;
                            subHeightC = 1;
                            break;
                    }
                    return this.pic_height_in_luma_samples - (conf_win_top_offset + conf_win_bottom_offset) * subHeightC;

                }
            }
        }
    }
}
