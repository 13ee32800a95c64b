/*
 * Runs the add-in outside the host: it connects the add-in to an in-memory host Application,
 * parses its ribbon XML and asks for every control image, then runs a script with one command per
 * line. Each command either changes the host's model (slides, shapes, fills, text colours, groups,
 * selection) or invokes a ribbon callback by reflection, as a click in the host would. The static
 * app, addin and ribbon fields are shared by all the helpers, and the ribbon must be parsed before
 * any "click". The exit code is 0 on success, 1 on a script error and 2 on a wrong argument count.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Xml.Linq;
using Forms = System.Windows.Forms;
using Office = Microsoft.Office.Core;

namespace OneKeyTools_WPS.Example
{
    /// <summary>
    /// Plays WPS Presentation's part: loads the add-in into the stand-in host, builds its ribbon,
    /// then runs a script of slides, shapes, selections and ribbon clicks.
    /// Usage: OneKeyToolsWPS.Example.exe script.txt
    /// </summary>
    internal static class Program
    {
        private static readonly PowerPoint.Application app = new PowerPoint.Application();
        private static readonly WpsPptAddin addin = new WpsPptAddin();
        /// <summary>
        /// Set once in Main, before the script runs, and read by each "click" to find a control's
        /// onAction.
        /// </summary>
        private static XDocument ribbon;

        /// <summary>
        /// The tool windows that clicks open are Windows Forms, which need a single-threaded
        /// apartment.
        /// </summary>
        [STAThread]
        private static int Main(string[] args)
        {
            if (args.Length != 1) { Console.Error.WriteLine("usage: OneKeyToolsWPS.Example.exe <script>"); return 2; }
            string script = Path.GetFullPath(args[0]);
            // The presentation takes the script's file name and folder, so a presentation path
            // read by the add-in points at the script's folder.
            app.ActivePresentation.Name = Path.GetFileName(script);
            app.ActivePresentation.Path = Path.GetDirectoryName(script);

            Array custom = new object[0];
            // The calls follow the host's start-up order: connect, report that start-up is
            // complete, then ask for the ribbon XML.
            addin.OnConnection(app, AddInDesignerObjects.ext_ConnectMode.ext_cm_Startup, null, ref custom);
            addin.OnStartupComplete(ref custom);
            ribbon = XDocument.Parse(addin.GetCustomUI("Microsoft.PowerPoint.Presentation"));
            List<XElement> controls = ribbon.Descendants().Where(e => e.Attribute("id") != null).ToList();
            List<XElement> withImage = controls.Where(e => e.Attribute("getImage") != null).ToList();
            // Each getImage callback is invoked with its control's id, and only the calls that
            // return non-null are counted. For example, 40 controls asking and 38 answering prints
            // "38 images for the 40".
            int images = withImage.Count(e => Callback((string)e.Attribute("getImage"), (string)e.Attribute("id")) != null);
            Console.WriteLine("ribbon: {0} controls, {1} images for the {2} that ask for one", controls.Count, images, withImage.Count);

            // Blank lines and comment lines are counted too, so an error names the real line of
            // the file.
            int lineNo = 0;
            try
            {
                foreach (string line in File.ReadAllLines(script))
                {
                    lineNo++;
                    // Words are split on spaces only. "shape textbox t1 10 20 100 50 Hi there"
                    // gives w[0] "shape", w[1] "textbox", w[2] "t1", the four numbers, then "Hi"
                    // and "there".
                    string[] w = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    if (w.Length == 0 || w[0].StartsWith("#")) { continue; }
                    Run(w);
                }
            }
            catch (Exception e)
            {
                // Reflection wraps an exception thrown inside a callback in
                // TargetInvocationException, so the inner one is printed to show the add-in's own
                // error. On error the shutdown calls below are skipped.
                Console.Error.WriteLine("{0}:{1}: {2}", Path.GetFileName(script), lineNo, e is TargetInvocationException ? e.InnerException : e);
                return 1;
            }
            // Shutdown follows the host's order: begin shutdown, then disconnect.
            addin.OnBeginShutdown(ref custom);
            addin.OnDisconnection(AddInDesignerObjects.ext_DisconnectMode.ext_dm_HostShutdown, ref custom);
            return 0;
        }

        private static void Run(string[] w)
        {
            PowerPoint.Presentation pres = app.ActivePresentation;
            // Both are read fresh for each command, because "slide" and "select" change which
            // slide is shown.
            PowerPoint.Slide slide = app.ActiveWindow.View.Slide;
            switch (w[0])
            {
                case "slide":
                    pres.Slides.Add(pres.Slides.Count + 1, PowerPoint.PpSlideLayout.ppLayoutBlank).Select();
                    break;
                case "shape":
                    // Words 3 to 6 are left, top, width and height, or the two end points for a
                    // line. They are parsed with the invariant culture, so "12.5" works in any
                    // locale.
                    float[] n = w.Skip(3).Take(4).Select(s => float.Parse(s, CultureInfo.InvariantCulture)).ToArray();
                    PowerPoint.Shape shape = AddShape(slide.Shapes, w[1], w[2], n);
                    // The same word also names the file that a picture or media shape loads.
                    shape.Name = w[2];
                    // Any words after the four numbers become the text, rejoined with single
                    // spaces.
                    if (w.Length > 7) { shape.TextFrame.TextRange.Text = string.Join(" ", w.Skip(7)); }
                    break;
                case "fill":
                    // The fill is made visible first; otherwise "print" shows "-" instead of the
                    // colour.
                    Find(w[1]).Fill.Visible = PowerPoint.MsoTriState.msoTrue;
                    Find(w[1]).Fill.ForeColor.RGB = Rgb(w[2]);
                    break;
                case "color":
                    // Characters takes a start and a length, with the start counted from 1 as in
                    // the host's object model.
                    Find(w[1]).TextFrame.TextRange.Characters(int.Parse(w[2]), int.Parse(w[3])).Font.Color.RGB = Rgb(w[4]);
                    break;
                case "group":
                    // w[1] names the new group, and the words after it name its members.
                    slide.Shapes.Range(w.Skip(2).ToArray()).Group().Name = w[1];
                    break;
                case "select":
                    Select(w);
                    break;
                case "click":
                    // First throws if no ribbon control has this id.
                    XElement control = ribbon.Descendants().First(e => (string)e.Attribute("id") == w[1]);
                    Callback((string)control.Attribute("onAction"), w[1]);
                    break;
                case "wait":
                    // Pumps Windows Forms messages, sleeping 20 ms between rounds, until no form
                    // is open. If none is open it returns at once.
                    while (Forms.Application.OpenForms.Count > 0) { Forms.Application.DoEvents(); Thread.Sleep(20); }
                    break;
                case "print":
                    foreach (PowerPoint.Slide s in pres.Slides)
                    {
                        Console.WriteLine("slide {0}", s.SlideIndex);
                        foreach (PowerPoint.Shape sh in s.Shapes) { Print(sh, "  "); }
                    }
                    break;
                default:
                    throw new ArgumentException("unknown command " + w[0]);
            }
        }

        private static PowerPoint.Shape AddShape(PowerPoint.Shapes shapes, string kind, string name, float[] n)
        {
            PowerPoint.MsoTriState no = PowerPoint.MsoTriState.msoFalse, yes = PowerPoint.MsoTriState.msoTrue;
            switch (kind)
            {
                case "rect": return shapes.AddShape(PowerPoint.MsoAutoShapeType.msoShapeRectangle, n[0], n[1], n[2], n[3]);
                case "textbox": return shapes.AddTextbox(PowerPoint.MsoTextOrientation.msoTextOrientationHorizontal, n[0], n[1], n[2], n[3]);
                case "line": return shapes.AddLine(n[0], n[1], n[2], n[3]);
                // The two flags are LinkToFile off and SaveWithDocument on. The file name is
                // relative to the current directory.
                case "picture": return shapes.AddPicture(name + ".png", no, yes, n[0], n[1], n[2], n[3]);
                case "media": return shapes.AddMediaObject2(name + ".wav", no, yes, n[0], n[1], n[2], n[3]);
                default: throw new ArgumentException("unknown shape kind " + kind);
            }
        }

        private static void Select(string[] w)
        {
            PowerPoint.DocumentWindow window = app.ActiveWindow;
            // "select none" clears the selection, "select slides 1 3" selects slides by index, and
            // anything else is a list of shape names.
            if (w[1] == "none") { window.Selection.Unselect(); }
            else if (w[1] == "slides")
            {
                app.ActivePresentation.Slides.Range(w.Skip(2).Select(int.Parse).ToArray()).Select();
            }
            else
            {
                // Find throws on an unknown name before the selection changes.
                PowerPoint.Shape[] shapes = w.Skip(1).Select(Find).ToArray();
                // Members of a group are picked by clicking inside the group.
                if (shapes.Any(s => s.ParentGroup != null)) { window.SelectShapes(shapes); }
                else { window.View.Slide.Shapes.Range(w.Skip(1).ToArray()).Select(); }
            }
        }

        /// <summary>Calls the add-in's callback of that name, as the host does, with a control of that id.</summary>
        private static object Callback(string name, string id)
        {
            // The method is looked up by name among the add-in's public methods and called with
            // one control argument. For a void onAction the result is null.
            return typeof(WpsPptAddin).GetMethod(name).Invoke(addin, new object[] { new Office.RibbonControl(id) });
        }

        /// <summary>The shape of that name on the shown slide, group members included.</summary>
        private static PowerPoint.Shape Find(string name)
        {
            // The search is in pre-order, so when a group and one of its members share a name, the
            // group is found.
            PowerPoint.Shape found = All(app.ActiveWindow.View.Slide.Shapes.Cast<PowerPoint.Shape>()).FirstOrDefault(s => s.Name == name);
            if (found == null) { throw new ArgumentException("no shape " + name + " on the shown slide"); }
            return found;
        }

        private static IEnumerable<PowerPoint.Shape> All(IEnumerable<PowerPoint.Shape> shapes)
        {
            // Flattens the shapes recursively, each shape before its members. A group G holding A
            // and B gives G, A, B.
            return shapes.SelectMany(s => new[] { s }.Concat(s.Type == PowerPoint.MsoShapeType.msoGroup ? All(s.GroupItems.Cast<PowerPoint.Shape>()) : new PowerPoint.Shape[0]));
        }

        private static void Print(PowerPoint.Shape s, string indent)
        {
            // Paragraph breaks are printed as the two characters \r so each shape stays on one
            // output line.
            string text = s.HasTextFrame == PowerPoint.MsoTriState.msoTrue ? s.TextFrame.TextRange.Text.Replace("\r", "\\r") : "";
            // The name is padded to 14 columns, the type to 13, each position to 7 with at most
            // two decimals, and the rotation to 6. TrimEnd drops the trailing spaces left when
            // there is no text.
            Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0}{1,-14} {2,-13} {3,7:0.##} {4,7:0.##} {5,7:0.##} {6,7:0.##} {7,6:0.##}  fill {8}  line {9}  {10}",
                indent, s.Name, s.Type, s.Left, s.Top, s.Width, s.Height, s.Rotation,
                Hex(s.Fill.Visible, s.Fill.ForeColor.RGB), Hex(s.Line.Visible, s.Line.ForeColor.RGB), text).TrimEnd());
            if (s.Type == PowerPoint.MsoShapeType.msoGroup) { foreach (PowerPoint.Shape m in s.GroupItems) { Print(m, indent + "  "); } }
        }

        /// <summary>RRGGBB from the host's RGB int (red + green * 256 + blue * 65536); "-" when not shown.</summary>
        private static string Hex(PowerPoint.MsoTriState visible, int rgb)
        {
            // The host packs red in the low byte, so 255 (pure red) prints "FF0000". The
            // six-character "-     " keeps the columns aligned.
            return visible == PowerPoint.MsoTriState.msoFalse ? "-     " : string.Format("{0:X2}{1:X2}{2:X2}", rgb & 255, (rgb >> 8) & 255, (rgb >> 16) & 255);
        }

        private static int Rgb(string hex)
        {
            int v = int.Parse(hex, NumberStyles.HexNumber);
            // Turns RRGGBB into the host's order. For "FF8000", v is 0xFF8000: v >> 16 gives 0xFF,
            // the middle byte 0x8000 stays, and the low byte 0 moves up. The result is 255 + 128 *
            // 256, which Hex prints back as "FF8000".
            return (v >> 16) + (v & 0xFF00) + ((v & 255) << 16);
        }
    }
}
