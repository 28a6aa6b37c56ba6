using System;
using System.Collections.Generic;
using NAudio.Wave;
using NAudio.Wave.SampleProviders;

namespace Quasaren.Codecs.Audio;

/// <summary>
/// Buffers low-rate 16-bit PCM, resamples it to the encoder's input rate, converts it to 16-bit and
/// passes one 1024-sample frame at a time to AAC.
/// </summary>
public sealed class AacPipeline : IDisposable
{
    private readonly int _inSampleRate;
    private readonly int _targetSampleRate;
    private readonly int _channels;
    private readonly int _bitsPerSample;

    private readonly BufferedWaveProvider _pcmInBuffer;          // input PCM buffer (8k/mono/16)
    private readonly WdlResamplingSampleProvider _resampler;     // 8k->48k float
    private readonly AacEncoder _aac;

    private readonly int _frameBytesOut;                // bytes per frame in 48k (16 bit)
    private readonly int _frameSamplesOut;              // sample's number
    private readonly float[] _floatFrame;
    private readonly byte[] _pcmFrame48k;

    public int EcodedBitsPerSample => _aac.OutputFormat.BitsPerSample;
    public int EncodedSampleRate => _aac.OutputFormat.SampleRate;

    /// <summary>
    /// Initializes a new instance of the AacPipeline class for real-time audio encoding and resampling to AAC.
    /// </summary>
    /// <param name="targetSampleRate">The desired output sample rate, in Hertz, for AAC encoding. Must be supported by the AAC encoder.</param>
    /// <param name="inSampleRate">The sample rate, in Hertz, of the incoming PCM audio data. Defaults to 8000 Hz.</param>
    /// <param name="channels">The number of audio channels to process (for example, 1 for mono, 2 for stereo). Must be supported by the encoder.</param>
    /// <param name="bitsPerSample">The number of bits per audio sample. Must be supported by the AAC and resampling components.</param>
    /// <param name="bitrate">The bitrate, in bits per second, passed to the AAC encoder. Defaults to 64000 bps (64 kbps).</param>
    public AacPipeline(int targetSampleRate = 48000, int inSampleRate = 8000, int channels = 1, 
        int bitsPerSample = 16, int bitrate = 64000)
    {
        _inSampleRate = inSampleRate;
        _targetSampleRate = targetSampleRate;
        _channels = channels;
        _bitsPerSample = bitsPerSample;

        // AAC Encoder (mono, 48kHz, 16bit by default)
        _aac = new AacEncoder(_targetSampleRate, _channels, _bitsPerSample, bitrate);

        // Input PCM buffer (input sample rate)
        var inFmt = WaveFormat.CreateCustomFormat(WaveFormatEncoding.Pcm, _inSampleRate, _channels,
                                                  _inSampleRate * _channels * (_bitsPerSample / 8),
                                                  _channels * (_bitsPerSample / 8), _bitsPerSample);
        // When the buffer overflows, the oldest excess input is dropped rather than throwing, so a
        // slow consumer loses audio instead of stalling the feeder.
        _pcmInBuffer = new BufferedWaveProvider(inFmt) { DiscardOnBufferOverflow = true };

        // Resampler 8k -> 48k (float)
        _resampler = new WdlResamplingSampleProvider(_pcmInBuffer.ToSampleProvider(), _aac.InputFormat.SampleRate);

        // 1024 samples of AAC = 1024 * channels * (_bitsPerSample / 8) target PCM bytes per frame
        _frameBytesOut = _aac.InputFrameSizeBytes;                        // bytes
        // Dividing by 2 assumes 16-bit mono; 2048 bytes gives 1024 samples.
        _frameSamplesOut = _frameBytesOut / 2;                             // 16-bit mono
        _floatFrame = new float[_frameSamplesOut];
        _pcmFrame48k = new byte[_frameBytesOut];
    }

    /// <summary>
    /// Adds 16-bit PCM mono audio data at the pipeline's current sample rate to the input buffer for downstream
    /// processing.
    /// </summary>
    /// <param name="pcm16Bytes">A byte array containing 16-bit PCM audio samples assumed to be mono and at the pipeline's current sample
    /// rate. Must not be null.</param>
    public void FeedPCM(byte[] pcm16Bytes)
    {
        _pcmInBuffer.AddSamples(pcm16Bytes, 0, pcm16Bytes.Length);
    }

    /// <summary>
    /// Attempts to encode buffered PCM audio data into a sequence of AAC frames at the target sample rate.
    /// </summary>
    /// <remarks>This method processes as much of the buffered PCM input as possible, resampling and
    /// encoding it into AAC frames suitable for streaming or storage. If insufficient input data is available, fewer
    /// frames may be returned, and no exception is thrown. The method is not thread-safe; concurrent invocation may
    /// result in undefined behavior.</remarks>
    /// <returns>A list of byte arrays, each representing an AAC-encoded audio frame at the target sample rate. The list may
    /// be empty if insufficient input data is available to produce a frame.</returns>
    public List<byte[]> TryGetAacFrames()
    {
        var frames = new List<byte[]>();

        // The loop waits until enough input is buffered to yield one output frame after
        // resampling; for 2048 bytes at 8k to 48k that is 2048 * 8000 / 48000 = 341 bytes.
        while (_pcmInBuffer.BufferedBytes >= (_frameBytesOut * _inSampleRate) / _targetSampleRate)
        {
            // Extract 1024 samples in 48k (float)
            int read = _resampler.Read(_floatFrame, 0, _floatFrame.Length);
            // A short read leaves the partly filled float frame unused, so no incomplete frame is
            // encoded.
            if (read < _floatFrame.Length) break;

            // Float [-1..1] -> 16bit LE in _pcmFrame48k
            int oi = 0, bi = 0;
            while (oi < _floatFrame.Length)
            {
                float v = _floatFrame[oi];
                // Samples are clamped first so that the scaling below cannot overflow a short.
                if (v > 1f) v = 1f; else if (v < -1f) v = -1f;
                short s = (short)(v * 32767f);
                _pcmFrame48k[bi] = (byte)(s & 0xFF);
                _pcmFrame48k[bi + 1] = (byte)((s >> 8) & 0xFF);
                oi++; bi += 2;
            }

            // AAC encoding (one 1024-sample frame at a time)
            byte[] aac = _aac.Encode(_pcmFrame48k);
            // The encoder can return null while it is still filling its delay, so those frames are
            // skipped.
            if (aac != null && aac.Length > 0) frames.Add(aac);
        }

        return frames;
    }

    public void Dispose()
    {
        _aac?.Dispose();
        // WdlResamplingSampleProvider doesn't need cleaning here
        // BufferedWaveProvider doesn't hold unmanaged resources
    }
}
