using System;

namespace Quasaren.Net.TorreTo.Common
{
    /// <summary>
    /// Headers of MPEG-4 Visual (ISO/IEC 14496-2) streams, as RFC 3016 gives them in the SDP
    /// "config" parameter.
    /// </summary>
    public static class MPEG4Headers
    {
        private const int SHAPE_RECTANGULAR = 0;
        private const int SHAPE_GRAYSCALE = 3;
        private const int ASPECT_EXTENDED_PAR = 0xF;

        /// <summary>
        /// The fields of a video object layer header (6.2.3) up to the picture size.
        /// </summary>
        public class VOL
        {
            public uint video_object_type_indication;
            public uint video_object_layer_verid = 1;
            public uint aspect_ratio_info;
            public uint video_object_layer_shape;
            public uint vop_time_increment_resolution;
            public uint video_object_layer_width;
            public uint video_object_layer_height;
        }

        /// <summary>
        /// Finds the first video object layer start code (00 00 01 20..2F) from offset on and reads
        /// its header. Null when there is none, the data ends early, or the layer is not
        /// rectangular (only a rectangular layer has a picture size).
        /// </summary>
        public static VOL GetVideoObjectLayer(byte[] data, int offset)
        {
            if (data == null)
                return null;
            int start = -1;
            for (int i = Math.Max(0, offset); i + 3 < data.Length; i++)
            {
                if (data[i] == 0 && data[i + 1] == 0 && data[i + 2] == 1 && data[i + 3] >= 0x20 && data[i + 3] <= 0x2F)
                {
                    start = i + 4;
                    break;
                }
            }
            if (start < 0)
                return null;
            try
            {
                VOL vol = new VOL();
                BitStream bs = new BitStream(data, start * 8);
                bs.ReadValue(1); // random_accessible_vol
                vol.video_object_type_indication = (uint)bs.ReadValue(8);
                if (bs.ReadBit()) // is_object_layer_identifier
                {
                    vol.video_object_layer_verid = (uint)bs.ReadValue(4);
                    bs.ReadValue(3); // video_object_layer_priority
                }
                vol.aspect_ratio_info = (uint)bs.ReadValue(4);
                if (vol.aspect_ratio_info == ASPECT_EXTENDED_PAR)
                    bs.ReadValue(16); // par_width, par_height
                if (bs.ReadBit()) // vol_control_parameters
                {
                    bs.ReadValue(3); // chroma_format, low_delay
                    if (bs.ReadBit()) // vbv_parameters
                    {
                        bs.ReadValue(16); // first_half_bit_rate, marker
                        bs.ReadValue(16); // latter_half_bit_rate, marker
                        bs.ReadValue(16); // first_half_vbv_buffer_size, marker
                        bs.ReadValue(3);  // latter_half_vbv_buffer_size
                        bs.ReadValue(12); // first_half_vbv_occupancy, marker
                        bs.ReadValue(16); // latter_half_vbv_occupancy, marker
                    }
                }
                vol.video_object_layer_shape = (uint)bs.ReadValue(2);
                if (vol.video_object_layer_shape == SHAPE_GRAYSCALE && vol.video_object_layer_verid != 1)
                    bs.ReadValue(4); // video_object_layer_shape_extension
                bs.ReadValue(1); // marker
                vol.vop_time_increment_resolution = (uint)bs.ReadValue(16);
                bs.ReadValue(1); // marker
                if (bs.ReadBit()) // fixed_vop_rate
                {
                    // fixed_vop_time_increment takes as many bits as the resolution needs, at least one.
                    int bits = 1;
                    while ((1u << bits) < vol.vop_time_increment_resolution)
                        bits++;
                    bs.ReadValue(bits);
                }
                if (vol.video_object_layer_shape != SHAPE_RECTANGULAR)
                    return null;
                bs.ReadValue(1); // marker
                vol.video_object_layer_width = (uint)bs.ReadValue(13);
                bs.ReadValue(1); // marker
                vol.video_object_layer_height = (uint)bs.ReadValue(13);
                return vol;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
