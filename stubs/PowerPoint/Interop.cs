// Stand-in for Microsoft.Office.Interop.PowerPoint and Microsoft.Office.Core (PowerPoint's COM
// object model), which cannot be had outside Windows. It holds only the members MapPrez calls:
// a presentation of slides whose shapes (pictures, text boxes, groups) keep their geometry,
// text, font and click action, so the stand-in host (Host.cs) can draw them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Microsoft.Office.Core
{
    /// <summary>
    /// Keeps a presentation entirely in memory as plain objects, with no running PowerPoint behind
    /// them. Slides and Shapes use 1-based positions and rising ids, and ShapeRange.Group moves
    /// shapes under a new group shape. Each change to a shape's geometry goes through Transform, so
    /// the shapes inside a group follow it.
    /// </summary>
    public enum MsoTriState { msoTrue = -1, msoFalse = 0 }
    public enum MsoTextOrientation { msoTextOrientationHorizontal = 1 }
    public enum MsoShapeType { msoGroup = 6, msoPicture = 13, msoTextBox = 17 }
}

namespace Microsoft.Office.Interop.PowerPoint
{
    using Microsoft.Office.Core;

    public enum PpMouseActivation { ppMouseClick = 1 }
    public enum PpActionType { ppActionNone = 0, ppActionNextSlide = 1, ppActionPreviousSlide = 2, ppActionFirstSlide = 3, ppActionLastSlide = 4, ppActionHyperlink = 7, ppActionNamedSlideShow = 10 }
    public enum PpSlideLayout { ppLayoutTitleOnly = 11 }
    public enum PpAutoSize { ppAutoSizeNone = 0, ppAutoSizeShapeToFitText = 1 }

    public partial class Application
    {
        /// <summary>
        /// A presentation and a window exist from construction on, whereas PowerPoint with no open
        /// presentation raises an error on ActivePresentation.
        /// </summary>
        public Presentation ActivePresentation = new Presentation();
        public DocumentWindow ActiveWindow = new DocumentWindow();
    }

    public partial class DocumentWindow
    {
        public View View = new View();
    }

    public partial class View
    {
        /// <summary>The slide shown in the window; typed object as in the COM model.</summary>
        public object Slide;
    }

    public partial class PageSetup
    {
        public float SlideWidth = 720;
        public float SlideHeight = 540;
    }

    public partial class Presentation
    {
        public Slides Slides = new Slides();
        public SlideShowSettings SlideShowSettings = new SlideShowSettings();
        public PageSetup PageSetup = new PageSetup();
    }

    public partial class Slides : IEnumerable
    {
        internal readonly List<Slide> items = new List<Slide>();
        private int nextId = 256;
        public int Count { get { return items.Count; } }
        /// <summary>1-based, as in PowerPoint.</summary>
        public Slide this[int Index] { get { return items[Index - 1]; } }
        /// <summary>
        /// Layout is ignored, so the new slide starts with no shapes, whereas PowerPoint fills it
        /// with the layout's placeholders, such as a title for ppLayoutTitleOnly.
        /// </summary>
        public Slide Add(int Index, PpSlideLayout Layout)
        {
            Slide s = new Slide { SlideID = nextId++ };
            items.Insert(Index - 1, s);
            for (int i = 0; i < items.Count; i++) items[i].SlideIndex = i + 1;
            s.Name = "Slide" + s.SlideIndex;
            return s;
        }
        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }

    public partial class Slide
    {
        public string Name = string.Empty;
        public int SlideIndex;
        public int SlideID;
        public Shapes Shapes = new Shapes();
    }

    public partial class SlideShowSettings
    {
        public NamedSlideShows NamedSlideShows = new NamedSlideShows();
    }

    public partial class NamedSlideShows : IEnumerable
    {
        private readonly List<NamedSlideShow> items = new List<NamedSlideShow>();
        /// <summary>
        /// Only the name is kept and the slide IDs are dropped, unlike PowerPoint, whose named show
        /// keeps its slides in the given order.
        /// </summary>
        public NamedSlideShow Add(string Name, object safeArrayOfSlideIDs)
        {
            NamedSlideShow s = new NamedSlideShow { Name = Name };
            items.Add(s);
            return s;
        }
        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }

    public partial class NamedSlideShow
    {
        public string Name = string.Empty;
    }

    public partial class Shapes : IEnumerable
    {
        internal readonly List<Shape> items = new List<Shape>();
        private int nextId = 2;
        /// <summary>A 1-based position or a shape name.</summary>
        public Shape this[object Index] { get { return Index is string ? items.First(s => s.Name == (string)Index) : items[Convert.ToInt32(Index) - 1]; } }
        internal Shape New(MsoShapeType type, string baseName, float left, float top, float width, float height)
        {
            int id = nextId++;
            Shape s = new Shape(this) { Type = type, Id = id, Name = baseName + " " + id };
            s.left = left; s.top = top; s.width = width; s.height = height;
            items.Add(s);
            return s;
        }
        /// <summary>Width or Height -1 keeps the picture's own size, in points.</summary>
        public Shape AddPicture(string FileName, MsoTriState LinkToFile, MsoTriState SaveWithDocument, float Left, float Top, float Width = -1, float Height = -1)
        {
            Image picture;
            using (Image file = Image.FromFile(FileName)) picture = new Bitmap(file);
            Shape s = New(MsoShapeType.msoPicture, "Picture", Left, Top, Width < 0 ? picture.Width * 0.75f : Width, Height < 0 ? picture.Height * 0.75f : Height);
            s.Picture = picture;
            return s;
        }
        public Shape AddTextbox(MsoTextOrientation Orientation, float Left, float Top, float Width, float Height)
        {
            return New(MsoShapeType.msoTextBox, "TextBox", Left, Top, Width, Height);
        }
        /// <summary>An array of names or 1-based positions, or one of them.</summary>
        public ShapeRange Range(object Index)
        {
            IEnumerable keys = Index as Array ?? new object[] { Index };
            return new ShapeRange(this, keys.Cast<object>().Select(k => this[k]).ToList());
        }
        public IEnumerator GetEnumerator() { return items.ToList().GetEnumerator(); }
    }

    public partial class ShapeRange
    {
        private readonly Shapes owner;
        internal readonly List<Shape> items;
        internal ShapeRange(Shapes owner, List<Shape> items) { this.owner = owner; this.items = items; }
        /// <summary>Puts the shapes into one group shape, which takes their bounding box.</summary>
        public Shape Group()
        {
            float l = items.Min(s => s.Left), t = items.Min(s => s.Top);
            float r = items.Max(s => s.Left + s.Width), b = items.Max(s => s.Top + s.Height);
            Shape g = owner.New(MsoShapeType.msoGroup, "Group", l, t, r - l, b - t);
            foreach (Shape s in items)
            {
                owner.items.Remove(s);
                s.ParentGroup = g;
                g.GroupItems.items.Add(s);
            }
            return g;
        }
    }

    public partial class GroupShapes : IEnumerable
    {
        internal readonly List<Shape> items = new List<Shape>();
        public int Count { get { return items.Count; } }
        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }

    public partial class Shape
    {
        private readonly Shapes owner;
        internal float left, top, width, height;
        public string Name = string.Empty;
        public int Id;
        public MsoShapeType Type;
        public TextFrame TextFrame = new TextFrame();
        public ActionSettings ActionSettings = new ActionSettings();
        public GroupShapes GroupItems = new GroupShapes();
        public Shape ParentGroup;
        /// <summary>The picture of a picture shape (not in the COM model: the host draws it).</summary>
        public Image Picture;
        internal Shape(Shapes owner) { this.owner = owner; }

        /// <summary>Moving or resizing a group moves and scales the shapes inside it.</summary>
        public float Left { get { return left; } set { Transform(value, top, width, height); } }
        public float Top { get { return top; } set { Transform(left, value, width, height); } }
        public float Width { get { return width; } set { Transform(left, top, value, height); } }
        public float Height { get { return height; } set { Transform(left, top, width, value); } }

        private void Transform(float l, float t, float w, float h)
        {
            float sx = width == 0 ? 1 : w / width, sy = height == 0 ? 1 : h / height;
            foreach (Shape s in GroupItems.items)
                s.Transform(l + (s.left - left) * sx, t + (s.top - top) * sy, s.width * sx, s.height * sy);
            left = l; top = t; width = w; height = h;
        }

        /// <summary>Removes the shape from its slide, or from its group.</summary>
        public void Delete()
        {
            if (ParentGroup != null) ParentGroup.GroupItems.items.Remove(this);
            else owner.items.Remove(this);
        }
    }

    public partial class TextFrame
    {
        public TextRange TextRange = new TextRange();
        /// <summary>
        /// AutoSize is only stored: ppAutoSizeShapeToFitText does not fit the shape to its text as
        /// it does in PowerPoint.
        /// </summary>
        public PpAutoSize AutoSize = PpAutoSize.ppAutoSizeNone;
        public MsoTriState WordWrap = MsoTriState.msoTrue;
    }

    public partial class TextRange
    {
        public string Text = string.Empty;
        public Font Font = new Font();
        /// <summary>The width and height the text takes, in points.</summary>
        public float BoundWidth { get { return Measure().Width; } }
        public float BoundHeight { get { return Measure().Height; } }
        private SizeF Measure()
        {
            using (Bitmap b = new Bitmap(1, 1))
            using (Graphics g = Graphics.FromImage(b))
            using (System.Drawing.Font f = Font.ToDrawingFont())
            {
                g.PageUnit = GraphicsUnit.Point;
                return g.MeasureString(Text, f);
            }
        }
    }

    public partial class Font
    {
        public string Name = "Arial";
        public float Size = 18;
        public ColorFormat Color = new ColorFormat();
        public MsoTriState Bold = MsoTriState.msoFalse;
        public MsoTriState Italic = MsoTriState.msoFalse;
        public MsoTriState Underline = MsoTriState.msoFalse;
        public MsoTriState Shadow = MsoTriState.msoFalse;

        public System.Drawing.Font ToDrawingFont()
        {
            FontStyle style = (Bold != MsoTriState.msoFalse ? FontStyle.Bold : 0)
                | (Italic != MsoTriState.msoFalse ? FontStyle.Italic : 0)
                | (Underline != MsoTriState.msoFalse ? FontStyle.Underline : 0);
            return new System.Drawing.Font(Name, Size, style, GraphicsUnit.Point);
        }
    }

    public partial class ColorFormat
    {
        /// <summary>Red + Green * 256 + Blue * 65536, as in Office.</summary>
        public int RGB;
    }

    public partial class ActionSettings
    {
        private readonly Dictionary<PpMouseActivation, ActionSetting> items = new Dictionary<PpMouseActivation, ActionSetting>();
        public ActionSetting this[PpMouseActivation Index]
        {
            get
            {
                ActionSetting a;
                if (!items.TryGetValue(Index, out a)) items[Index] = a = new ActionSetting();
                return a;
            }
        }
    }

    public partial class ActionSetting
    {
        public PpActionType Action = PpActionType.ppActionNone;
        public string SlideShowName = string.Empty;
        public Hyperlink Hyperlink = new Hyperlink();
    }

    public partial class Hyperlink
    {
        public string Address = string.Empty;
        public string SubAddress = string.Empty;
    }
}
