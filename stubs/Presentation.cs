// Stand-in for WPS Presentation (the host program): the presentation, its slides, layouts,
// animations and comments, kept in memory.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace PowerPoint
{
    public class Presentation
    {
        internal readonly Application App;

        internal Presentation(Application app)
        {
            App = app;
            SlideMaster = new Master();
            Slides = new Slides(this);
            PageSetup = new SlidePageSetup { SlideWidth = 960, SlideHeight = 540 };
            Name = "Presentation1";
            Path = "";
        }

        public string Name { get; set; }

        /// <summary>The folder that holds the presentation.</summary>
        public string Path { get; set; }

        public Slides Slides { get; private set; }

        public PageSetup PageSetup { get; private set; }

        public Master SlideMaster { get; private set; }
    }

    public class SlidePageSetup : PageSetup
    {
        public float SlideHeight { get; set; }

        public float SlideWidth { get; set; }
    }

    public class Master
    {
        internal Master() { CustomLayouts = new CustomLayouts(this); }

        public CustomLayouts CustomLayouts { get; private set; }

        internal Presentation Presentation;
    }

    public class CustomLayouts : IEnumerable
    {
        internal readonly List<CustomLayout> Items = new List<CustomLayout>();
        private readonly Master master;

        internal CustomLayouts(Master master) { this.master = master; }

        public int Count { get { return Items.Count; } }

        public CustomLayout this[int index] { get { return Items[index - 1]; } }

        public CustomLayout Add(int Index)
        {
            CustomLayout layout = new CustomLayout(this);
            Items.Insert(Index - 1, layout);
            return layout;
        }

        public IEnumerator GetEnumerator() { return Items.GetEnumerator(); }

        internal bool InUse(CustomLayout layout)
        {
            return master.Presentation.Slides.Items.Any(s => s.CustomLayout == layout);
        }
    }

    public class CustomLayout
    {
        private readonly CustomLayouts owner;

        internal CustomLayout(CustomLayouts owner) { this.owner = owner; }

        /// <summary>A layout that a slide uses cannot be deleted.</summary>
        public void Delete()
        {
            if (owner.InUse(this)) { throw new COMException("This layout is in use and cannot be deleted."); }
            owner.Items.Remove(this);
        }
    }

    public class Slides : IEnumerable
    {
        internal readonly List<Slide> Items = new List<Slide>();
        internal readonly Presentation Presentation;
        internal static List<Slide> Copied = new List<Slide>();

        internal Slides(Presentation presentation)
        {
            Presentation = presentation;
            presentation.SlideMaster.Presentation = presentation;
        }

        public int Count { get { return Items.Count; } }

        public Slide this[int index] { get { return Items[index - 1]; } }

        /// <summary>
        /// The Layout argument is ignored: the new slide gets no placeholders and its CustomLayout
        /// stays null, while the host builds the slide from that layout.
        /// </summary>
        public Slide Add(int Index, PpSlideLayout Layout)
        {
            Slide slide = new Slide(Presentation);
            Items.Insert(Index - 1, slide);
            if (Presentation.App.ActiveWindow != null && Presentation.App.ActiveWindow.View.Slide == null)
            {
                Presentation.App.ActiveWindow.View.Slide = slide;
            }
            return slide;
        }

        /// <summary>Takes an index or an array of indexes.</summary>
        public SlideRange Range(object Index)
        {
            return new SlideRange((Index is int ? new[] { (int)Index } : ((IEnumerable)Index).Cast<int>()).Select(i => this[i]));
        }

        /// <summary>Inserts copies of the slides last copied; -1 puts them at the end.</summary>
        public SlideRange Paste(int Index)
        {
            int at = Index == -1 ? Items.Count : Index - 1;
            List<Slide> pasted = Copied.Select(s => s.Clone(Presentation)).ToList();
            Items.InsertRange(at, pasted);
            return new SlideRange(pasted);
        }

        public IEnumerator GetEnumerator() { return Items.ToList().GetEnumerator(); }
    }

    public class SlideRange : IEnumerable
    {
        private readonly List<Slide> items;

        internal SlideRange(IEnumerable<Slide> slides) { items = slides.ToList(); }

        public int Count { get { return items.Count; } }

        public Slide this[int index] { get { return items[index - 1]; } }

        public int SlideIndex { get { return items[0].SlideIndex; } }

        public void Select()
        {
            items[0].Presentation.App.ActiveWindow.Select(PpSelectionType.ppSelectionSlides, new Shape[0], items, null);
        }

        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }

    public class Slide
    {
        internal readonly Presentation Presentation;

        internal Slide(Presentation presentation)
        {
            Presentation = presentation;
            Shapes = new Shapes(this);
            Background = new SlideBackground();
            TimeLine = new TimeLine();
            Comments = new Comments();
        }

        public Shapes Shapes { get; private set; }

        public int SlideIndex { get { return Presentation.Slides.Items.IndexOf(this) + 1; } }

        public SlideBackground Background { get; private set; }

        public TimeLine TimeLine { get; private set; }

        public Comments Comments { get; private set; }

        public CustomLayout CustomLayout { get; set; }

        /// <summary>Every hyperlink on the slide, from its shapes and from their text.</summary>
        public Hyperlinks Hyperlinks
        {
            get { return new HyperlinkCollection(Shapes.Items.SelectMany(s => s.AllLinks()).Select(a => (Hyperlink)a.Hyperlink)); }
        }

        /// <summary>
        /// Only a static list inside this stub is filled; the system clipboard is left as it is,
        /// unlike the host, which puts the slide on the clipboard.
        /// </summary>
        public void Copy() { Slides.Copied = new List<Slide> { Clone(Presentation) }; }

        public void MoveTo(int toPos)
        {
            Presentation.Slides.Items.Remove(this);
            Presentation.Slides.Items.Insert(toPos - 1, this);
        }

        public void Select()
        {
            Presentation.App.ActiveWindow.Select(PpSelectionType.ppSelectionSlides, new Shape[0], new[] { this }, null);
        }

        internal Slide Clone(Presentation presentation)
        {
            Slide copy = new Slide(presentation) { CustomLayout = CustomLayout };
            copy.Background.Fill.ForeColor.RGB = Background.Fill.ForeColor.RGB;
            // A copied slide's shapes keep their names, as in the host.
            foreach (Shape shape in Shapes.Items) { copy.Shapes.Append(shape.Clone(copy), shape.Prefix).Name = shape.Name; }
            return copy;
        }
    }

    public class HyperlinkCollection : Hyperlinks
    {
        private readonly List<Hyperlink> items;

        internal HyperlinkCollection(IEnumerable<Hyperlink> links) { items = links.ToList(); }

        public int Count { get { return items.Count; } }

        public Hyperlink this[int Index] { get { return items[Index - 1]; } }
    }

    public class SlideBackground
    {
        internal SlideBackground() { Fill = new FillFormat { Visible = MsoTriState.msoTrue }; Fill.ForeColor.RGB = 16777215; }

        public FillFormat Fill { get; private set; }
    }

    public class TimeLine
    {
        internal TimeLine() { MainSequence = new Sequence(); }

        public Sequence MainSequence { get; private set; }
    }

    public class Sequence
    {
        internal readonly List<Effect> Items = new List<Effect>();

        public int Count { get { return Items.Count; } }

        public Effect this[int index] { get { return Items[index - 1]; } }

        /// <summary>
        /// Shape and effectId are ignored: the effect records neither, while in the host it
        /// animates that shape with that effect.
        /// </summary>
        public Effect AddEffect(Shape Shape, MsoAnimEffect effectId)
        {
            Effect effect = new Effect(this);
            Items.Add(effect);
            return effect;
        }
    }

    public class Effect
    {
        private readonly Sequence owner;

        internal Effect(Sequence owner) { this.owner = owner; }

        public void Delete() { owner.Items.Remove(this); }
    }

    public class Comments
    {
        internal readonly List<Comment> Items = new List<Comment>();

        public int Count { get { return Items.Count; } }

        public Comment this[int index] { get { return Items[index - 1]; } }

        /// <summary>
        /// Every argument is ignored: the comment keeps no position, author, initials or text,
        /// unlike the host.
        /// </summary>
        public Comment Add(float Left, float Top, string Author, string AuthorInitials, string Text)
        {
            Comment comment = new Comment(this);
            Items.Add(comment);
            return comment;
        }
    }

    public class Comment
    {
        private readonly Comments owner;

        internal Comment(Comments owner) { this.owner = owner; }

        public void Delete() { owner.Items.Remove(this); }
    }
}
