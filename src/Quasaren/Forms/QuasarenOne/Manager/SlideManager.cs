using Quasaren.Forms.QuasarenOne.Controls;
using Quasaren.Forms.QuasarenOne.Interfaces;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Quasaren.Forms.QuasarenOne.Manager
{
    /// <summary>
    /// Keeps at most Size slides on the connected panel, with the newest at index 0. Connect must
    /// be called before Add.
    /// </summary>
    public class SlideManager<T> : SlideImageControler where T: SlideImage
    {
        #region Fields

        FlowLayoutPanel sliderPanel;
        #endregion
        #region ImageControler
        /// <summary>
        /// Set by SlideImage.SetAsActive. Storing it here does not change any slide's IsActive.
        /// </summary>
        public SlideImage ActiveSlideImage { get; set; }
        #endregion
        #region Delegates

        delegate void SafeCallDelegate(SlideImage slide);
        #endregion Delegates

        #region Constructor

        public SlideManager(int size)
        {
            Size = size;
        }
        #endregion

        #region Propreties
        public int Size { get; private set; }
        #endregion
        #region Methods

        /// <summary>
        /// Подключает панель, на которую помещаются SlideImage - миниатюры
        /// </summary>
        /// <param name="panel"> Панель представляющая множество миниатюр SlideImage</param>
        public void Connect(FlowLayoutPanel panel)
        {
            sliderPanel = panel;
        }
        void Scroll(object sender, ControlEventArgs e)
        {
            sliderPanel.ScrollControlIntoView(e.Control);
        }
        /// <summary>
        /// Очистить панель с миниатюрами
        /// </summary>
        public void Clear()
        {
            // Does nothing before Connect.
            if (sliderPanel != null) sliderPanel.Controls.Clear();
        }
        /// <summary>
        /// Меняем добавление картинок на панель, в лево - + ограничение видимости картинок с дальнейшим удалением первых элементов при переполнении
        /// </summary>
        /// <param name="imageAs64Base">base64 Строка</param>
        /// <param name="description">Описание картинки - рисуется поверх картинки</param>
        public void Add(string imageAs64Base, string description, Color color, DateTime timeStamp)
        {
            Add(new SlideImage(Base64ToImage(imageAs64Base), description, color, timeStamp, this));
        }
        /// <summary>
        /// Меняем добавление картинок на панель, в лево - + ограничение видимости картинок с дальнейшим удалением первых элементов при переполнении
        /// </summary>
        /// <param name="file"> Путь к файлу</param>
        public void Add(string file)
        {
            Add(new SlideImage(file, this));
        }
        /// <summary>
        /// Меняем добавление картинок на панель, в лево - + ограничение видимости картинок с дальнейшим удалением первых элементов при переполнении
        /// </summary>
        /// <param name="slide">Элемент интерфейса SlideImage</param>
        public void Add(SlideImage slide)
        {
            try
            {
                // Add may be called from worker threads. Invoke re-enters Add on the panel's UI
                // thread and blocks until it finishes.
                if (sliderPanel.InvokeRequired)
                {
                    SafeCallDelegate d = new SafeCallDelegate(Add);
                    sliderPanel.Invoke(d, new object[] { slide });
                }
                else
                {
                    // New slides go to index 0, so the last control is the oldest. With Size 3 and
                    // three slides shown, adding a fourth first drops the one at index 2.
                    if (sliderPanel.Controls.Count >= Size)
                    {
                        Control oldest = sliderPanel.Controls[sliderPanel.Controls.Count - 1];
                        sliderPanel.Controls.Remove(oldest);
                        oldest.Dispose();
                    }
                    sliderPanel.Controls.Add(slide);
                    sliderPanel.Controls.SetChildIndex(slide, 0);
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a missing panel before Connect, is only written to the
                // console, and the slide is not added.
                Console.WriteLine($"ImageEventsCtrl {ex.Message}");
            }
        }
        /// <summary>
        /// Конвертация строки в Image
        /// </summary>
        /// <param name="base64String">Входящая строка</param>
        /// <returns>Image</returns>
        public Image Base64ToImage(string base64String)
        {
            try
            {
                // Convert Base64 String to byte[]
                byte[] imageBytes = Convert.FromBase64String(base64String);
                // The stream must stay open for the lifetime of the Image
                MemoryStream ms = new MemoryStream(imageBytes, 0, imageBytes.Length);

                // Convert byte[] to Image
                return Image.FromStream(ms, true);
            }
            catch (Exception) { return null; }
        }
        #endregion
    }
}
