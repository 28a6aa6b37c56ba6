using Quasaren.Forms.QuasarenOne.Controls;

namespace Quasaren.Forms.QuasarenOne.Interfaces
{
    /// <summary>
    /// Owner of a set of slides: it holds the slide that was made active (SlideImage.SetAsActive).
    /// </summary>
    public interface SlideImageControler
    {
        SlideImage ActiveSlideImage { get; set; }
    }
}
