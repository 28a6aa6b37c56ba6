/*
 * Keeps three popup window count limits in static fields, and saves them to or loads them from an
 * XML file. Serialize copies the statics into an AlvoLorElementsWrapper instance and writes it
 * with XmlSerializer. Deserialize reads a wrapper back and copies its values into the statics. The
 * wrapper is needed because XmlSerializer writes public instance members, not static ones. Errors
 * while writing or parsing are swallowed, so a failed save or load leaves the current values in
 * place.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Quasaren.Base
{
    public class AlvoLorElements
    {
        [Serializable()]
        public class AlvoLorElementsWrapper
        {
            /// <summary>
            /// These initializers supply 20 when an element is missing from the XML, because
            /// XmlSerializer only overwrites the members it finds.
            /// </summary>
            public int ActivePopupImageWindowCount = 20;
            public int ActivePopupMessageWindowCount = 20;
            public int ActivePopupMessageTimeWindowCount = 20;

            /// <summary>
            /// XmlSerializer needs this parameterless constructor to create the object when
            /// reading.
            /// </summary>
            public AlvoLorElementsWrapper()
            {
            }

            public AlvoLorElementsWrapper(int _activePopupImageWindowCount, 
                                                  int _activePopupMessageWindowCount, 
                                                  int _activePopupMessageTimeWindowCount)
            {
                this.ActivePopupImageWindowCount = _activePopupImageWindowCount;
                this.ActivePopupMessageWindowCount = _activePopupMessageWindowCount;
                this.ActivePopupMessageTimeWindowCount = _activePopupMessageTimeWindowCount;
            }

        }

        public static List<IntPtr> EventsPopupImageWindowsHandlersList = new List<IntPtr>();
        public static List<IntPtr> EventsPopupMessageWindowsHandlersList = new List<IntPtr>();
        public static List<IntPtr> EventsPopupMessageWindowsCountHandlersList = new List<IntPtr>();
        public static int ActivePopupImageWindowCount = 20;
        public static int ActivePopupMessageWindowCount = 20;
        public static int ActivePopupMessageTimeWindowCount = 20;
        public static void Serialize(string _fileName)
        {
            var alvoLorElementsWrapper = new AlvoLorElementsWrapper(ActivePopupImageWindowCount, 
                                                                                    ActivePopupMessageWindowCount,
                                                                                    ActivePopupMessageTimeWindowCount);

            var serializer = new XmlSerializer(typeof(AlvoLorElementsWrapper));

            try
            {
                // FileMode.Create replaces any existing file, so each save writes all three values
                // fresh; any exception while writing is ignored.
                using (var stream = new System.IO.FileStream(_fileName, FileMode.Create))
                {
                    serializer.Serialize(stream, alvoLorElementsWrapper);
                    stream.Flush();
                    stream.Close();
                }
            }
            catch 
            {
            }
        }
        public static void Deserialize(string _fileName)
        {
            // making deserialization
            if (File.Exists(_fileName))
            {
                var alvoLorElementsWrapper = new AlvoLorElementsWrapper();
                var deserializer = new XmlSerializer(typeof(AlvoLorElementsWrapper));

                // The file is opened before the try, so an exception from opening it reaches the
                // caller instead of the catch below.
                FileStream stream = new FileStream(_fileName, FileMode.Open);

                try
                {
                    alvoLorElementsWrapper =
                        (AlvoLorElementsWrapper)deserializer.Deserialize(stream);

                    if (alvoLorElementsWrapper != null)
                    {
                        ActivePopupImageWindowCount = alvoLorElementsWrapper.ActivePopupImageWindowCount; 
                        ActivePopupMessageWindowCount = alvoLorElementsWrapper.ActivePopupMessageWindowCount;
                        ActivePopupMessageTimeWindowCount = alvoLorElementsWrapper.ActivePopupMessageTimeWindowCount;
                    }

                }
                catch (Exception)
                {
                    // On a parse error the statics keep their previous values, and the finally
                    // block still closes the stream.
                    return;
                }
                finally
                {
                    if (stream != null)
                    {
                        stream.Flush();
                        stream.Close();
                    }
                }
            }
        }
    }
}
