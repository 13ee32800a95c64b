// Stand-in for WPS Presentation (the host program): shapes, their formats and the host's own
// clipboard of copied shapes, kept in memory.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;

namespace PowerPoint
{
    public class Shapes : IEnumerable
    {
        internal readonly List<Shape> Items = new List<Shape>();
        internal readonly Slide Slide;
        internal static List<Shape> Copied = new List<Shape>();
        private int lastId;

        internal Shapes(Slide slide) { Slide = slide; }

        public int Count { get { return Items.Count; } }

        /// <summary>
        /// An index outside 1..Count throws ArgumentOutOfRangeException here, where the host
        /// reports a COMException.
        /// </summary>
        public Shape this[int index] { get { return Items[index - 1]; } }

        public Placeholders Placeholders
        {
            get { return new PlaceholderCollection(Items.Where(s => s.Type == MsoShapeType.msoPlaceholder)); }
        }

        internal Shape Append(Shape shape, string prefix)
        {
            shape.Name = prefix + " " + (++lastId);
            Items.Add(shape);
            return shape;
        }

        private Shape Add(MsoShapeType type, string prefix, float left, float top, float width, float height)
        {
            return Append(new Shape(Slide, type, left, top, width, height), prefix);
        }

        /// <summary>
        /// Type is ignored: every auto shape is named "Rectangle" and gets the same fill and line,
        /// while the host draws the requested shape and names it after its kind.
        /// </summary>
        public Shape AddShape(MsoAutoShapeType Type, float Left, float Top, float Width, float Height)
        {
            Shape shape = Add(MsoShapeType.msoAutoShape, "Rectangle", Left, Top, Width, Height);
            shape.Fill.Visible = MsoTriState.msoTrue;
            shape.Fill.ForeColor.RGB = 12874308;
            shape.Line.Visible = MsoTriState.msoTrue;
            shape.Line.ForeColor.RGB = 9392687;
            return shape;
        }

        /// <summary>Left and Top are the smaller coordinates, Width and Height the spans.</summary>
        public Shape AddLine(float BeginX, float BeginY, float EndX, float EndY)
        {
            Shape shape = Add(MsoShapeType.msoLine, "Line", Math.Min(BeginX, EndX), Math.Min(BeginY, EndY), Math.Abs(EndX - BeginX), Math.Abs(EndY - BeginY));
            shape.Line.Visible = MsoTriState.msoTrue;
            return shape;
        }

        /// <summary>
        /// Orientation is ignored; the host sets the text direction from it.
        /// </summary>
        public Shape AddTextbox(MsoTextOrientation Orientation, float Left, float Top, float Width, float Height)
        {
            return Add(MsoShapeType.msoTextBox, "TextBox", Left, Top, Width, Height);
        }

        /// <summary>
        /// No file is read: FileName, LinkToFile and SaveWithDocument are ignored, so a missing
        /// file does not fail. A Width or Height of -1 is stored as it is, while the host takes
        /// that size from the picture itself.
        /// </summary>
        public Shape AddPicture(string FileName, MsoTriState LinkToFile, MsoTriState SaveWithDocument, float Left, float Top, float Width, float Height)
        {
            return Add(MsoShapeType.msoPicture, "Picture", Left, Top, Width, Height);
        }

        /// <summary>
        /// As with AddPicture, no media file is opened, and the file arguments are ignored.
        /// </summary>
        public Shape AddMediaObject2(string FileName, MsoTriState LinkToFile, MsoTriState SaveWithDocument, float Left, float Top, float Width, float Height)
        {
            return Add(MsoShapeType.msoMedia, "Media", Left, Top, Width, Height);
        }

        /// <summary>
        /// A new placeholder is always made here, while the host only restores a placeholder
        /// deleted from the slide and fails when there is none.
        /// </summary>
        public Shape AddPlaceholder(PpPlaceholderType Type, float Left, float Top, float Width, float Height)
        {
            Shape shape = Add(MsoShapeType.msoPlaceholder, "Placeholder", Left, Top, Width, Height);
            shape.PlaceholderType = Type;
            return shape;
        }

        /// <summary>Takes an index, a name, or an array of names.</summary>
        public ShapeRange Range(object Index)
        {
            if (Index is int) { return new ShapeRange(new[] { this[(int)Index] }); }
            IEnumerable<string> names = Index is string ? new[] { (string)Index } : ((IEnumerable)Index).Cast<string>();
            return new ShapeRange(names.Select(n => Items.FirstOrDefault(s => s.Name == n) ?? throw new COMException("The item " + n + " was not found.")));
        }

        /// <summary>Appends copies of the shapes last copied, with new unique names.</summary>
        public ShapeRange Paste()
        {
            // Copies come from the stub's static list, not from the system clipboard, so something
            // copied to the clipboard by other means is not pasted, unlike the host.
            return new ShapeRange(Copied.Select(s => Append(s.Clone(Slide), s.Prefix)).ToList());
        }

        public IEnumerator GetEnumerator() { return Items.ToList().GetEnumerator(); }
    }

    public class PlaceholderCollection : Placeholders
    {
        private readonly List<Shape> items;

        internal PlaceholderCollection(IEnumerable<Shape> shapes) { items = shapes.ToList(); }

        public int Count { get { return items.Count; } }

        public Shape this[int Index] { get { return items[Index - 1]; } }
    }

    public class Shape
    {
        internal Slide Slide;
        internal Shape ParentGroup;
        internal List<Shape> Members = new List<Shape>();
        internal PpPlaceholderType PlaceholderType;
        private float left, top, width, height, rotation;
        private readonly float originalWidth, originalHeight;
        private readonly ActionSetting[] actions;

        internal Shape(Slide slide, MsoShapeType type, float left, float top, float width, float height)
        {
            Slide = slide;
            Type = type;
            this.left = left;
            this.top = top;
            this.width = originalWidth = width;
            this.height = originalHeight = height;
            Visible = MsoTriState.msoTrue;
            LockAspectRatio = type == MsoShapeType.msoPicture || type == MsoShapeType.msoMedia ? MsoTriState.msoTrue : MsoTriState.msoFalse;
            Fill = new FillFormat();
            Line = new ShapeLineFormat();
            PictureFormat = new ShapePictureFormat();
            TextFrame = new TextFrame(this);
            TextFrame2 = new TextFrame2(TextFrame.Holder);
            actions = new[] { new ActionSetting(PpMouseActivation.ppMouseClick), new ActionSetting(PpMouseActivation.ppMouseOver) };
        }

        public string Name { get; set; }

        public MsoShapeType Type { get; private set; }

        public MsoTriState Visible { get; set; }

        public MsoTriState LockAspectRatio { get; set; }

        public FillFormat Fill { get; private set; }

        public LineFormat Line { get; private set; }

        public PictureFormat PictureFormat { get; private set; }

        public TextFrame TextFrame { get; private set; }

        public TextFrame2 TextFrame2 { get; private set; }

        /// <summary>Lines, pictures, media and groups have no text.</summary>
        public MsoTriState HasTextFrame
        {
            get { return Type == MsoShapeType.msoLine || Type == MsoShapeType.msoPicture || Type == MsoShapeType.msoMedia || Type == MsoShapeType.msoGroup ? MsoTriState.msoFalse : MsoTriState.msoTrue; }
        }

        public ShapeRange GroupItems { get { return new ShapeRange(Members); } }

        public PlaceholderFormat PlaceholderFormat { get { return new ShapePlaceholderFormat { Type = PlaceholderType }; } }

        public ActionSettings ActionSettings { get { return new ActionSettings(when => actions[(int)when - 1]); } }

        /// <summary>A group's place and size are those of its members' bounding box.</summary>
        public float Left
        {
            get { return Type == MsoShapeType.msoGroup ? Members.Min(m => m.Left) : left; }
            set { if (Type == MsoShapeType.msoGroup) { float d = value - Left; Members.ForEach(m => m.Left += d); } else { left = value; } }
        }

        public float Top
        {
            get { return Type == MsoShapeType.msoGroup ? Members.Min(m => m.Top) : top; }
            set { if (Type == MsoShapeType.msoGroup) { float d = value - Top; Members.ForEach(m => m.Top += d); } else { top = value; } }
        }

        public float Width
        {
            get { return Type == MsoShapeType.msoGroup ? Members.Max(m => m.Left + m.Width) - Left : width; }
            set
            {
                if (Type != MsoShapeType.msoGroup) { width = value; return; }
                float l = Left, f = value / Width;
                Members.ForEach(m => { m.Left = l + (m.Left - l) * f; m.Width *= f; });
            }
        }

        public float Height
        {
            get { return Type == MsoShapeType.msoGroup ? Members.Max(m => m.Top + m.Height) - Top : height; }
            set
            {
                if (Type != MsoShapeType.msoGroup) { height = value; return; }
                float t = Top, f = value / Height;
                Members.ForEach(m => { m.Top = t + (m.Top - t) * f; m.Height *= f; });
            }
        }

        /// <summary>Kept within 0..360, as the host does.</summary>
        public float Rotation
        {
            get { return rotation; }
            set { rotation = (value % 360 + 360) % 360; }
        }

        /// <summary>
        /// A RelativeToOriginalSize of msoTrue is taken for any shape, scaling from its size at
        /// creation, while the host accepts msoTrue only for pictures and OLE objects.
        /// </summary>
        public void ScaleWidth(float Factor, MsoTriState RelativeToOriginalSize, MsoScaleFrom fScale)
        {
            float old = Width;
            Width = Factor * (RelativeToOriginalSize == MsoTriState.msoTrue ? originalWidth : old);
            Left -= fScale == MsoScaleFrom.msoScaleFromMiddle ? (Width - old) / 2 : fScale == MsoScaleFrom.msoScaleFromBottomRight ? Width - old : 0;
        }

        public void ScaleHeight(float Factor, MsoTriState RelativeToOriginalSize, MsoScaleFrom fScale)
        {
            float old = Height;
            Height = Factor * (RelativeToOriginalSize == MsoTriState.msoTrue ? originalHeight : old);
            Top -= fScale == MsoScaleFrom.msoScaleFromMiddle ? (Height - old) / 2 : fScale == MsoScaleFrom.msoScaleFromBottomRight ? Height - old : 0;
        }

        public void Select()
        {
            Slide.Presentation.App.ActiveWindow.SelectShapes(new[] { this });
        }

        /// <summary>Removes the shape from its slide or its group.</summary>
        public void Delete()
        {
            if (ParentGroup != null) { ParentGroup.Members.Remove(this); }
            else { Slide.Shapes.Items.Remove(this); }
            Slide.Presentation.App.ActiveWindow.Forget(this);
        }

        /// <summary>
        /// Keeps a deep copy for Shapes.Paste and puts a plain picture of the shape, its size
        /// filled with its fill colour, on the Windows Forms clipboard.
        /// </summary>
        public void Copy()
        {
            Shapes.Copied = new List<Shape> { Clone(Slide) };
            int rgb = Fill.ForeColor.RGB;
            using (Bitmap picture = new Bitmap(Math.Max(1, (int)Math.Round(Width)), Math.Max(1, (int)Math.Round(Height))))
            {
                using (Graphics g = Graphics.FromImage(picture))
                {
                    g.Clear(Color.FromArgb(rgb & 255, (rgb >> 8) & 255, (rgb >> 16) & 255));
                }
                System.Windows.Forms.Clipboard.SetImage(picture);
            }
        }

        internal string Prefix { get { return Name.Contains(" ") ? Name.Substring(0, Name.LastIndexOf(' ')) : Name; } }

        internal Shape TopLevel { get { return ParentGroup == null ? this : ParentGroup.TopLevel; } }

        internal bool IsWithin(Shape shape) { return this == shape || (ParentGroup != null && ParentGroup.IsWithin(shape)); }

        internal IEnumerable<ActionSetting> AllLinks()
        {
            return actions.Concat(TextFrame.Holder.Links).Where(a => a.Action == PpActionType.ppActionHyperlink)
                .Concat(Members.SelectMany(m => m.AllLinks())).ToList();
        }

        internal Shape Clone(Slide slide)
        {
            Shape copy = new Shape(slide, Type, left, top, width, height)
            {
                Name = Name, Visible = Visible, LockAspectRatio = LockAspectRatio, rotation = rotation, PlaceholderType = PlaceholderType
            };
            copy.Fill.Visible = Fill.Visible;
            copy.Fill.ForeColor.RGB = Fill.ForeColor.RGB;
            ((ShapeLineFormat)copy.Line).CopyFrom(Line);
            ((ShapePictureFormat)copy.PictureFormat).CopyFrom(PictureFormat);
            copy.TextFrame.CopyFrom(TextFrame);
            for (int i = 0; i < actions.Length; i++) { copy.actions[i].CopyFrom(actions[i]); }
            foreach (Shape member in Members)
            {
                Shape m = member.Clone(slide);
                m.ParentGroup = copy;
                copy.Members.Add(m);
            }
            return copy;
        }
    }

    public class ShapeRange : IEnumerable
    {
        private readonly List<Shape> items;

        internal ShapeRange(IEnumerable<Shape> shapes) { items = shapes.ToList(); }

        public int Count { get { return items.Count; } }

        public Shape this[int index] { get { return items[index - 1]; } }

        public MsoTriState HasTextFrame { get { return items[0].HasTextFrame; } }

        public TextFrame TextFrame { get { return items[0].TextFrame; } }

        public void Select()
        {
            items[0].Slide.Presentation.App.ActiveWindow.SelectShapes(items);
        }

        /// <summary>msoFalse aligns to the range's bounding box, msoTrue to the slide.</summary>
        public void Align(MsoAlignCmd AlignCmd, MsoTriState RelativeTo)
        {
            bool toSlide = RelativeTo == MsoTriState.msoTrue;
            PageSetup page = items[0].Slide.Presentation.PageSetup;
            float left = toSlide ? 0 : items.Min(s => s.Left), right = toSlide ? page.SlideWidth : items.Max(s => s.Left + s.Width);
            float top = toSlide ? 0 : items.Min(s => s.Top), bottom = toSlide ? page.SlideHeight : items.Max(s => s.Top + s.Height);
            foreach (Shape s in items)
            {
                switch (AlignCmd)
                {
                    case MsoAlignCmd.msoAlignLefts: s.Left = left; break;
                    case MsoAlignCmd.msoAlignCenters: s.Left = (left + right) / 2 - s.Width / 2; break;
                    case MsoAlignCmd.msoAlignRights: s.Left = right - s.Width; break;
                    case MsoAlignCmd.msoAlignTops: s.Top = top; break;
                    case MsoAlignCmd.msoAlignMiddles: s.Top = (top + bottom) / 2 - s.Height / 2; break;
                    case MsoAlignCmd.msoAlignBottoms: s.Top = bottom - s.Height; break;
                }
            }
        }

        /// <summary>Makes one group of the shapes, in their place on the slide.</summary>
        public Shape Group()
        {
            Slide slide = items[0].Slide;
            int at = items.Min(s => slide.Shapes.Items.IndexOf(s));
            Shape group = new Shape(slide, MsoShapeType.msoGroup, 0, 0, 0, 0);
            foreach (Shape s in items)
            {
                slide.Shapes.Items.Remove(s);
                s.ParentGroup = group;
                group.Members.Add(s);
            }
            slide.Shapes.Append(group, "Group");
            slide.Shapes.Items.Remove(group);
            slide.Shapes.Items.Insert(at, group);
            return group;
        }

        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }

    public class ColorFormat
    {
        private readonly Func<int> get;
        private readonly Action<int> set;
        private int rgb;

        internal ColorFormat() { get = () => rgb; set = v => rgb = v; }

        internal ColorFormat(Func<int> get, Action<int> set) { this.get = get; this.set = set; }

        /// <summary>Red + green * 256 + blue * 65536.</summary>
        public int RGB { get { return get(); } set { set(value); } }
    }

    public class FillFormat
    {
        internal FillFormat() { ForeColor = new ColorFormat(); Visible = MsoTriState.msoFalse; }

        public MsoTriState Visible { get; set; }

        public ColorFormat ForeColor { get; private set; }
    }

    public class ShapeLineFormat : LineFormat
    {
        internal ShapeLineFormat()
        {
            ForeColor = new ColorFormat();
            DashStyle = MsoLineDashStyle.msoLineSolid;
            Visible = MsoTriState.msoFalse;
            Weight = 0.75f;
        }

        public MsoLineDashStyle DashStyle { get; set; }

        public ColorFormat ForeColor { get; set; }

        public float Transparency { get; set; }

        public MsoTriState Visible { get; set; }

        public float Weight { get; set; }

        internal void CopyFrom(LineFormat line)
        {
            DashStyle = line.DashStyle;
            ForeColor.RGB = line.ForeColor.RGB;
            Transparency = line.Transparency;
            Visible = line.Visible;
            Weight = line.Weight;
        }
    }

    public class ShapePictureFormat : PictureFormat
    {
        public float Brightness { get; set; }

        public float CropBottom { get; set; }

        public float CropLeft { get; set; }

        public float CropRight { get; set; }

        public float CropTop { get; set; }

        internal void CopyFrom(PictureFormat picture)
        {
            Brightness = picture.Brightness;
            CropBottom = picture.CropBottom;
            CropLeft = picture.CropLeft;
            CropRight = picture.CropRight;
            CropTop = picture.CropTop;
        }
    }

    public class ShapePlaceholderFormat : PlaceholderFormat
    {
        public PpPlaceholderType Type { get; internal set; }
    }

    public class ActionSettings
    {
        private readonly Func<PpMouseActivation, ActionSetting> find;

        internal ActionSettings(Func<PpMouseActivation, ActionSetting> find) { this.find = find; }

        public ActionSetting this[PpMouseActivation Index] { get { return find(Index); } }
    }

    /// <summary>
    /// A shape's or a text run's action for one kind of mouse activation. A text run's setting
    /// belongs to its text while its action is not ppActionNone.
    /// </summary>
    public class ActionSetting
    {
        internal readonly PpMouseActivation When;
        internal TextHolder Owner;
        internal int Start, Length;
        private PpActionType action;

        internal ActionSetting(PpMouseActivation when) { When = when; Hyperlink = new ShapeHyperlink(this); }

        public PpActionType Action
        {
            get { return action; }
            set
            {
                action = value;
                if (Owner == null) { return; }
                if (value == PpActionType.ppActionNone) { Owner.Links.Remove(this); }
                else if (!Owner.Links.Contains(this)) { Owner.Links.Add(this); }
            }
        }

        public ShapeHyperlink Hyperlink { get; private set; }

        internal void CopyFrom(ActionSetting other)
        {
            action = other.action;
            Hyperlink.Address = other.Hyperlink.Address;
        }
    }

    public class ShapeHyperlink : Hyperlink
    {
        private readonly ActionSetting setting;

        internal ShapeHyperlink(ActionSetting setting) { this.setting = setting; }

        public string Address { get; set; }

        /// <summary>Removes the link: its action becomes ppActionNone.</summary>
        public void Delete()
        {
            Address = null;
            setting.Action = PpActionType.ppActionNone;
        }
    }
}
