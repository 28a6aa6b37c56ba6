/*
 * Base type for every map element: it keeps position, size, icon size, rotation, font and images,
 * and two child lists that form a tree of nested elements. A tree is drawn at native size through
 * DrawFirst and the recursive Draw, or scaled into the static SizeX by SizeY view through
 * DrawFirstView and the recursive DrawView; a depth counter limits how far each recursion goes.
 * Hit tests find the child under a point, either as an axis-aligned box, as a rotated icon, or as
 * the right and bottom resize strips. Almost every setter raises the static IsChanged flag. XML
 * saving goes through base64, font and HTML colour proxy properties, and after a load
 * SetQuasarenRoot walks the tree and attaches live devices.
 */
namespace Quasaren.Map.Maps.Elements
{
    using Quasaren.Common.Interfaces;
    using Quasaren.Common.Interfaces.Devices;
    using Quasaren.Map.Maps.Common;
    using Quasaren.Map.Maps.Controls;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Xml.Serialization;

    /// <summary>
    /// XmlInclude lets XmlSerializer write and read these derived types wherever a BaseElements is
    /// declared, such as inside the BuildElements list.
    /// </summary>
    [Serializable]
    [XmlInclude(typeof(AlarmElement))]
    [XmlInclude(typeof(Camera))]
    [XmlInclude(typeof(CameraElement))]
    [XmlInclude(typeof(CentralElement))]
    [XmlInclude(typeof(AlarmElement))]
    [XmlInclude(typeof(InputElement))]
    [XmlInclude(typeof(InputOutputElement))]
    [XmlInclude(typeof(LevelElement))]
    [XmlInclude(typeof(LinkElement))]
    [XmlInclude(typeof(CalsavexElement))]
    [XmlInclude(typeof(CalsavexImageElement))]
    [XmlInclude(typeof(CalsavexSelectedImageElement))]
    [XmlInclude(typeof(OutputElement))]
    [XmlInclude(typeof(PartitionElement))]
    [XmlInclude(typeof(ServerElement))]
    [XmlInclude(typeof(ZoneElement))]
    [XmlInclude(typeof(Building))]
    [XmlInclude(typeof(City))]
    [XmlInclude(typeof(Flor))]
    public class BaseElements
    {
        /// <summary>
        /// A single dirty flag for the whole program, because it is static: a change to any element
        /// of any map sets it, and nothing in this class clears it.
        /// </summary>
        private static Boolean isChanged = false;

        protected static string contextMenuName = "command";//Для идентификации меню 

        /// <summary>
        /// Icon image used when DrawBackGroundAsIcon is false; GetBitmap prefers it over the
        /// background image.
        /// </summary>
        protected Image iconBackGround = null;

        int x = 0;
        int y = 0;
        /// <summary>
        /// New elements start as a 650 by 650 area with a 64 by 64 icon.
        /// </summary>
        int width = 650;
        int height = 650;
        int iconWidth = 64;
        int iconHeight = 64;
        /// <summary>
        /// Width-to-height ratio captured when LockIconProportion is set; the icon setters use it
        /// to derive the other side.
        /// </summary>
        double proportionIconWidth_IconHeight = 1;
        bool lockIconProportion = false;
        /// <summary>
        /// Ratio captured when LockProportion is set; Width and Height use it to keep the area's
        /// shape.
        /// </summary>
        double proportionWidth_Height = 1;
        bool lockProportion = false;
        double angle = 0;
        private string baseName;
        bool drawDescription = false ,drawBorder =false;
        private Image backGroundImage;
        Font myFont = null;
        Color myFontColor = Color.Empty;
        [NonSerialized]
        Brush myFontBrushes = null;
        [NonSerialized]
        static BaseElements mouseOverElement = null;
        [NonSerialized]
        bool isSelected = false;

        /// <summary>
        /// The two child collections: calsavex elements are always drawn and searched before build
        /// elements.
        /// </summary>
        private List<CalsavexElement> calsavexElements;
        private List<BaseElements> buildElements;
        [NonSerialized]
        static Pen penOverElement = null;
        
        /// <summary>
        /// Defaults to true, so GetIcon returns the background image unless this is turned off.
        /// </summary>
        protected bool drawBackGroundAsIcon = true;

        /// <summary>
        /// Target view size read by DrawFirstView; the caller has to set SizeX and SizeY before
        /// drawing a scaled view.
        /// </summary>
        private static double sizeX = 0;
        private static double sizeY = 0;

        /// <summary>
        /// Width in pixels of the right and bottom strips that the IsPositionRight and
        /// IsPositionBottom hit tests report separately from the interior.
        /// </summary>
        private const int borderRightBotton = 4;

        public bool Visible { get; set; }

        public static bool IsChanged
        {
            get { return isChanged; }
            set { isChanged = value; }
        }

        #region  Атрибуты

        /// <summary>
        /// Lists are created here as well as in their lazy getters, so children can be added before
        /// any getter has run.
        /// </summary>
        public BaseElements()
        {
            Visible = true;
            calsavexElements = new List<CalsavexElement>();
            buildElements = new List<BaseElements>();
        }

        public BaseElements(BaseElements old)
        {
            Visible = true;
            calsavexElements = new List<CalsavexElement>();
            buildElements = new List<BaseElements>();
            // Starts with empty child lists; only the values that SetBaseElementValues copies come
            // from the old element.
            SetBaseElementValues(old);
        }

        public int X
        {
            get { return x; }
            set
            {
                x = value;
                IsChanged = true;
            }
        }

        public int Y
        {
            get { return y; }
            set
            {
                y = value;
                IsChanged = true;
            }
        }

        public int Width
        {
            get { return width; }
            // With the lock on and a usable ratio, height follows the new width. Example: ratio 2
            // and Width set to 600 gives height 300. The ratio test also rejects the NaN or
            // infinity that a snapshot taken at height 0 would hold.
            set
            {
                int tmp_width = value;
                int tmp_height = height;
                if (lockProportion && proportionWidth_Height > 0 && !double.IsInfinity(proportionWidth_Height))
                    tmp_height = Convert.ToInt32(tmp_width / proportionWidth_Height);
                // The flag is raised even when the size check below rejects the new value.
                IsChanged = true;
                // Both sides must stay under 10000, otherwise the old width and height are both
                // kept.
                if (tmp_height < 10000 && tmp_width < 10000)
                {
                    width = tmp_width;
                    height = tmp_height;
                }
            }
        }

        public int Height
        {
            get { return height; }
            // Mirror of the Width setter: with the lock on, width becomes height times the ratio,
            // so with ratio 2 a Height of 300 gives width 600.
            set
            {
                int tmp_height = value;
                int tmp_width = width;
                if (lockProportion && proportionWidth_Height > 0 && !double.IsInfinity(proportionWidth_Height))
                    tmp_width = Convert.ToInt32(tmp_height * proportionWidth_Height);
                IsChanged = true;
                if (tmp_height < 10000 && tmp_width < 10000)
                {
                    width = tmp_width;
                    height = tmp_height;
                }
            }
        }

        public virtual int IconWidth
        {
            // Any stored value under 20, including a negative one from the setter, is raised to 20
            // on read and written back, so readers never see an icon side below 20.
            get { if (iconWidth < 20) iconWidth = 20; return iconWidth; }
            set
            {
                int tmp_iconWidth = value;
                int tmp_iconHeight = iconHeight;
                // The ratio comes from the clamped getters and is never zero, so the division is
                // defined once the lock has been set through LockIconProportion.
                if (lockIconProportion)
                    tmp_iconHeight = Convert.ToInt32(tmp_iconWidth / proportionIconWidth_IconHeight);
                IsChanged = true;
                if (tmp_iconHeight < 10000 && tmp_iconWidth < 10000)
                {
                    iconWidth = tmp_iconWidth;
                    iconHeight = tmp_iconHeight;
                }
            }
        }

        public virtual int IconHeight
        {
            get { if (iconHeight < 20) iconHeight = 20; return iconHeight; }
            set
            {
                int tmp_iconHeight = value;
                int tmp_iconWidth = iconWidth;
                if (lockIconProportion)
                    tmp_iconWidth = Convert.ToInt32(tmp_iconHeight * proportionIconWidth_IconHeight);
                IsChanged = true;
                if (tmp_iconHeight < 10000 && tmp_iconWidth < 10000)
                {
                    iconWidth = tmp_iconWidth;
                    iconHeight = tmp_iconHeight;
                }
            }
        }

        public Boolean LockIconProportion
        {
            get { return lockIconProportion; }
            set
            {
                lockIconProportion = value;
                // The ratio is a snapshot of the current icon sides, taken whether the lock is
                // being switched on or off; later resizes with the lock on keep this shape.
                proportionIconWidth_IconHeight = Convert.ToDouble(IconWidth) / Convert.ToDouble(IconHeight);
                IsChanged = true;
            }
        }

        public Boolean LockProportion
        {
            get { return lockProportion; }
            set
            {
                lockProportion = value;
                // Snapshot of the current area shape. A height of 0 makes this NaN or infinity,
                // which the Width and Height setters then ignore.
                proportionWidth_Height = Convert.ToDouble(Width) / Convert.ToDouble(Height);
                IsChanged = true;
            }
        }

        [XmlIgnore]
        public Image IconBackGround
        {
            get { return iconBackGround; }
            set
            {
                iconBackGround = value;
                IsChanged = true;
            }
        }

        public string IconBackGroundBase64
        {
            set { IconBackGround = ImageConverterUtils.Base64ToImage(value); }
            get { return ImageConverterUtils.ImageToBase64(IconBackGround); }
        }

        public double Angle
        {
            get { return angle; }
            set
            {
                angle = value;
                IsChanged = true;
            }
        }

        public string BaseName
        {
            get { return baseName; }
            set
            {
                baseName = value;
                IsChanged = true;
            }
        }

        public Boolean DrawDescription
        {
            get { return drawDescription; }
            set
            {
                drawDescription = value;
                IsChanged = true;
            }
        }

        public Boolean DrawBorder
        {
            get { return drawBorder; }
            set
            {
                drawBorder = value;
                IsChanged = true;
            }
        }

        [XmlIgnore]
        public Image BackGroundImage
        {
            get { return backGroundImage; }
            set
            {
                backGroundImage = value;
                IsChanged = true;
            }
        }

        /// <summary>
        /// Same base64 proxy as IconBackGroundBase64, for the background image.
        /// </summary>
        public string BackGroundImageBase64
        {
            set { BackGroundImage = ImageConverterUtils.Base64ToImage(value); }
            get { return ImageConverterUtils.ImageToBase64(BackGroundImage); }
        }

        [XmlIgnore]
        public Font MyFont
        {
            get { return myFont; }
            set
            {
                myFont = value;
                IsChanged = true;
            }
        }

        [XmlElement("FontName")]
        public string FontName
        {
            // Each of the three font proxies rebuilds the Font from the other two current values,
            // so XML can restore name, size and style in any order. If no font exists, FontSize
            // reads 12 and FontStyle reads Regular.
            set { MyFont = new Font(value, FontSize, FontStyle); }
            get
            {
                // With no font a null name is returned, so XmlSerializer leaves the element out;
                // FontSize still writes 12, and on reload its setter creates an Arial font of that
                // size.
                if (MyFont == null)
                    return null;
                return MyFont.Name;
            }
        }

        [XmlElement("FontSize")]
        public float FontSize
        {
            set
            {
                // Zero or negative sizes are replaced by 12 before the font is built.
                float size = 12;
                if (value > 0)
                    size = value;
                MyFont = new Font(FontName ?? "Arial", size, FontStyle);
            }
            get
            {
                if (MyFont == null)
                    return 12;
                return MyFont.Size;
            }
        }

        [XmlElement("FontStyle")]
        public FontStyle FontStyle
        {
            set { MyFont = new Font(FontName ?? "Arial", FontSize, value); }
            get
            {
                if (MyFont == null)
                    return FontStyle.Regular;
                return MyFont.Style;
            }
        }

        [XmlIgnore]
        public Color MyFontColor
        {
            get { return myFontColor; }
            set
            {
                myFontColor = value;
                // Drops the cached brush so that the next MyFontBrushes read builds one in the new
                // colour.
                myFontBrushes = null;
                IsChanged = true;
            }
        }

        [XmlElement("MyColor")]
        public string MyColorAsHtml
        {
            get { return ColorTranslator.ToHtml(MyFontColor); }
            set { MyFontColor = ColorTranslator.FromHtml(value); }
        }

        public Brush MyFontBrushes
        {
            get
            {
                // The brush is created on first use and cached; it stays null while the colour is
                // Color.Empty, and the drawing code then falls back to black.
                if (myFontBrushes == null && myFontColor != Color.Empty)
                    myFontBrushes = new SolidBrush(myFontColor);
                return myFontBrushes;
            }
        }

        public bool IsSelected
        {
            get { return isSelected; }
            set { isSelected = value; }
        }

        public List<CalsavexElement> CalsavexElements
        {
            get
            {
                // XML deserialization can assign null through the setter; the getter then replaces
                // it with an empty list.
                if (calsavexElements == null)
                    calsavexElements = new List<CalsavexElement>();
                return calsavexElements;
            }
            set { calsavexElements = value; }
        }

        public List<BaseElements> BuildElements
        {
            get
            {
                if (buildElements == null)
                    buildElements = new List<BaseElements>();
                return buildElements;
            }
            set { buildElements = value; }
        }

        #endregion

        #region Даррование рисовани

        /// <summary>
        /// Text drawn under the icon when DrawDescription is on; subclasses can override it.
        /// </summary>
        protected virtual string GetDrawString()
        {
            return baseName;
        }

        #region DrawFirst

        /// <summary>
        /// Draws this element as the root canvas at native size: the background is stretched to the
        /// full area and framed 1 px inside it so the frame stays within a bitmap of width by
        /// height. Calsavex children are drawn for any depth, build elements only while depth is
        /// not 0. A negative depth keeps falling and never reaches 0, so it draws every level.
        /// </summary>
        public virtual void DrawFirst(Graphics graph, int deply, Font font, bool drawBorder)
        {

            if (backGroundImage != null)
                graph.DrawImage(backGroundImage, 0, 0, width, height);
            graph.DrawRectangle(Pens.Black, 0, 0, width - 1, height - 1);
            if (drawBorder)
                graph.DrawRectangle(Pens.Red, 0, 0, width - 1, height - 1);
            foreach (CalsavexElement elen in calsavexElements)
            {
                if (elen != null)
                    elen.Draw(graph, deply - 1, font);
            }
            if (deply != 0)
            {
                foreach (BaseElements element in buildElements)
                {
                    if (element != null)
                        element.Draw(graph, deply - 1, font);
                }
            }
        }

        #endregion

        #region DrawFirstView

        /// <summary>
        /// Draws the root scaled into the static SizeX by SizeY view, with each axis scaled by view
        /// size over area size. Example: a 1600 by 800 area in an 800 by 600 view gives scales 0.5
        /// and 0.75; with the lock on both become 0.5 and the drawn height becomes 400.
        /// </summary>
        public virtual void DrawFirstView(Graphics graph, int deply, Font font, bool lockProportion)
        {
            float width1 = (float)sizeX;
            float height1 = (float)sizeY;
            double scaleX1 = sizeX / width;
            double scaleY1 = sizeY / height;
            if (lockProportion)
            {
                // The smaller scale is used for both axes, so the whole area fits, and the other
                // drawn extent is reduced to match.
                if (scaleX1 < scaleY1)
                {
                    scaleY1 = scaleX1;
                    height1 = (float)(height * scaleX1);
                }
                else
                {
                    scaleX1 = scaleY1;
                    width1 = (float)(width * scaleX1);
                }

            }
            if (backGroundImage != null)
                graph.DrawImage(backGroundImage, 0f, 0f, width1, height1);
            graph.DrawRectangle(Pens.Black, 0, 0, width1 - 1, height1 - 1);
            foreach (CalsavexElement elen in calsavexElements)
            {
                // Unlike DrawFirst, there is no null test on the children here.
                elen.DrawView(graph, deply - 1, font, scaleX1, scaleY1);
            }
            if (deply != 0)
            {
                foreach (BaseElements element in buildElements)
                {
                    element.DrawView(graph, deply - 1, font, scaleX1, scaleY1);
                }
            }
        }

        #endregion

        public bool DrawBackGroundAsIcon
        {
            set { drawBackGroundAsIcon = value;
                IsChanged = true;
            }
            get { return drawBackGroundAsIcon; }
        }

        public static BaseElements MouseOverElement
        {
            get { return mouseOverElement; }
            set { mouseOverElement = value; }
        }

        public static Pen PenOverElement
        {
            get
            {
                if (penOverElement == null)
                    penOverElement = new Pen(Brushes.Orange, 2);
                return penOverElement;
            }
        }

        public static double SizeX
        {
            set { sizeX = value; }
            get { return sizeX; }
        }

        public static double SizeY
        {
            set { sizeY = value; }
            get { return sizeY; }
        }

        /// <summary>
        /// With DrawBackGroundAsIcon on, the background image is returned even when it is null;
        /// otherwise the icon image, or null when there is none.
        /// </summary>
        public virtual Image GetIcon()
        {
             Image iconBack = null;
            if (drawBackGroundAsIcon == true)
                return backGroundImage;
            else if (iconBackGround != null)
                return iconBackGround;
            return iconBack;
        }

        /// <summary>
        /// Scaled drawing of one element and its subtree. The origin is moved to the scaled icon
        /// centre and rotated by Angle, so the icon, border and hover frame are drawn centred on
        /// 0,0 and turn around the centre. Example: X 100, IconWidth 64, scale 0.5 gives an origin
        /// at (100 + 32) * 0.5 = 66. Hidden elements draw nothing, including their children.
        /// </summary>
        public virtual void DrawView(Graphics graph, int deply, Font font, double scaleX, double scaleY)
        {
            if (Visible)
            {
                Image image = GetIcon();
                // IconWidth / 2 is integer division, so an odd width such as 65 shifts the centre
                // by 32.
                graph.TranslateTransform((float)((X + IconWidth / 2) * scaleX), (float)((Y + IconHeight / 2) * scaleY));
                //Rotate отображает объект вокруг левой верхней границы объекта на угол.
                //Axis of rotation т.е. центр вращения !!! TranslateTransform смещает центр 
                graph.RotateTransform((float)angle);
                if (image != null)
                    graph.DrawImage(image, (float)(-IconWidth / 2 * scaleX),
                                      (float)(-IconHeight / 2 * scaleY), (float)(IconWidth * scaleX), (float)(IconHeight * scaleY));
                //IconWidth/2 -один из смещающих вырезок.
                if (drawBorder)
                {
                    graph.DrawRectangle(Pens.Black, (float)(-IconWidth / 2 * scaleX),
                        (float)(-IconHeight / 2 * scaleY), (float)(IconWidth * scaleX), (float)(IconHeight * scaleY));
                }
                if (MouseOverElement == this)
                {
                    graph.DrawRectangle(PenOverElement, (float)(-IconWidth / 2 * scaleX),
                    (float)(-IconHeight / 2 * scaleY), (float)(IconWidth * scaleX), (float)(IconHeight * scaleY));
                }
                // The rotation is undone before the hook and the description, so both are drawn
                // upright around the icon centre.
                graph.RotateTransform((float)(-angle));
                DrawRotateSpecialElement(graph, deply, font, scaleX, scaleY);
                if (drawDescription)
                {
                    Font dextFont = myFont;
                    if (dextFont == null)
                        dextFont = font;
                    Brush brush = MyFontBrushes;
                    if (brush == null)
                        brush = Brushes.Black;
                    // The text starts at the icon's left edge just below its bottom edge, using
                    // the element's font and brush when set, otherwise the passed font and black.
                    graph.DrawString(GetDrawString(), dextFont, brush,
                              (float)(-IconWidth / 2 * scaleX), (float)(IconHeight / 2 * scaleY));
                }
                // The children apply their own scaled translation, so the current one must be cleared first.
                graph.ResetTransform();
                if (deply != 0)
                {
                    foreach (CalsavexElement elen in calsavexElements)
                    {
                        elen.DrawView(graph, deply - 1, font, scaleX, scaleY);
                    }
                    // The children draw with DrawView, and scaleX and scaleY are passed on.
                    foreach (BaseElements element in buildElements)
                    {
                        element.DrawView(graph, deply - 1, font, scaleX, scaleY);
                    }
                }
            }
        }

        /// <summary>
        /// Native-size version of DrawView, used by DrawFirst and its own recursion. It does not
        /// test Visible, draws an upright black frame at X, Y after the transform is reset, and
        /// draws the red selection frame last, so it lies over the children.
        /// </summary>
        private void Draw(Graphics graph, int deply, Font font)
        {    
            Image image = GetIcon();
            graph.TranslateTransform(X + IconWidth / 2, Y + IconHeight / 2);
            //Rotate отображает объект вокруг левой верхней границы объекта на угол.
            //Axis of rotation т.е. центр вращения !!! TranslateTransform смещает центр 
            graph.RotateTransform((float)angle);
            if (image != null)
                graph.DrawImage(image, -IconWidth / 2, -IconHeight / 2, IconWidth, IconHeight);//IconWidth/2 -один из смещающих вырезок.
            if(drawBorder)
                graph.DrawRectangle(Pens.Black, -IconWidth / 2, -IconHeight / 2, IconWidth, IconHeight);
            graph.RotateTransform((float)(-angle));
            DrawRotateSpecialElement(graph, deply, font, 1, 1);
            if (drawDescription)
            {
                Font dextFont = myFont;
                if (dextFont == null)
                    dextFont = font;
                Brush brush = MyFontBrushes;
                if (brush == null)
                    brush = Brushes.Black;
                graph.DrawString(GetDrawString(), dextFont, brush,
                          (float)(-IconWidth / 2), (float)(IconHeight / 2));
            }
            // Clears the element's translation so that the frame and the children are drawn in
            // plain canvas coordinates.
            graph.ResetTransform();
            graph.DrawRectangle(Pens.Black, x, y, IconWidth - 1, IconHeight - 1);
            #region Отображние вложеных элементов
            if (deply != 0)
            {
                foreach (CalsavexElement elen in calsavexElements)
                {
                    elen.Draw(graph, deply - 1, font);
                }
                foreach (BaseElements element in buildElements)
                {
                    element.Draw(graph, deply - 1, font);
                }
            }
            #endregion
            if(isSelected)
                using (Pen selectedPen = new Pen(Brushes.Red, 4))
                    graph.DrawRectangle(selectedPen, x, y, IconWidth - 1, IconHeight - 1);
        }
        #endregion

        #region Методы проверки попадания курсора
        /// <summary>
        /// Strict comparisons: the interior runs from X + 1 to X + IconWidth - 5. Example: X 100,
        /// IconWidth 64 gives x from 101 to 159.
        /// </summary>
        public bool IsPositionIn(int tmp_x, int tmp_y)
        {
            if (X < tmp_x &&
                X + IconWidth - borderRightBotton > tmp_x &&
                Y < tmp_y &&
                Y + IconHeight - borderRightBotton > tmp_y)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Right strip: with X 100 and IconWidth 64, x from 161 to 163. The y range matches the
        /// interior, so the bottom-right corner square is outside all three tests, and so are the
        /// boundary lines such as x 160.
        /// </summary>
        public bool IsPositionRight(int tmp_x, int tmp_y)
        {
            if (X + IconWidth - borderRightBotton < tmp_x &&
                X + IconWidth > tmp_x &&
                Y < tmp_y &&
                Y + IconHeight - borderRightBotton > tmp_y)
            {
                return true;
            }
            return false;
        }

        public bool IsPositionBottom(int tmp_x, int tmp_y)
        {
            if (X < tmp_x &&
                X + IconWidth - borderRightBotton > tmp_x &&
                Y + IconHeight - borderRightBotton < tmp_y &&
                Y + IconHeight > tmp_y)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// The three areas do not overlap, so the order of the tests only sets which check runs
        /// first; any point outside all of them returns Null.
        /// </summary>
        public CurrsorPosition GetPosition(int tmp_x, int tmp_y)
        {
            if (IsPositionIn(tmp_x, tmp_y))
                return CurrsorPosition.In;
            if (IsPositionRight(tmp_x, tmp_y))
                return CurrsorPosition.Right;
            if (IsPositionBottom(tmp_x, tmp_y))
                return CurrsorPosition.Bottom;
            return CurrsorPosition.Null;
        }

        /// <summary>
        /// Looks only at direct children, first the calsavex list and then the build list, and
        /// returns the first whose full icon box strictly contains the point. Rotation and Visible
        /// are ignored.
        /// </summary>
        public BaseElements Find(int tmp_x, int tmp_y)
        {
            foreach (CalsavexElement elen in calsavexElements)
            {
                if (elen.X < tmp_x &&
                    elen.X + elen.IconWidth > tmp_x &&
                    elen.Y < tmp_y &&
                    elen.Y + elen.IconHeight > tmp_y)
                {
                    return elen;
                }
            }
            foreach (BaseElements element in buildElements)
            {
                if (element.X < tmp_x &&
                    element.X + element.IconWidth > tmp_x &&
                    element.Y < tmp_y &&
                    element.Y + element.IconHeight > tmp_y)
                {
                    return element;
                }
            }
            return null;
        }

        /// <summary>
        /// Same search order as Find, but each child is tested with its rotated icon outline.
        /// </summary>
        public BaseElements FindRotate(int tmp_x, int tmp_y)
        {
            foreach (CalsavexElement elen in calsavexElements)
            {
                if (elen.IsPositionInRotate(tmp_x, tmp_y))
                    return elen;
            }

            foreach (BaseElements element in buildElements)
            {
                if (element.IsPositionInRotate(tmp_x, tmp_y))
                    return element;
            }
            return null;
        }

        /// <summary>
        /// Integer halves of the clamped icon sides, the same centre that Draw rotates around.
        /// </summary>
        private Point CenterPoint()
        {
            return new Point(Convert.ToInt32(x + IconWidth / 2), Convert.ToInt32(y + IconHeight / 2));
        }

        private double DegreesToRadians(double degrees)
        {
            return degrees * Math.PI / 180.0;
        }

        /// <summary>
        /// Tests the point against the icon rotated by Angle. The point is taken relative to the
        /// centre with y flipped upward; for each side it is projected on that side's outward
        /// normal, and the result must be under the half extent. With Angle 0 the normals point up,
        /// down, left and right. Example: centre 132,132 and a 64 px icon: point 150,120 gives
        /// offsets 18,12, all four results negative, so true; point 170,132 gives 38 - 32 = 6 on
        /// the right side, so false.
        /// </summary>
        public bool IsPositionInRotate(int tmp_x, int tmp_y)
        {
            Point c = CenterPoint();
            // The y axis is flipped so that the angles below follow mathematical orientation.
            Point my = new Point(tmp_x - c.X, c.Y - tmp_y);
            // Subtracting Angle from 90 turns the upward normal clockwise, in the same direction
            // that RotateTransform turns the drawn icon.
            double ang2 = 90 - Angle;
            double sinAng2 = Math.Sin(DegreesToRadians(ang2));
            double cosAng2 = Math.Cos(DegreesToRadians(ang2));
            double offsetY = IconHeight / 2;
            double res2 = my.X * cosAng2 + my.Y * sinAng2 - offsetY;

            // The sides are tested one after another and any failure falls through to false;
            // points on an edge count as outside because the tests are strict.
            if (res2 < 0)
            {
                double ang1 = 90 - Angle + 180;
                double sinAng1 = Math.Sin(DegreesToRadians(ang1));
                double cosAng1 = Math.Cos(DegreesToRadians(ang1));
                double res1 = my.X * cosAng1 + my.Y * sinAng1 - offsetY;

                if (res1 < 0)
                {

                    double ang3 = 90 - Angle + 90;
                    double sinAng3 = Math.Sin(DegreesToRadians(ang3));
                    double cosAng3 = Math.Cos(DegreesToRadians(ang3));
                    double offsetX = IconWidth / 2;
                    double res3 = my.X * cosAng3 + my.Y * sinAng3 - offsetX;

                    if (res3 < 0)
                    {
                        double ang4 = 90 - Angle + 90 + 180;
                        double sinAng4 = Math.Sin(DegreesToRadians(ang4));
                        double cosAng4 = Math.Cos(DegreesToRadians(ang4));
                        double res4 = my.X * cosAng4 + my.Y * sinAng4 - offsetX;

                        if (res4 < 0)
                        {
                            return true;
                        }
                    }

                }

            }
            return false;
        }

        #endregion

        #region Метод для конструктора копирования

        /// <summary>
        /// Copies the fields directly, not through the setters, so IsChanged is not raised and no
        /// proportion lock is applied. Icon sizes, font, flags and children are not copied. The
        /// background image is cloned so the copy does not share the Image object.
        /// </summary>
        protected void SetBaseElementValues(BaseElements oldElement)
        {
            angle = oldElement.Angle;
            backGroundImage = oldElement.BackGroundImage != null ? (Image)oldElement.BackGroundImage.Clone() : null;
            baseName = oldElement.BaseName;
            height = oldElement.Height;
            width = oldElement.Width;
            x = oldElement.X;
            y = oldElement.Y;
        }

        #endregion

        /// <summary>
        /// Subclasses override this to return their own type built through their copy constructor.
        /// </summary>
        public virtual object Clone()
        {
            return new BaseElements(this);
        }

        public virtual void AddLavel(BaseElements _Element)
        {
            // Goes through the BuildElements getter, so the list exists even after XML has set it
            // to null.
            BuildElements.Add(_Element);
        }



        /// <summary>
        /// The priority is the reverse of GetIcon: the icon image first, then the background image.
        /// </summary>
        public Image GetBitmap()
        {
            Image image = backGroundImage;
            if (iconBackGround != null)
                image = iconBackGround;
            return image;
        }

        /// <summary>
        /// Runs after a map is loaded: it recursively attaches live devices, cameras and the view
        /// control to the elements. Each calsavex child goes through only the first branch whose
        /// type test it passes, then every build element repeats the walk.
        /// </summary>
        public void SetQuasarenRoot(IQuasarenRoot root, ViewBaseElement viewElement)
        {
            // A null root leaves the whole subtree untouched, including the LevelElement view
            // link.
            if (root == null)
                return;
            if (this is LevelElement)
            {
                LevelElement levelElement = (LevelElement)this;
                levelElement.ViewControlElement = viewElement;
            }
            foreach (CalsavexElement element in calsavexElements)
            {
                if (element is CameraElement)
                {
                    CameraElement cameraEl = (CameraElement)element;
                    cameraEl.Camera = root.GetCameraByPathNoUrlType(cameraEl.Path);
                    cameraEl.SetBitmaps();
                }
                else if (element is ServerElement)
                {
                    ServerElement serverEl = (ServerElement)element;
                    serverEl.QuasarenDevice = root.GetDevice(serverEl.Path) as IQuasarenDevice;
                    serverEl.SetBitmaps();
                }
                else if (element is LinkElement)
                {
                    LinkElement linkEl = (LinkElement)element;
                    linkEl.ViewControlElement = viewElement;
                }
                else if (element is OutputElement)
                {
                    OutputElement outputElement = (OutputElement)element;
                    outputElement.DeviceIp = root.GetDevice(outputElement.Address);

                }
                else if (element is InputElement)
                {
                    InputElement inputElement = (InputElement)element;
                    inputElement.DeviceIp = root.GetDevice(inputElement.Address);

                }
                else if (element is ZoneElement)
                {
                    ZoneElement zoneElement = (ZoneElement)element;
                    zoneElement.SetZoneDevice();
                    zoneElement.SetBitmaps();
                }
                else if (element is PartitionElement)
                {
                    PartitionElement partElement = (PartitionElement)element;
                    partElement.SetPartitionDevice();
                    partElement.SetBitmaps();
                }
                else if (element is CentralElement)
                {
                    CentralElement owner = (CentralElement)element;
                    owner.SetCentralDevice();
                    owner.SetBitmaps();
                }

            }
            foreach (BaseElements element in buildElements)
            {
                element.SetQuasarenRoot(root, viewElement);
            }
        }

        public virtual void DoubleClick() { }

        /// <summary>
        /// Base behaviour drops the owner's context menu only when its name matches
        /// contextMenuName; subclasses override this.
        /// </summary>
        public virtual void MouseDown(UserControl owner, MouseEventArgs e)
        {
            if (owner.ContextMenuStrip != null && owner.ContextMenuStrip.Name == contextMenuName)
                owner.ContextMenuStrip = null;
        }

        /// <summary>
        /// Hook called with the origin at the icon centre and the rotation already undone; the
        /// scale arguments are 1 when called from Draw.
        /// </summary>
        public virtual void DrawRotateSpecialElement(Graphics graph, int deply, Font font, double scaleX, double scaleY) { }

        /// <summary>
        /// Удалить елемент входящий в список
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public Boolean Delete(BaseElements value)
        {
            // Only direct children are searched, calsavex first, and only the first reference
            // match is removed. The return value is true only when the match came from
            // BuildElements; it is false for a calsavex removal and for no match.
            foreach (CalsavexElement element in calsavexElements)
            {
                if (element == value)
                {
                    calsavexElements.Remove(element);
                    // Returning right after Remove keeps the foreach from going on over a changed
                    // list, which would throw InvalidOperationException.
                    return false;
                }
            }

            foreach (BaseElements element in buildElements)
            {
                if (element == value)
                {
                    buildElements.Remove(element);
                    return true;
                }
            }
            return false;
        }
    }
}
