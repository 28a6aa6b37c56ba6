using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using Quasaren.Common.Static;
using Quasaren.Common.VssCommon.VideoEvents.Data;
using Quasaren.Config.Config_GUI;
using Quasaren.QuasarenOne.CommonInterfaces;

namespace Quasaren.Common
{
    public static partial class Root
    {
        /// <summary>Zdjęcia zdarzeń analityki (twarz z temperaturą) do dziennika urządzeń.</summary>
        public static EventsImagesModule EventsImagesModule { get; } = new EventsImagesModule();
    }

    /// <summary>
    /// Zapisuje zdjęcie zdarzenia do Paths.LogDirectory/EventsImage/&lt;nazwa&gt;.jpg; nazwa (bez
    /// rozszerzenia, do 20 znaków, kolumna DevLogs.IMAGEPATH) trafia do wpisu dziennika, a lista
    /// dziennika (CtrlLogList) pokazuje z niej podgląd.
    /// </summary>
    public class EventsImagesModule
    {
        /// <summary>Wartość IMAGEPATH, gdy zdjęcia nie ma (CtrlLogList.notShownPathValue).</summary>
        private const string NoImage = "-none-";

        /// <summary>Nazwa zdjęcia: chwila jego zapisu (Add); z niej RemoveExpired bierze jego wiek i dzień wpisu.</summary>
        private const string NameFormat = "yyyyMMddHHmmssfff";

        private readonly object sync = new object();

        private string Directory => Path.Combine(Paths.LogDirectory, "EventsImage");

        /// <summary>
        /// Dekoduje zdjęcie (base64), dopisuje na nim opis zdarzenia (np. "36.6 °C") w kolorze
        /// zakresu temperatury i zapisuje jako jpg. Zwraca nazwę pliku albo NoImage, gdy zdjęcia nie
        /// da się odczytać lub zapisać.
        /// </summary>
        public string Add(string logMessage, string imageString, FaceTemperatureRanges temperatureRanges)
        {
            if (string.IsNullOrEmpty(imageString))
                return NoImage;
            try
            {
                byte[] bytes = Convert.FromBase64String(imageString);
                using (MemoryStream ms = new MemoryStream(bytes))
                using (Image source = Image.FromStream(ms))
                using (Bitmap image = new Bitmap(source))
                {
                    if (!string.IsNullOrEmpty(logMessage))
                        using (Graphics g = Graphics.FromImage(image))
                        using (Font font = new Font(FontFamily.GenericSansSerif, Math.Max(8, image.Height / 12), GraphicsUnit.Pixel))
                        using (Brush back = new SolidBrush(Color.FromArgb(160, Color.Black)))
                        using (Brush fore = new SolidBrush(RangeColor(temperatureRanges)))
                        {
                            SizeF size = g.MeasureString(logMessage, font);
                            g.FillRectangle(back, 0, 0, size.Width, size.Height);
                            g.DrawString(logMessage, font, fore, 0, 0);
                        }

                    lock (sync)
                    {
                        System.IO.Directory.CreateDirectory(Directory);
                        DateTime stamp = DateTime.Now;
                        string name = stamp.ToString(NameFormat);
                        while (File.Exists(Path.Combine(Directory, name + ".jpg")))
                        {
                            stamp = stamp.AddMilliseconds(1);
                            name = stamp.ToString(NameFormat);
                        }
                        image.Save(Path.Combine(Directory, name + ".jpg"), ImageFormat.Jpeg);
                        return name;
                    }
                }
            }
            catch (Exception ex)
            {
                Root.LogException($"EventsImagesModule.Add: {ex.Message}");
                return NoImage;
            }
        }

        /// <summary>
        /// Zdjęcie usunięte z dysku: dzień bazy dziennika, w której leży jego wpis, i nazwa, jaką
        /// zwróciło Add (LogSystemMain.UpdateLogDeviceFromEventImages oznacza te wpisy).
        /// </summary>
        public event EventHandler<DelatedImageEventArgs> ImageDeleted;

        private System.Threading.Timer cleaning;

        /// <summary>Usuwa przeterminowane zdjęcia od razu, potem raz na dobę.</summary>
        public void StartCleaning()
        {
            RemoveExpired();
            cleaning = new System.Threading.Timer(_ => RemoveExpired(), null, TimeSpan.FromDays(1), TimeSpan.FromDays(1));
        }

        public void StopCleaning()
        {
            cleaning?.Dispose();
            cleaning = null;
        }

        /// <summary>
        /// Usuwa zdjęcia starsze niż StorageTimeInDay dni (ModulesSetup, zapisany przez stronę
        /// zdjęć zdarzeń 005). Chwila zapisu zdjęcia to jego nazwa; tego dnia wpis trafił do bazy.
        /// </summary>
        private void RemoveExpired()
        {
            DateTime removeBefore = DateTime.Now.AddDays(-(ModulesSetup.LoadFromFile() ?? new ModulesSetup()).EventSnapshot.StorageTimeInDay);
            if (!System.IO.Directory.Exists(Directory))
                return;
            foreach (string file in System.IO.Directory.GetFiles(Directory, "*.jpg"))
            {
                string name = Path.GetFileNameWithoutExtension(file);
                DateTime stamp;
                if (!DateTime.TryParseExact(name, NameFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out stamp) || stamp >= removeBefore)
                    continue;
                try
                {
                    File.Delete(file);
                    ImageDeleted?.Invoke(this, new DelatedImageEventArgs(stamp, name));
                }
                catch (Exception ex)
                {
                    Root.LogException($"EventsImagesModule.RemoveExpired: {ex.Message}");
                }
            }
        }

        private static Color RangeColor(FaceTemperatureRanges range)
        {
            switch (range)
            {
                case FaceTemperatureRanges.Normal:
                    return Color.LimeGreen;
                case FaceTemperatureRanges.LowAlarm:
                case FaceTemperatureRanges.HighAlarm:
                case FaceTemperatureRanges.UpperRegular:
                    return Color.Orange;
                case FaceTemperatureRanges.ToLow:
                case FaceTemperatureRanges.ToHigh:
                    return Color.Red;
                default:
                    return Color.White;
            }
        }
    }
}
