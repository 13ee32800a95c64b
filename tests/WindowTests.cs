/*
 * Drives each tool window from start to finish: a test builds rectangles or text boxes through a
 * Host, selects them, opens the window with its ribbon callback, fills NumericUpDown fields and
 * presses a button. It then checks positions, rotations, text, the shape list and the new
 * selection. The helpers find controls by name at any depth, so each name used here must match
 * exactly one control. An empty message list from a click is taken to mean the action ran without
 * complaint. The last test walks each window's control tree instead of using shapes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace OneKeyTools_WPS.Tests
{
    /// <summary>The six tool windows of WpsPptAddin.2.cs, opened through their ribbon callbacks.</summary>
    public class WindowTests
    {
        /// <summary>Clicks the callback, hands the window it opened to use, and closes it.</summary>
        private static void Window(Host host, string id, Action<Form> use)
        {
            // The callback must produce no message before its window appears.
            Assert.Empty(host.Click(id));
            // The window is found by its class name, which must equal the callback id; Last picks
            // the newest if an older window of that type is still open.
            Form form = System.Windows.Forms.Application.OpenForms.Cast().Last(f => f.GetType().Name == id);
            // Close and Dispose run even when an assertion inside use fails, so no window stays
            // open for later lookups.
            try { use(form); }
            finally { form.Close(); form.Dispose(); }
        }

        /// <summary>
        /// Find searches nested containers too, and Single fails if the name matches no control or
        /// several.
        /// </summary>
        private static void Set(Form form, string name, decimal value)
        {
            ((NumericUpDown)form.Controls.Find(name, true).Single()).Value = value;
        }

        /// <summary>
        /// Returns whatever messages the host collects while the button's click handler runs.
        /// </summary>
        private static List<string> Press(Form form, string name)
        {
            return Host.Messages(() => ((Button)form.Controls.Find(name, true).Single()).PerformClick());
        }

        /// <summary>
        /// Left then top, so that several shapes' places can be flattened into one array.
        /// </summary>
        private static float[] Place(PowerPoint.Shape s) { return new[] { s.Left, s.Top }; }

        /// <summary>
        /// Shape names in range order, used to compare a selection with the expected shapes.
        /// </summary>
        private static string[] Names(PowerPoint.ShapeRange range) { return range.Cast<PowerPoint.Shape>().Select(s => s.Name).ToArray(); }

        [Fact]
        public void EnhancedAlignLinesUpShapesWithTheFirstSelected()
        {
            Host host = new Host();
            var a = host.Rect(100, 100, 50, 40);
            var b = host.Rect(300, 200, 20, 10);
            var c = host.Rect(10, 400, 80, 60);
            host.Select(a, b, c);
            Window(host, "EnhancedAlign", form =>
            {
                Assert.Empty(Press(form, "AlignLeft"));
                Assert.Equal(new[] { 100f, 100f }, new[] { b.Left, c.Left });
                Press(form, "AlignCenter");
                // a spans 100 to 150, so its center is 125: b, of width 20, goes to 115, and c, of
                // width 80, goes to 85.
                Assert.Equal(new[] { 115f, 85f }, new[] { b.Left, c.Left });
                Press(form, "AlignRight");
                // a's right edge at 150 minus the widths 20 and 80 gives 130 and 70.
                Assert.Equal(new[] { 130f, 70f }, new[] { b.Left, c.Left });
                Press(form, "AlignTop");
                Assert.Equal(new[] { 100f, 100f }, new[] { b.Top, c.Top });
                Press(form, "AlignMiddle");
                // a's vertical middle is 120; subtracting half of the heights 10 and 60 gives tops
                // of 115 and 90.
                Assert.Equal(new[] { 115f, 90f }, new[] { b.Top, c.Top });
                Press(form, "AlignBottom");
                // a's bottom edge at 140 minus the heights 10 and 60 gives 130 and 80.
                Assert.Equal(new[] { 130f, 80f }, new[] { b.Top, c.Top });
                // The first selected shape is the reference and does not move.
                Assert.Equal(new[] { 100f, 100f }, Place(a));
            });
        }

        [Fact]
        public void EnhancedAlignWorksOnSelectedGroupMembers()
        {
            Host host = new Host();
            var a = host.Rect(100, 100, 50, 40);
            var b = host.Rect(300, 200, 20, 10);
            // Only the members inside the group are selected, not the group shape.
            host.Slide.Shapes.Range(new[] { a.Name, b.Name }).Group().GroupItems.Select();
            Window(host, "EnhancedAlign", form =>
            {
                Assert.Empty(Press(form, "AlignRight"));
                // b's right edge meets a's at 150, and its top of 200 is untouched by a horizontal
                // alignment.
                Assert.Equal(new[] { 130f, 200f }, Place(b));
            });
        }

        [Fact]
        public void ClassicsAlignAlignsShapesToEachOtherAndALoneShapeToTheSlide()
        {
            Host host = new Host();
            var a = host.Rect(100, 100, 50, 40);
            var b = host.Rect(300, 300, 20, 10);
            host.Select(a, b);
            Window(host, "ClassicsAlign", form =>
            {
                Assert.Empty(Press(form, "AlignRight"));
                // Here the reference is the bounds of the whole selection: the rightmost edge is
                // b's 320, so a moves to 320 - 50 = 270 and b stays.
                Assert.Equal(new[] { 270f, 300f }, new[] { a.Left, b.Left });
                Press(form, "AlignBottom");
                Assert.Equal(new[] { 270f, 300f }, new[] { a.Top, b.Top });
                Press(form, "AlignCenter");
                // Both shapes now span 270 to 320, centered at 295, so a stays at 270 and b, of
                // width 20, goes to 285.
                Assert.Equal(new[] { 270f, 285f }, new[] { a.Left, b.Left });
                Press(form, "AlignMiddle");
                // Vertically both span 270 to 310 with the middle at 290: a, of height 40, stays
                // at 270 and b, of height 10, goes to 285.
                Assert.Equal(new[] { 270f, 285f }, new[] { a.Top, b.Top });
                Press(form, "AlignLeft");
                Press(form, "AlignTop");
                Assert.Equal(new[] { 270f, 270f }, Place(b));

                // With one shape selected, the slide becomes the reference.
                host.Select(a);
                Press(form, "AlignCenter");
                Press(form, "AlignMiddle");
                // 455 and 250 put the center of the 50 by 40 shape at 480, 270, the middle of a
                // 960 by 540 slide; b is not selected and keeps its place.
                Assert.Equal(new[] { 455f, 250f }, Place(a));
                Assert.Equal(new[] { 270f, 270f }, Place(b));
            });
        }

        [Fact]
        public void EnhancedRotationStepsTheAngleWrappedIntoACircle()
        {
            Host host = new Host();
            var shapes = new[] { host.Rect(0, 0, 10, 10), host.Rect(20, 0, 10, 10), host.Rect(40, 0, 10, 10) };
            host.Select(shapes);
            Window(host, "EnhancedRotation", form =>
            {
                Set(form, "StartAngle", 30);
                Set(form, "StepAngle", 200);
                Assert.Empty(Press(form, "Apply"));
            });
            // Each shape gets the start angle plus its index times the step, reduced modulo 360:
            // 30, 230, and 430 - 360 = 70.
            Assert.Equal(new[] { 30f, 230f, 70f }, shapes.Select(s => s.Rotation));
        }

        [Fact]
        public void EnhancedRotationTurnsTheMembersOfASingleGroup()
        {
            Host host = new Host();
            var shapes = new[] { host.Rect(0, 0, 10, 10), host.Rect(20, 0, 10, 10), host.Rect(40, 0, 10, 10) };
            var group = host.Slide.Shapes.Range(shapes.Select(s => s.Name).ToArray()).Group();
            // Selecting the group alone makes its members the shapes to turn.
            host.Select(group);
            Window(host, "EnhancedRotation", form =>
            {
                Set(form, "StartAngle", 10);
                Set(form, "StepAngle", 100);
                Assert.Empty(Press(form, "Apply"));
            });
            Assert.Equal(new[] { 10f, 110f, 210f }, shapes.Select(s => s.Rotation));
            // The group shape keeps rotation 0; only its members turn, to 10, 110 and 210.
            Assert.Equal(0f, group.Rotation);
        }

        [Fact]
        public void BatchDuplicateMakesOffsetCopiesOfEachShapeAndSelectsThem()
        {
            Host host = new Host();
            var a = host.Rect(10, 20, 30, 40);
            var b = host.Rect(100, 100, 10, 10);
            host.Select(a, b);
            Window(host, "BatchDuplicate", form =>
            {
                Set(form, "CopyCount", 3);
                Set(form, "OffsetX", 15);
                Set(form, "OffsetY", -5);
                Assert.Empty(Press(form, "Copy"));
            });
            var shapes = host.Slide.Shapes.Cast<PowerPoint.Shape>().ToList();
            // Two originals plus three copies of each make 8, and the copies follow the originals
            // in the shape list.
            Assert.Equal(8, shapes.Count);
            // Each copy moves 15 right and 5 up from the one before: a at 10,20 gives 25,15, then
            // 40,10, then 55,5, and b does the same from 100,100.
            Assert.Equal(new[] { 25f, 15f, 40f, 10f, 55f, 5f, 115f, 95f, 130f, 90f, 145f, 85f }, shapes.Skip(2).SelectMany(Place));
            // Copies keep their source's width, which shows that a's three copies come before b's
            // three.
            Assert.Equal(new[] { 30f, 30f, 30f, 10f, 10f, 10f }, shapes.Skip(2).Select(s => s.Width));
            // The selection ends up holding the six copies alone, in creation order.
            Assert.Equal(shapes.Skip(2).Select(s => s.Name), Names(host.Sel.ShapeRange));
            Assert.Equal(new[] { 10f, 20f }, Place(a));
        }

        [Fact]
        public void RectangleCopyFillsAGridFromTheFirstShapeAndSelectsIt()
        {
            Host host = new Host();
            var a = host.Rect(10, 20, 30, 40);
            var b = host.Rect(300, 300, 10, 10);
            host.Select(a, b);
            Window(host, "RectangleCopy", form =>
            {
                Set(form, "Rows", 2);
                Set(form, "Columns", 3);
                Set(form, "GapX", 5);
                Set(form, "GapY", 10);
                Assert.Empty(Press(form, "Copy"));
            });
            var shapes = host.Slide.Shapes.Cast<PowerPoint.Shape>().ToList();
            // The 2 by 3 grid has six cells, one of which is a itself, so five shapes are added; b
            // takes no part.
            Assert.Equal(7, shapes.Count);
            // Columns step by width plus gap, 30 + 5 = 35, giving 10, 45 and 80; rows step by
            // height plus gap, 40 + 10 = 50, giving 20 and 70.
            Assert.Equal(new[] { 10f, 20f, 45f, 20f, 80f, 20f, 10f, 70f, 45f, 70f, 80f, 70f }, new[] { a }.Concat(shapes.Skip(2)).SelectMany(Place));
            // The selection becomes the whole grid, with a first.
            Assert.Equal(new[] { a }.Concat(shapes.Skip(2)).Select(s => s.Name), Names(host.Sel.ShapeRange));
        }

        [Fact]
        public void TextUniteJoinsTheTextsIntoTheFirstAndDeletesTheOthers()
        {
            Host host = new Host();
            var t1 = host.Text("甲");
            var r = host.Rect(0, 0, 10, 10);
            var t2 = host.Text("乙\r丁");
            var t3 = host.Text("丙");
            host.Select(t1, r, t2, t3);
            Window(host, "TextUnite", form =>
            {
                form.Controls.Find("Separator", true).Single().Text = "、";
                Assert.Empty(Press(form, "Unite"));
            });
            // The texts join in selection order with the separator between them, and the paragraph
            // break inside the second text is kept.
            Assert.Equal("甲、乙\r丁、丙", t1.TextFrame.TextRange.Text);
            // The rectangle is skipped, not deleted; only the text boxes after the first are
            // removed.
            Assert.Equal(new[] { t1, r }, host.Slide.Shapes.Cast<PowerPoint.Shape>());
        }

        [Fact]
        public void WindowsRefuseASelectionTheyCannotUseAndChangeNothing()
        {
            Host host = new Host();
            var a = host.Rect(100, 100, 50, 40);
            var t = host.Text("甲", 300, 300);
            host.Select(a);
            // A single shape is too few to align.
            Window(host, "EnhancedAlign", form => Assert.Equal(new[] { "请选中至少两个图形" }, Press(form, "AlignLeft")));
            host.Select(a, t);
            // One text box plus one rectangle counts as only one text box.
            Window(host, "TextUnite", form => Assert.Equal(new[] { "请选中至少两个文本框" }, Press(form, "Unite")));
            host.Sel.Unselect();
            // With nothing selected, each remaining window refuses with exactly one message of its
            // own.
            Window(host, "ClassicsAlign", form => Assert.Equal(new[] { "请选中图形" }, Press(form, "AlignLeft")));
            Window(host, "EnhancedRotation", form => Assert.Equal(new[] { "请选中一个组合或至少1个形状" }, Press(form, "Apply")));
            Window(host, "BatchDuplicate", form => Assert.Equal(new[] { "请选中要复制的形状" }, Press(form, "Copy")));
            Window(host, "RectangleCopy", form => Assert.Equal(new[] { "请选中要复制的形状" }, Press(form, "Copy")));
            // After all six refusals, the slide still holds the same two shapes with unchanged
            // place, rotation and text.
            Assert.Equal(new[] { a, t }, host.Slide.Shapes.Cast<PowerPoint.Shape>());
            Assert.Equal(new[] { 100f, 100f, 300f, 300f }, Place(a).Concat(Place(t)));
            Assert.Equal(new[] { 0f, 0f }, new[] { a.Rotation, t.Rotation });
            Assert.Equal("甲", t.TextFrame.TextRange.Text);
        }

        [Fact]
        public void EachWindowShowsAllItsControlsInsideItsClientArea()
        {
            Host host = new Host();
            foreach (string id in new[] { "EnhancedAlign", "ClassicsAlign", "EnhancedRotation", "BatchDuplicate", "RectangleCopy", "TextUnite" })
            {
                Window(host, id, form =>
                {
                    // The stack visits every control at any depth, depth first.
                    var inner = new Stack<Control>(form.Controls.Cast<Control>());
                    while (inner.Count > 0)
                    {
                        Control c = inner.Pop();
                        // Bounds are given in the parent's client coordinates.
                        Rectangle r = c.Bounds;
                        // Each pass checks the rectangle against one ancestor's client area and
                        // then shifts it by that ancestor's location into the next ancestor's
                        // coordinates; the form has no parent, so the climb ends there.
                        for (Control p = c.Parent; p != null; r.Offset(p.Location), p = p.Parent)
                        {
                            Assert.True(p.ClientRectangle.Contains(r), id + "." + c.Name + " " + r + " outside " + p.ClientRectangle);
                        }
                        foreach (Control child in c.Controls) inner.Push(child);
                    }
                });
            }
        }
    }
}
