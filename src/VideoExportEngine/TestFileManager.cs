/*
 * Records export input to a text dump and replays it. CreateDumpFile opens the dump and writes the
 * output configuration and time range as one XML document. SaveFrame then appends each video or
 * audio frame as its own XML document through the same writer, so CreateDumpFile must run first.
 * RunFeedingFromFile reads a dump line by line and cuts out each config, video or audio element.
 * It deserializes each element and drives a VideoExport built from the config, feeding frames in
 * file order and completing the export at the end of the file.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using VideoExportEngine.Enums;
using VideoExportEngine.Interfaces;
using DumpConfigFrame = VideoExportEngine.DumpFrames.DumpConfigFrame;
using DumpVideoFrame = VideoExportEngine.DumpFrames.DumpVideoFrame;
using DumpAudioFrame = VideoExportEngine.DumpFrames.DumpAudioFrame;

namespace VideoExportEngine
{
    public class TestFileManager
    {
        /// <summary>
        /// Dump writer, null until CreateDumpFile runs. SaveFrame depends on it, while CloseFile
        /// and RunFeedingFromFile close it only if it exists.
        /// </summary>
        private StreamWriter _writer;
        /// <summary>
        /// Export rebuilt from the latest config block during replay; frame blocks are fed into it,
        /// so a config block has to come before them in the dump.
        /// </summary>
        private VideoExport<VideoExportEngine> _videoExport;
        private readonly OutputConfiguration _outputConfig;
        private readonly string _path;
        private readonly DateTime _from;
        private readonly DateTime _to;

        /// <summary>
        /// Stores the dump path and the configuration and range written into the dump header; no
        /// file is touched until CreateDumpFile.
        /// </summary>
        public TestFileManager(OutputConfiguration outputConfig, string path, DateTime from, DateTime to)
        {
            this._outputConfig = outputConfig;
            this._path = path;
            this._from = from;
            this._to = to;
        }

        public void CreateDumpFile()
        {
            // File.Create truncates any existing dump at this path.
            this._writer = new StreamWriter(File.Create(this._path));
            // An empty namespace set keeps XmlSerializer from adding its default xsi and xsd
            // namespace declarations to the root element.
            var namespaces = new XmlSerializerNamespaces(new[] { XmlQualifiedName.Empty });

            var config = new DumpConfigFrame
            {
                OutputConfiguration = _outputConfig, From = _from, To = _to
            };

            var serializer = new XmlSerializer(typeof(DumpConfigFrame));
            serializer.Serialize(_writer, config, namespaces);
            // Flushing writes the header out right away instead of leaving it buffered in the
            // writer.
            _writer.Flush();
        }

        public void RunFeedingFromFile(string dumpFilePath, string filename, string path, Container container)
        {
            var stream = File.OpenRead(dumpFilePath);
            var reader = new StreamReader(stream);

            // The first line is kept, expected to be the XML declaration, and is put ahead of
            // every extracted fragment so each one parses as a whole document.
            var codingStandard = reader.ReadLine();

            // Lines matching none of the three opening tags, such as repeated declaration lines,
            // are passed over.
            while (!reader.EndOfStream)
            {
                var nextLine = reader.ReadLine();

                // "<DumpConfig" also matches the serialized root "<DumpConfigFrame"; the block
                // runs up to the first line holding "</DumpConfig".
                if (nextLine.Contains("<DumpConfig"))
                {
                    var input = "";
                    var strBuilder = new StringBuilder(input);
                    strBuilder.AppendLine(codingStandard);
                    strBuilder.AppendLine(nextLine);
                    nextLine = reader.ReadLine();
                    // The closing line itself is never appended; a fixed closing tag is added
                    // instead, so the closing tag must sit on a line of its own with no other
                    // element on it.
                    while (!nextLine.Contains("</DumpConfig"))
                    {
                        strBuilder.AppendLine(nextLine);
                        nextLine = reader.ReadLine();
                    }
                    strBuilder.AppendLine("</DumpConfigFrame>");
                    var configFrame = (DumpConfigFrame) DeserializeFromString(strBuilder.ToString(), typeof(DumpConfigFrame));
                    strBuilder.Clear();
                    
                    // Output name, folder and container come from the arguments rather than the
                    // dump, so a replay writes to the location the caller chose.
                    configFrame.OutputConfiguration.FileName = filename;
                    configFrame.OutputConfiguration.FilePath = path;
                    configFrame.OutputConfiguration.Container = container;

                    // A no-op progress callback, no dump writing and an empty dump path make this
                    // a normal export that builds its engine right away.
                    this._videoExport = new VideoExport<VideoExportEngine>(configFrame.OutputConfiguration, configFrame.From, configFrame.To, (progress) => { }, false, "");
                }

                // The three checks run in sequence on the same line; after a block is consumed,
                // nextLine holds its closing line, which matches none of the later opening tags.
                if (nextLine.Contains("<DumpVideo"))
                {
                    var input = "";
                    var strBuilder = new StringBuilder(input);
                    strBuilder.AppendLine(codingStandard);
                    strBuilder.AppendLine(nextLine);
                    nextLine = reader.ReadLine();
                    while (!nextLine.Contains("</DumpVideo"))
                    {
                        strBuilder.AppendLine(nextLine);
                        nextLine = reader.ReadLine();
                    }
                    strBuilder.AppendLine("</DumpVideoFrame>");
                    var videoFrame= (DumpVideoFrame)DeserializeFromString(strBuilder.ToString(), typeof(DumpVideoFrame));
                    strBuilder.Clear();

                    // Frames go through VideoExport.Feed, so the disk check and codec and size
                    // splitting apply here as in a live export.
                    this._videoExport.Feed(videoFrame);
                }

                if (nextLine.Contains("<DumpAudio"))
                {
                    var input = "";
                    var strBuilder = new StringBuilder(input);
                    strBuilder.AppendLine(codingStandard);
                    strBuilder.AppendLine(nextLine);
                    nextLine = reader.ReadLine();
                    while (!nextLine.Contains("</DumpAudio"))
                    {
                        strBuilder.AppendLine(nextLine);
                        nextLine = reader.ReadLine();
                    }
                    strBuilder.AppendLine("</DumpAudioFrame>");

                    var audioFrame = (DumpAudioFrame)DeserializeFromString(strBuilder.ToString(), typeof(DumpAudioFrame));
                    strBuilder.Clear();

                    this._videoExport.Feed(audioFrame);
                }
            }

            // Completing the export finishes its last part; the dump writer is closed too, when
            // this manager had opened one.
            this._videoExport.CompleteExportProcess();
            reader.Close();
            stream.Close();
            _writer?.Close();
        }

        public void CloseFile()
        {
            _writer?.Close();
        }

        /// <summary>
        /// Copies the frame's fields into a serializable dump type and appends it as one XML
        /// document; the writer from CreateDumpFile must already exist. Frames of neither interface
        /// are not written.
        /// </summary>
        public void SaveFrame(IExportFrame frame)
        {
            var namespaces = new XmlSerializerNamespaces(new[] { XmlQualifiedName.Empty });

            if (frame is IVideoExportFrame)
            {
                var dumpFrame = new DumpVideoFrame
                {
                    FrameRate = (frame as IVideoExportFrame).FrameRate,
                    Payload = (frame as IVideoExportFrame).Payload,
                    TimeStamp = (frame as IVideoExportFrame).TimeStamp,
                    VideoCodec = (frame as IVideoExportFrame).VideoCodec,
                };

                var serializer = new XmlSerializer(typeof(DumpVideoFrame));
                serializer.Serialize(_writer, dumpFrame, namespaces);
                _writer.Flush();
            }

            if (frame is IAudioExportFrame)
            {
                var dumpFrame = new DumpAudioFrame
                {
                    AudioCodec = (frame as IAudioExportFrame).AudioCodec,
                    Channels = (frame as IAudioExportFrame).Channels,
                    TimeStamp = (frame as IAudioExportFrame).TimeStamp,
                    Payload = (frame as IAudioExportFrame).Payload,
                    SamplingRate = (frame as IAudioExportFrame).SamplingRate
                };

                var serializer = new XmlSerializer(typeof(DumpAudioFrame));
                serializer.Serialize(_writer, dumpFrame, namespaces);
                _writer.Flush();
            }
        }


        /// <summary>
        /// Parses one extracted fragment into the given type, with DTD processing prohibited and no
        /// resolver for external resources.
        /// </summary>
        private object DeserializeFromString(string objectData, Type type)
        {
            var serializer = new XmlSerializer(type);
            object result;
            using (TextReader reader = new StringReader(objectData))
            using (var xmlReader = XmlReader.Create(reader, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
            {
                result = serializer.Deserialize(xmlReader);
            }
            return result;
        }
    }
}
