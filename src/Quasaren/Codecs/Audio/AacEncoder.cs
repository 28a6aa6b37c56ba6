using MediaFoundation;
using MediaFoundation.Transform;
using MediaFoundation.Misc;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace Quasaren.Codecs.Audio {
    public class AacEncoder : IDisposable
    {
        private readonly IMFTransform encoder;
        private readonly List<byte> inputBuffer = new List<byte>();
        public AudioFormatInfo InputFormat { get; private set; }
        public AudioFormatInfo OutputFormat { get; private set; }

        public AacEncoder(int inputSampleRate, int channels, int inputBitsPerSample = 16, int bitrate = 128000)
        {
            // Media Foundation must be started before any MFT is enumerated or created; Dispose
            // balances this with one MFShutdown per encoder instance.
            MediaFoundation.MFExtern.MFStartup(0x10070, MFStartup.Full);

            // The encoder is found by its friendly name from the registered audio encoders,
            // compared without case; if none matches, construction throws.
            var encoderGuid = FindEncoderClsidByName("Microsoft AAC Audio Encoder MFT");
            encoder = (IMFTransform)Activator.CreateInstance(Type.GetTypeFromCLSID(encoderGuid));

            // The input format is chosen before the output format and the input type is set only
            // after both are known; the chosen input rate is what the pipeline resamples to.
            InputFormat = FindBestInputParams(encoder, inputSampleRate, inputBitsPerSample, channels);
            OutputFormat = FindBestOutputParamsRaw(encoder, inputSampleRate, inputBitsPerSample, channels);
            ConfigurePcmInputType(encoder, InputFormat.SampleRate, InputFormat.Channels, InputFormat.BitsPerSample);

            IMFMediaType selectedOutType = null;

            // Enumeration ends at the first index that does not return S_OK, so an empty list of
            // output types leads straight to the exception below.
            for (int idx = 0; ; idx++)
            {
                if (encoder.GetOutputAvailableType(0, idx, out var availableType) != HResult.S_OK)
                    break;
                availableType.GetGUID(MFAttributesClsid.MF_MT_MAJOR_TYPE, out var major);
                availableType.GetGUID(MFAttributesClsid.MF_MT_SUBTYPE, out var subtype);
                if (major == MFMediaType.Audio && subtype == MFMediaType.AAC)
                {
                    // Payload type 0 requests raw AAC frames, matching the raw-only search in
                    // FindBestOutputParamsRaw.
                    availableType.SetUINT32(MFAttributesClsid.MF_MT_AAC_PAYLOAD_TYPE, 0);

                    IMFAttributesExtensions.SetUINT32(availableType, MFAttributesClsid.MF_MT_AUDIO_SAMPLES_PER_SECOND, (uint)OutputFormat.SampleRate);
                    IMFAttributesExtensions.SetUINT32(availableType, MFAttributesClsid.MF_MT_AUDIO_NUM_CHANNELS, (uint)OutputFormat.Channels);
                    // The encoder takes only 12000, 16000, 20000 or 24000 bytes per second (96 to 192
                    // kbps), so the nearest of these to the asked bitrate is set.
                    IMFAttributesExtensions.SetUINT32(availableType, MFAttributesClsid.MF_MT_AUDIO_AVG_BYTES_PER_SECOND, (uint)new[] { 12000, 16000, 20000, 24000 }.OrderBy(b => Math.Abs(b - bitrate / 8)).First());

                    // The first AAC type that the encoder accepts is kept; any type that is
                    // rejected or is not AAC is released at once so no COM reference leaks while
                    // searching.
                    var hr = encoder.SetOutputType(0, availableType, MFTSetTypeFlags.None);
                    if (hr == HResult.S_OK)
                    {
                        selectedOutType = availableType;
                        break;
                    }
                    else
                    {
                        Marshal.ReleaseComObject(availableType);
                    }
                }
                else
                {
                    Marshal.ReleaseComObject(availableType);
                }
            }

            if (selectedOutType == null)
                throw new InvalidOperationException("No compatible AAC output type (try another sample rate/channels).");

            // The flush and the two start notifications must come after both media types are set,
            // because the encoder is only ready to stream once its types are fixed.
            encoder.ProcessMessage(MFTMessageType.CommandFlush, IntPtr.Zero);
            encoder.ProcessMessage(MFTMessageType.NotifyBeginStreaming, IntPtr.Zero);
            encoder.ProcessMessage(MFTMessageType.NotifyStartOfStream, IntPtr.Zero);

            // Frame sizes come from the constructor arguments, not from the negotiated
            // InputFormat; for 16-bit mono, blockAlign is 2 and one 1024-sample frame is 2048
            // bytes.
            blockAlign = (inputBitsPerSample / 8) * channels;
            sampleSize = blockAlign * 1024;
        }

        private readonly int blockAlign;
        private readonly int sampleSize;

        /// <summary>
        /// Callers must supply PCM in multiples of this size; the pipeline sizes its conversion
        /// buffers from it.
        /// </summary>
        public int InputFrameSizeBytes => sampleSize;

        /// <summary>
        /// Sets the input type of the encoder to a PCM audio format with the specified parameters.
        /// </summary>
        /// <remarks>This method configures the encoder to accept PCM audio input. It first attempts to
        /// use a predefined PCM media type. If that fails, it iterates through the encoder's available input types to
        /// find a compatible PCM type. If no suitable type is found, an exception is thrown.</remarks>
        /// <param name="encoder">The audio encoder instance to configure.</param>
        /// <param name="sampleRate">The sample rate, in Hertz, of the PCM audio input. Must be greater than zero.</param>
        /// <param name="channels">The number of audio channels for the PCM input. Must be greater than zero.</param>
        /// <param name="bitsPerSample">The number of bits per sample for the PCM audio input. Common values are 16, 24, or 32.</param>
        /// <exception cref="ArgumentNullException">Thrown if the encoder parameter is null.</exception>
        /// <exception cref="ArgumentOutOfRangeException">Thrown if 'channels' is less than or equal to zero, or if 'bitsPerSample' is not 16, 24, or 32.</exception>
        /// <exception cref="InvalidOperationException">Thrown if no compatible PCM input type can be set on the encoder.</exception>
        public static void ConfigurePcmInputType(IMFTransform encoder, int sampleRate, int channels, int bitsPerSample = 16)
        {
            if (encoder == null) throw new ArgumentNullException(nameof(encoder));
            if (channels <= 0 || (bitsPerSample != 16 && bitsPerSample != 24 && bitsPerSample != 32))
                throw new ArgumentOutOfRangeException(nameof(bitsPerSample), "Supported: 16/24/32");

            // The first attempt builds the type from a WAVEFORMATEX; any exception is swallowed so
            // that the enumeration fallback can still run.
            IMFMediaType pcmInType = CreatePcmInType(sampleRate, channels, bitsPerSample);

            try
            {
                var hr = encoder.SetInputType(0, pcmInType, MFTSetTypeFlags.None);
                if (hr == HResult.S_OK) { return; }
            }
            catch { /* Possibly the codec is accustomed */ }
            finally { if (pcmInType != null) Marshal.ReleaseComObject(pcmInType); }

            // Second attempt: each PCM type the encoder offers is taken and its rate, channel
            // count and bit depth are overwritten with the requested ones.
            for (int i = 0; ; i++)
            {
                if (encoder.GetInputAvailableType(0, i, out var t) != HResult.S_OK) break;
                try
                {
                    t.GetGUID(MFAttributesClsid.MF_MT_MAJOR_TYPE, out var major);
                    t.GetGUID(MFAttributesClsid.MF_MT_SUBTYPE, out var sub);
                    if (major == MFMediaType.Audio && sub == MFMediaType.PCM)
                    {
                        IMFAttributesExtensions.SetUINT32(t, MFAttributesClsid.MF_MT_AUDIO_SAMPLES_PER_SECOND, (uint)sampleRate);
                        IMFAttributesExtensions.SetUINT32(t, MFAttributesClsid.MF_MT_AUDIO_NUM_CHANNELS, (uint)channels);
                        IMFAttributesExtensions.SetUINT32(t, MFAttributesClsid.MF_MT_AUDIO_BITS_PER_SAMPLE, (uint)bitsPerSample);
                        if (encoder.SetInputType(0, t, MFTSetTypeFlags.None) == HResult.S_OK)
                            return;
                    }
                }
                finally { Marshal.ReleaseComObject(t); }
            }

            // minimum / last chance.
            IMFMediaType mt;
            // Final attempt with a bare PCM type; here a rejection throws instead of returning
            // silently.
            MFExtern.MFCreateMediaType(out mt);
            try
            {
                mt.SetGUID(MFAttributesClsid.MF_MT_MAJOR_TYPE, MFMediaType.Audio);
                mt.SetGUID(MFAttributesClsid.MF_MT_SUBTYPE, MFMediaType.PCM);
                IMFAttributesExtensions.SetUINT32(mt, MFAttributesClsid.MF_MT_AUDIO_SAMPLES_PER_SECOND, (uint)sampleRate);
                IMFAttributesExtensions.SetUINT32(mt, MFAttributesClsid.MF_MT_AUDIO_NUM_CHANNELS, (uint)channels);
                IMFAttributesExtensions.SetUINT32(mt, MFAttributesClsid.MF_MT_AUDIO_BITS_PER_SAMPLE, (uint)bitsPerSample);
                MFError.ThrowExceptionForHR(encoder.SetInputType(0, mt, MFTSetTypeFlags.None));
            }
            finally
            {
                Marshal.ReleaseComObject(mt);
            }
        }

        /// <summary>
        /// Enumerates the supported input audio types of the specified encoder.
        /// </summary>
        /// <remarks>For each supported input type, the subtype, sample rate, channel count, and bits per
        /// sample are read; nothing is reported. The method does not alter the encoder's state.</remarks>
        /// <param name="encoder">The transform object representing the audio encoder whose input capabilities are to be enumerated. Cannot be null.</param>
        public static void DumpInputCapabilities(IMFTransform encoder)
        {
            for (int i = 0; ; i++)
            {
                IMFMediaType t;
                if (encoder.GetInputAvailableType(0, i, out t) != HResult.S_OK) break;
                try
                {
                    Guid sub;
                    t.GetGUID(MFAttributesClsid.MF_MT_SUBTYPE, out sub);
                    uint sr = 0, ch = 0, bits = 0;
                    IMFAttributesExtensions.GetUINT32(t, MFAttributesClsid.MF_MT_AUDIO_SAMPLES_PER_SECOND, out sr);
                    IMFAttributesExtensions.GetUINT32(t, MFAttributesClsid.MF_MT_AUDIO_NUM_CHANNELS, out ch);
                    IMFAttributesExtensions.GetUINT32(t, MFAttributesClsid.MF_MT_AUDIO_BITS_PER_SAMPLE, out bits);
                }
                finally { Marshal.ReleaseComObject(t); }
            }
        }

        /// <summary>
        /// Enumerates the audio output types supported by the specified Media Foundation
        /// Transform (MFT) encoder.
        /// </summary>
        /// <remarks>For each supported output type, the subtype, sample rate, channel count, bits per
        /// sample, and AAC payload type are read; nothing is reported. The method does not alter the state of
        /// the encoder or the output types it reports.</remarks>
        /// <param name="encoder">The IMFTransform instance representing the audio encoder whose output capabilities are to be enumerated. Cannot
        /// be null.</param>
        public static void DumpOutputCapabilities(IMFTransform encoder)
        {
            for (int i = 0; ; i++)
            {
                IMFMediaType t;
                if (encoder.GetOutputAvailableType(0, i, out t) != HResult.S_OK) break;
                try
                {
                    Guid sub;
                    t.GetGUID(MFAttributesClsid.MF_MT_SUBTYPE, out sub);
                    uint sr = 0, ch = 0, bits = 0, payload = 0;
                    IMFAttributesExtensions.GetUINT32(t, MFAttributesClsid.MF_MT_AUDIO_SAMPLES_PER_SECOND, out sr);
                    IMFAttributesExtensions.GetUINT32(t, MFAttributesClsid.MF_MT_AUDIO_NUM_CHANNELS, out ch);
                    IMFAttributesExtensions.GetUINT32(t, MFAttributesClsid.MF_MT_AUDIO_BITS_PER_SAMPLE, out bits);
                    IMFAttributesExtensions.GetUINT32(t, MFAttributesClsid.MF_MT_AAC_PAYLOAD_TYPE, out payload);
                }
                finally { Marshal.ReleaseComObject(t); }
            }
        }

        private static IMFTransform FindAacEncoder()
        {
            IMFActivate[] activates;
            int count;
            // Only local MFTs are enumerated here, and the first one that lists an AAC output
            // subtype is returned already activated.
            if (MFExtern.MFTEnumEx(MFTransformCategory.MFT_CATEGORY_AUDIO_ENCODER,
                MFT_EnumFlag.LocalMFT, null, null, out activates, out count) != HResult.S_OK
                || activates == null || activates.Length == 0)
            {
                throw new InvalidOperationException("No MFT audio encoder found");
            }

            foreach (var act in activates)
            {
                try
                {
                    act.GetAllocatedString(MFAttributesClsid.MFT_FRIENDLY_NAME_Attribute, out var name, out _);
                    act.ActivateObject(typeof(IMFTransform).GUID, out var obj);
                    var transform = (IMFTransform)obj;

                    // We look at the available output types and check for an AAC subtype
                    for (int t = 0; ; t++)
                    {
                        if (transform.GetOutputAvailableType(0, t, out var mt) != HResult.S_OK) break;
                        mt.GetGUID(MFAttributesClsid.MF_MT_SUBTYPE, out var sub);
                        Marshal.ReleaseComObject(mt);

                        if (sub == MFMediaType.AAC)
                        {
                            return transform; // Enough
                        }
                    }
                    Marshal.ReleaseComObject(transform);
                }
                catch (Exception) { }
            }
            throw new InvalidOperationException("AAC Encoder MFT not found");
        }

        private static Guid FindEncoderClsidByName(string friendlyNameToFind)
        {
            IMFActivate[] activates;
            int count;
            var hr = MFExtern.MFTEnumEx(
                MFTransformCategory.MFT_CATEGORY_AUDIO_ENCODER,
                MFT_EnumFlag.All,
                null,
                null,
                out activates,
                out count
            );
            if (hr != HResult.S_OK || activates == null || activates.Length == 0)
                throw new InvalidOperationException("No any MFT encoder found");

            for (int i = 0; i < activates.Length; i++)
            {
                activates[i].GetAllocatedString(MFAttributesClsid.MFT_FRIENDLY_NAME_Attribute, out var name, out _);
                if (string.Equals(name, friendlyNameToFind, StringComparison.OrdinalIgnoreCase))
                {
                    activates[i].GetGUID(MFAttributesClsid.MFT_TRANSFORM_CLSID_Attribute, out var clsid);
                    return clsid;
                }
            }
            throw new InvalidOperationException($"MFT Encoder not found '{friendlyNameToFind}'.");
        }

        public byte[] Encode(byte[] pcmChunk) => Feed(pcmChunk); 

        private byte[] Feed(byte[] pcmChunk)
        {
            inputBuffer.AddRange(pcmChunk);

            List<byte> output = null;
            while (inputBuffer.Count >= sampleSize)
            {
                // Every full frame buffered is encoded; a partial remainder stays queued for the
                // next call, and null means no encoded output was produced.
                byte[] frame = inputBuffer.Take(sampleSize).ToArray();
                inputBuffer.RemoveRange(0, sampleSize);
                byte[] encoded = EncodeFrame(frame);
                if (encoded != null)
                {
                    if (output == null) output = new List<byte>();
                    output.AddRange(encoded);
                }
            }
            return output?.ToArray();
        }

        private byte[] EncodeFrame(byte[] pcmSample)
        {
            // The encoder is always fed exactly one 1024-sample frame per input sample.
            if (pcmSample.Length != sampleSize)
                throw new ArgumentException($"Input buffer must be exactly {sampleSize} bytes ({blockAlign} * 1024)!");

            MFExtern.MFCreateMemoryBuffer(sampleSize, out var inBuffer);
            inBuffer.Lock(out var pData, out _, out _);
            Marshal.Copy(pcmSample, 0, pData, sampleSize);
            inBuffer.Unlock();
            inBuffer.SetCurrentLength(sampleSize);

            MFExtern.MFCreateSample(out var inSample);
            inSample.AddBuffer(inBuffer);
            // Timestamps and durations are zero; the output is returned as bare frame bytes, so no
            // timing is carried with it.
            inSample.SetSampleTime(0);
            inSample.SetSampleDuration(0);

            encoder.ProcessInput(0, inSample, 0);

            encoder.GetOutputStreamInfo(0, out var info);
            // The output buffer is sized from the stream info that the encoder reports after the
            // input has been queued.
            MFExtern.MFCreateMemoryBuffer(info.cbSize, out var outBuffer);

            var dataBuffers = new MFTOutputDataBuffer[1];
            dataBuffers[0] = new MFTOutputDataBuffer
            {
                dwStreamID = 0,
                pSample = null
            };
            MFExtern.MFCreateSample(out var outSample);
            outSample.AddBuffer(outBuffer);
            dataBuffers[0].pSample = outSample;

            var status = ProcessOutputStatus.None;
            // Only a single ProcessOutput is tried per input; any HRESULT other than S_OK, such as
            // a request for more input, yields null rather than an exception.
            HResult hr = encoder.ProcessOutput(MFTProcessOutputFlags.None, 1, dataBuffers, out status);
            byte[] result = null;

            if (hr == HResult.S_OK)
            {
                outBuffer.GetCurrentLength(out var outLen);
                if (outLen > 0)
                {
                    // Bytes are copied out before the buffers are released, so the returned array
                    // stays valid on its own.
                    outBuffer.Lock(out var outDataPtr, out _, out _);
                    result = new byte[outLen];
                    Marshal.Copy(outDataPtr, result, 0, outLen);
                    outBuffer.Unlock();
                }
            }

            // Every sample and buffer created for this frame is released on the S_OK path as well
            // as on the failure path.
            Marshal.ReleaseComObject(inSample);
            Marshal.ReleaseComObject(inBuffer);
            Marshal.ReleaseComObject(outSample);
            Marshal.ReleaseComObject(outBuffer);

            return result;
        }

        public void Dispose()
        {
            if (encoder != null) Marshal.ReleaseComObject(encoder);
            MFExtern.MFShutdown();
        }

        /// <summary>
        /// Block align and the average byte rate follow WAVEFORMATEX rules; for 48000 Hz, 16-bit
        /// mono that gives 2 and 96000.
        /// </summary>
        private static IMFMediaType CreatePcmInType(int sampleRate, int channels, int bitsPerSample)
        {
            var wf = new WaveFormatEx
            {
                wFormatTag = 1,                 // WAVE_FORMAT_PCM
                nChannels = (short)channels,
                nSamplesPerSec = sampleRate,
                wBitsPerSample = (short)bitsPerSample,
                nBlockAlign = (short)((bitsPerSample / 8) * channels),
                nAvgBytesPerSec = sampleRate * ((bitsPerSample / 8) * channels),
                cbSize = 0
            };

            MFExtern.MFCreateMediaType(out var mt);
            MFExtern.MFInitMediaTypeFromWaveFormatEx(mt, wf, Marshal.SizeOf(typeof(WaveFormatEx)));
            return mt;
        }

        /// <summary>
        /// Selects the best matching PCM input audio format for the specified encoder and desired parameters.
        /// </summary>
        /// <remarks>The returned format may not exactly match the desired sample rate or bit depth if no
        /// exact match is available. The method examines all supported PCM formats and selects the closest match based
        /// on the requested parameters. This is typically used to configure audio pipelines where the input format must
        /// be compatible with the encoder's capabilities.</remarks>
        /// <param name="encoder">The audio encoder instance whose supported input formats will be queried.</param>
        /// <param name="desiredSampleRate">The desired sample rate, in Hertz, for the input audio. The closest supported sample rate will be selected.</param>
        /// <param name="desiredBitsPerSample">The desired number of bits per sample for the input audio. The closest supported bit depth will be selected.</param>
        /// <param name="channels">The number of audio channels required for input. Only formats matching this channel count are considered.</param>
        /// <returns>An AudioFormatInfo structure containing the sample rate, bits per sample, and channel count of the best
        /// matching PCM format supported by the encoder for the specified criteria.</returns>
        /// <exception cref="ArgumentNullException">Thrown if the encoder parameter is null.</exception>
        /// <exception cref="InvalidOperationException">Thrown if no supported PCM input format is found that matches the specified sample rate or bit depth or higher for the given number of channels.</exception>
        public static AudioFormatInfo FindBestInputParams(IMFTransform encoder, int desiredSampleRate, int desiredBitsPerSample, int channels)
        {
            if (encoder == null) throw new ArgumentNullException(nameof(encoder));
            AudioFormatInfo? best = null;

            // The index is incremented inside the loop condition, so the continue statements still
            // move on to the next type.
            for (int i = 0; encoder.GetInputAvailableType(0, i++, out var t) == HResult.S_OK; )
            {
                try
                {
                    t.GetGUID(MFAttributesClsid.MF_MT_MAJOR_TYPE, out var major);
                    t.GetGUID(MFAttributesClsid.MF_MT_SUBTYPE, out var sub);
                    if (major != MFMediaType.Audio || sub != MFMediaType.PCM) continue;

                    uint sr = 0, ch = 0, bits = 0;
                    if (IMFAttributesExtensions.GetUINT32(t, MFAttributesClsid.MF_MT_AUDIO_SAMPLES_PER_SECOND, out sr) != HResult.S_OK) continue;
                    if (IMFAttributesExtensions.GetUINT32(t, MFAttributesClsid.MF_MT_AUDIO_NUM_CHANNELS, out ch) != HResult.S_OK) continue;
                    if (IMFAttributesExtensions.GetUINT32(t, MFAttributesClsid.MF_MT_AUDIO_BITS_PER_SAMPLE, out bits) != HResult.S_OK) continue;

                    if (ch != (uint)channels) continue;

                    // An exact match on rate and bit depth wins at once; otherwise the first type
                    // that meets or exceeds both is kept. The result reports the channel count of
                    // the matched type.
                    if ((int)sr == desiredSampleRate && (int)bits == desiredBitsPerSample)
                        return new AudioFormatInfo { SampleRate = (int)sr, BitsPerSample = (int)bits, Channels = (int)ch };

                    if ((int)sr >= desiredSampleRate && (int)bits >= desiredBitsPerSample && best == null)
                        best = new AudioFormatInfo { SampleRate = (int)sr, BitsPerSample = (int)bits, Channels = (int)ch };
                }
                finally { Marshal.ReleaseComObject(t); }
            }

            if (best != null) return best.Value;

            throw new InvalidOperationException($"No matching PCM input params (mono) for sr>={desiredSampleRate}, bits>={desiredBitsPerSample}.");
        }

        /// <summary>
        /// Selects the best available AAC raw audio output format that matches or enhances the desired sample rate,
        /// bit depth, and channel configuration.
        /// </summary>
        /// <remarks>Call this method to determine which AAC output parameters are supported by the
        /// encoder and most closely match application requirements. The method prioritizes exact matches for sample rate
        /// and bit depth, but will also return formats with higher values if no exact match is found. This information
        /// can be used to configure downstream audio processing pipelines for optimal compatibility.</remarks>
        /// <param name="encoder">The IMFTransform encoder instance whose supported output formats will be examined. Must not be null.</param>
        /// <param name="desiredSampleRate">The desired sample rate, in Hertz, for the audio output. The method will attempt to select an exact match first;
        /// if unavailable, it will choose the next highest supported rate.</param>
        /// <param name="desiredBitsPerSample">The preferred number of bits per sample for the audio output. If an exact match is not found, the method will
        /// select a format with a higher bit depth if available.</param>
        /// <param name="channels">The number of audio channels for the output. Only formats matching this channel count are considered.</param>
        /// <returns>An AudioFormatInfo structure containing the sample rate, bit depth, and channel count of the best matching
        /// AAC raw (payload=0) output format supported by the encoder.</returns>
        /// <exception cref="ArgumentNullException">Thrown if the encoder parameter is null.</exception>
        /// <exception cref="InvalidOperationException">Thrown if no suitable AAC RAW output format (payload=0) with mono channels and matching or higher sample
        /// rate/bit depth is found.</exception>
        public static AudioFormatInfo FindBestOutputParamsRaw(
            IMFTransform encoder, int desiredSampleRate, int desiredBitsPerSample, int channels)
        {
            if (encoder == null) throw new ArgumentNullException(nameof(encoder));

            AudioFormatInfo? best = null;

            for (int i = 0; encoder.GetOutputAvailableType(0, i++, out var t) == HResult.S_OK; )
            {
                try
                {
                    t.GetGUID(MFAttributesClsid.MF_MT_MAJOR_TYPE, out var major);
                    t.GetGUID(MFAttributesClsid.MF_MT_SUBTYPE, out var sub);
                    if (major != MFMediaType.Audio || sub != MFMediaType.AAC) continue;

                    uint sr = 0, ch = 0, bits = 0, payloadType = 0;
                    bool hasSr = IMFAttributesExtensions.GetUINT32(t, MFAttributesClsid.MF_MT_AUDIO_SAMPLES_PER_SECOND, out sr) == HResult.S_OK;
                    bool hasCh = IMFAttributesExtensions.GetUINT32(t, MFAttributesClsid.MF_MT_AUDIO_NUM_CHANNELS, out ch) == HResult.S_OK;
                    bool hasBits = IMFAttributesExtensions.GetUINT32(t, MFAttributesClsid.MF_MT_AUDIO_BITS_PER_SAMPLE, out bits) == HResult.S_OK;
                    bool hasPayload = IMFAttributesExtensions.GetUINT32(t, MFAttributesClsid.MF_MT_AAC_PAYLOAD_TYPE, out payloadType) == HResult.S_OK;

                    // Types missing the rate, channel count or payload are skipped, and only raw
                    // payload 0 is accepted.
                    if (!(hasSr && hasCh && hasPayload)) continue;
                    if (payloadType != 0) continue;
                    if (ch != (uint)channels) continue;
                    // A missing bit depth counts as a match and is reported as 0, which is the
                    // usual case for AAC output types.
                    int foundBits = hasBits ? (int)bits : 0;
                    bool bitsOk = !hasBits || foundBits == desiredBitsPerSample;

                    // Full match (usually it will be bits = 0)
                    if ((int)sr == desiredSampleRate && bitsOk)
                    {
                        return new AudioFormatInfo { SampleRate = (int)sr, BitsPerSample = foundBits, Channels = (int)ch };
                    }

                    // sr >= desired, and bits >= desired or bits not set
                    if ((int)sr >= desiredSampleRate && (!hasBits || foundBits >= desiredBitsPerSample))
                    {
                        if (best == null)
                            best = new AudioFormatInfo { SampleRate = (int)sr, BitsPerSample = foundBits, Channels = (int)ch };
                    }
                }
                finally { Marshal.ReleaseComObject(t); }
            }

            if (best != null) return best.Value;

            throw new InvalidOperationException(
                $"No suitable AAC RAW (payload=0) output params (mono) for sr>={desiredSampleRate}, bits>={desiredBitsPerSample}.");
        }
    }

    public struct AudioFormatInfo
    {
        public int SampleRate;
        public int BitsPerSample;
        /// <summary>
        /// Both finders store the channel count of the matched type here.
        /// </summary>
        public int Channels;  // <- channel count of the matched type
        public override string ToString() => $"{SampleRate} Hz, {BitsPerSample} bit, {Channels} ch";
    }

}
