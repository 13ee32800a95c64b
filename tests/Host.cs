/*
 * Sets up the add-in for the tests: an Application with one blank slide and the add-in connected
 * at startup. Helpers add and select shapes on that slide, and Click invokes a ribbon callback by
 * its name. Messages runs any action while a timer closes the message boxes the action opens and
 * gathers their texts, so tests assert on them instead of blocking.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Office = Microsoft.Office.Core;

namespace OneKeyTools_WPS.Tests
{
    /// <summary>
    /// Plays the host's part: a stand-in WPS Presentation with one slide, the add-in connected to
    /// it, and ribbon clicks whose message boxes are read and closed.
    /// </summary>
    internal class Host
    {
        public readonly PowerPoint.Application App = new PowerPoint.Application();
        public readonly WpsPptAddin Addin = new WpsPptAddin();
        public readonly PowerPoint.Slide Slide;

        public Host()
        {
            // The slide is added before OnConnection, so the add-in connects to a presentation
            // that already has it.
            Slide = App.ActivePresentation.Slides.Add(1, PowerPoint.PpSlideLayout.ppLayoutBlank);
            Array custom = new object[0];
            Addin.OnConnection(App, AddInDesignerObjects.ext_ConnectMode.ext_cm_Startup, null, ref custom);
        }

        public PowerPoint.Selection Sel { get { return App.ActiveWindow.Selection; } }

        public PowerPoint.Shape Rect(float left, float top, float width, float height, PowerPoint.Slide slide = null)
        {
            // A null slide means the host's own Slide.
            return (slide ?? Slide).Shapes.AddShape(PowerPoint.MsoAutoShapeType.msoShapeRectangle, left, top, width, height);
        }

        public PowerPoint.Shape Text(string text, float left = 0, float top = 0, float width = 200, float height = 50)
        {
            PowerPoint.Shape shape = Slide.Shapes.AddTextbox(PowerPoint.MsoTextOrientation.msoTextOrientationHorizontal, left, top, width, height);
            shape.TextFrame.TextRange.Text = text;
            return shape;
        }

        public void Select(params PowerPoint.Shape[] shapes)
        {
            // Selection goes by shape names, so every shape passed in must be on Slide.
            Slide.Shapes.Range(Array.ConvertAll(shapes, s => s.Name)).Select();
        }

        /// <summary>Clicks the ribbon control and returns the texts of the message boxes it showed.</summary>
        public List<string> Click(string id)
        {
            // The callback is the public method whose name equals the control id, called with a
            // RibbonControl that carries that id.
            return Messages(() => typeof(WpsPptAddin).GetMethod(id).Invoke(Addin, new object[] { new Office.RibbonControl(id) }));
        }

        /// <summary>Runs the action, closing each message box it shows, and returns their texts.</summary>
        public static List<string> Messages(Action action)
        {
            List<string> texts = new List<string>();
            // A Windows Forms timer ticks only while a message loop runs, which a modal message
            // box supplies; every 50 ms each open box is read and closed.
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    // The forms are copied first because closing a form changes OpenForms while it
                    // is being enumerated.
                    foreach (Form form in new List<Form>(System.Windows.Forms.Application.OpenForms.Cast()))
                    {
                        FieldInfo field = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        // Forms without the private msgbox_text field, such as the GIF tool's
                        // form, are left open.
                        if (field == null) { continue; }
                        texts.Add((string)field.GetValue(form));
                        form.Close();
                    }
                };
                timer.Start();
                try { action(); }
                catch (TargetInvocationException e) { throw e.InnerException; }
                timer.Stop();
            }
            return texts;
        }
    }

    internal static class FormsExtensions
    {
        /// <summary>
        /// FormCollection enumerates only as object; this yields typed forms for LINQ, lazily.
        /// </summary>
        public static IEnumerable<Form> Cast(this FormCollection forms)
        {
            foreach (Form form in forms) { yield return form; }
        }
    }
}
