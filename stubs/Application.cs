// Stand-in for WPS Presentation (the host program): the application, its window and the live
// selection, on one in-memory presentation. Not a renderer and not a file reader.
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace PowerPoint
{
    public partial class Application
    {
        /// <summary>
        /// This stub starts with one presentation and one window, and both properties are set only
        /// here, so the active presentation never changes. A freshly started host has no open
        /// presentation until one is opened, and its active presentation follows the window in
        /// front.
        /// </summary>
        public Application()
        {
            ActivePresentation = new Presentation(this);
            ActiveWindow = new DocumentWindow(this);
        }

        public Presentation ActivePresentation { get; private set; }

        public DocumentWindow ActiveWindow { get; private set; }
    }

    public class DocumentWindow
    {
        internal readonly Application App;
        internal PpSelectionType SelType = PpSelectionType.ppSelectionNone;
        internal List<Shape> SelShapes = new List<Shape>();
        internal List<Slide> SelSlides = new List<Slide>();
        internal TextRange SelText;

        internal DocumentWindow(Application app)
        {
            App = app;
            View = new View();
            Selection = new Selection(this);
        }

        public Selection Selection { get; private set; }

        public View View { get; private set; }

        internal void Select(PpSelectionType type, IEnumerable<Shape> shapes, IEnumerable<Slide> slides, TextRange text)
        {
            SelType = type;
            SelShapes = shapes.ToList();
            SelSlides = slides.ToList();
            SelText = text;
            if (SelShapes.Count > 0) { View.Slide = SelShapes[0].Slide; }
            else if (SelSlides.Count > 0) { View.Slide = SelSlides[0]; }
            else if (text != null) { View.Slide = text.Holder.Owner.Slide; }
            App.OnWindowSelectionChange(Selection);
        }

        internal void SelectShapes(IEnumerable<Shape> shapes)
        {
            Select(PpSelectionType.ppSelectionShapes, shapes, new Slide[0], null);
        }

        /// <summary>A deleted shape leaves the selection, as in the host.</summary>
        internal void Forget(Shape shape)
        {
            if (SelText != null && SelText.Holder.Owner.IsWithin(shape)) { Select(PpSelectionType.ppSelectionNone, new Shape[0], new Slide[0], null); }
            if (!SelShapes.Any(s => s.IsWithin(shape))) { return; }
            List<Shape> rest = SelShapes.Where(s => !s.IsWithin(shape)).ToList();
            Select(rest.Count > 0 ? PpSelectionType.ppSelectionShapes : PpSelectionType.ppSelectionNone, rest, new Slide[0], null);
        }
    }

    public class View
    {
        /// <summary>The slide shown in the window.</summary>
        public Slide Slide { get; internal set; }
    }

    /// <summary>Live: always reads the window's current selection.</summary>
    public class Selection
    {
        private readonly DocumentWindow window;

        internal Selection(DocumentWindow window) { this.window = window; }

        public PpSelectionType Type { get { return window.SelType; } }

        public ShapeRange ShapeRange
        {
            get
            {
                if (Type == PpSelectionType.ppSelectionShapes) { return new ShapeRange(window.SelShapes.Select(s => s.TopLevel).Distinct()); }
                if (Type == PpSelectionType.ppSelectionText) { return new ShapeRange(new[] { window.SelText.Holder.Owner.TopLevel }); }
                throw new COMException("Nothing appropriate is currently selected.");
            }
        }

        public bool HasChildShapeRange
        {
            get { return Type == PpSelectionType.ppSelectionShapes && window.SelShapes.Any(s => s.ParentGroup != null); }
        }

        public ShapeRange ChildShapeRange
        {
            get
            {
                if (!HasChildShapeRange) { throw new COMException("Nothing appropriate is currently selected."); }
                return new ShapeRange(window.SelShapes);
            }
        }

        public SlideRange SlideRange
        {
            get
            {
                switch (Type)
                {
                    case PpSelectionType.ppSelectionSlides: return new SlideRange(window.SelSlides);
                    case PpSelectionType.ppSelectionShapes: return new SlideRange(new[] { window.SelShapes[0].Slide });
                    case PpSelectionType.ppSelectionText: return new SlideRange(new[] { window.SelText.Holder.Owner.Slide });
                    default: throw new COMException("Nothing appropriate is currently selected.");
                }
            }
        }

        public TextRange TextRange
        {
            get
            {
                if (Type == PpSelectionType.ppSelectionText) { return window.SelText; }
                if (Type == PpSelectionType.ppSelectionShapes && ShapeRange.Count == 1) { return ShapeRange[1].TextFrame.TextRange; }
                throw new COMException("Nothing appropriate is currently selected.");
            }
        }

        public void Unselect()
        {
            window.Select(PpSelectionType.ppSelectionNone, new Shape[0], new Slide[0], null);
        }
    }
}
