/*
 * Drives the add-in's align, screen-size, rotation, duplicate, ring-copy and text split and unite
 * jobs through a Host. Each test builds shapes or slides, selects them, calls Click with a job
 * name, then checks positions, sizes, rotations, texts and the resulting selection. Click returns
 * the messages a job shows, so an empty result means the job ran without complaint. xUnit creates
 * a new class instance for each test, so every test gets a fresh Host and empty slide. Geometry is
 * compared through Near with a 0.001 tolerance, so expected values written to three decimals still
 * match.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace OneKeyTools_WPS.Tests
{
    /// <summary>
    /// The align, size, rotate, copy and text jobs of WpsPptAddin.2.cs, clicked on the stand-in
    /// host. Text metrics are the stand-in's: 10 per character, 20 per line, margins 7.2 + 7.2
    /// across and 3.6 + 3.6 down.
    /// </summary>
    public class AlignCopyTextTests
    {
        /// <summary>
        /// One Host per test instance; its Slide, Sel and App are what the jobs read and change.
        /// </summary>
        private readonly Host host = new Host();
        /// <summary>
        /// Shorthands for the tri-state flags, used for AddPicture's link and save arguments and
        /// for the WordWrap check.
        /// </summary>
        private static readonly PowerPoint.MsoTriState No = PowerPoint.MsoTriState.msoFalse, Yes = PowerPoint.MsoTriState.msoTrue;

        /// <summary>
        /// Checks the lengths first, so a wrong argument count fails rather than comparing only a
        /// prefix; then each pair must agree within 0.001.
        /// </summary>
        private static void Near(double[] expected, params double[] actual)
        {
            Assert.Equal(expected.Length, actual.Length);
            for (int i = 0; i < expected.Length; i++) { Assert.Equal(expected[i], actual[i], 0.001); }
        }

        /// <summary>
        /// Argument order is left, top, width, height, matching the expected array.
        /// </summary>
        private static void Box(PowerPoint.Shape s, double left, double top, double width, double height)
        {
            Near(new[] { left, top, width, height }, s.Left, s.Top, s.Width, s.Height);
        }

        private static void At(PowerPoint.Shape s, double left, double top) { Near(new[] { left, top }, s.Left, s.Top); }

        /// <summary>
        /// Texts come back in Shapes order, so copies added after their source appear after it in
        /// the array.
        /// </summary>
        private string[] Texts(PowerPoint.Slide slide)
        {
            return slide.Shapes.Cast<PowerPoint.Shape>().Select(s => s.TextFrame.TextRange.Text).ToArray();
        }

        /// <summary>
        /// Groups by shape names; the returned group is the shape to select, while the original
        /// references still reach the members.
        /// </summary>
        private PowerPoint.Shape Group(params PowerPoint.Shape[] shapes)
        {
            return host.Slide.Shapes.Range(shapes.Select(s => s.Name).ToArray()).Group();
        }

        [Fact]
        public void VerticalWeltAlignStacksEachShapeUnderThePreviousAtTheFirstShapesLeft()
        {
            // Selection order, not position, decides the stack: c sits above a on the slide yet
            // ends up last.
            var a = host.Rect(100, 50, 80, 30); var b = host.Rect(300, 200, 40, 60); var c = host.Rect(10, 10, 20, 20);
            host.Select(a, b, c);
            Assert.Empty(host.Click("VerticalWeltAlign"));
            Box(a, 100, 50, 80, 30);
            // b keeps its size and goes to left 100 and top 50 + 30 = 80; c then goes to top 80 +
            // 60 = 140.
            Box(b, 100, 80, 40, 60);
            Box(c, 100, 140, 20, 20);
        }

        [Fact]
        public void ScreenSizeCropsPicturesFromTheirFullSizeToTheSlideRatioAndStretchesAllToTheSlide()
        {
            // 960 x 540: ratio 16/9. A 1000 x 400 picture loses (1000 - 400 * 16/9) / 2 = 144.444
            // left and right; a 300 x 600 one loses (600 - 300 * 9/16) / 2 = 215.625 top and bottom.
            var wide = host.Slide.Shapes.AddPicture("wide.png", No, Yes, 10, 20, 1000, 400);
            // Width and CropTop are changed before the click, yet the expected crops come from the
            // 1000 x 400 full size with CropTop 0, so the job starts again from the uncropped
            // picture.
            wide.Width = 500;
            wide.PictureFormat.CropTop = 30;
            var tall = host.Slide.Shapes.AddPicture("tall.png", No, Yes, 0, 0, 300, 600);
            // The rectangle is not a picture and gets no crop, but it is still stretched to 960 x
            // 540.
            var rect = host.Rect(5, 5, 10, 10);
            host.Select(wide, tall, rect);
            Assert.Empty(host.Click("ScreenSize"));
            // Crops are listed as left, right, top, bottom, the order Near reads them in.
            var crops = new Dictionary<PowerPoint.Shape, double[]> { { wide, new[] { 144.444, 144.444, 0, 0 } }, { tall, new[] { 0, 0, 215.625, 215.625 } } };
            foreach (var p in crops)
            {
                var f = p.Key.PictureFormat;
                Near(p.Value, f.CropLeft, f.CropRight, f.CropTop, f.CropBottom);
            }
            foreach (var s in new[] { wide, tall, rect }) { Box(s, 0, 0, 960, 540); }
        }

        [Fact]
        public void LeftTopAlignLinesShapesUpOnTheirTopLeftAndPutsALoneShapeInTheSlideCorner()
        {
            var a = host.Rect(100, 50, 80, 30); var b = host.Rect(40, 200, 20, 20); var lone = host.Rect(70, 90, 10, 10);
            host.Select(a, b);
            Assert.Empty(host.Click("LeftTopAlign"));
            // The least left is b's 40 and the least top is a's 50, so both shapes move to (40,
            // 50).
            Box(a, 40, 50, 80, 30);
            Box(b, 40, 50, 20, 20);
            host.Select(lone);
            Assert.Empty(host.Click("LeftTopAlign"));
            Box(lone, 0, 0, 10, 10);
        }

        [Fact]
        public void MiddleAlignCentresShapesOnTheirBoundingBoxAndALoneShapeOnTheSlide()
        {
            // Box of a and b: 100..320 across, 50..240 down, centre (210, 145).
            var a = host.Rect(100, 50, 80, 30); var b = host.Rect(300, 200, 20, 40); var lone = host.Rect(0, 0, 100, 40);
            host.Select(a, b);
            Assert.Empty(host.Click("MiddleAlign"));
            // a is centred on (210, 145): left 210 - 80/2 = 170, top 145 - 30/2 = 130; b: 210 - 10
            // = 200, 145 - 20 = 125.
            Box(a, 170, 130, 80, 30);
            Box(b, 200, 125, 20, 40);
            host.Select(lone);
            Assert.Empty(host.Click("MiddleAlign"));
            // With one shape the slide is the box: (960 - 100) / 2 = 430 and (540 - 40) / 2 = 250.
            Box(lone, 430, 250, 100, 40);
        }

        [Fact]
        public void SameRotationGivesEveryShapeTheFirstShapesAngle()
        {
            var a = host.Rect(0, 0, 10, 10); var b = host.Rect(0, 0, 10, 10); var c = host.Rect(0, 0, 10, 10);
            // b keeps 0 and c has 200, so both must change to a's 30.
            a.Rotation = 30; c.Rotation = 200;
            host.Select(a, b, c);
            Assert.Empty(host.Click("SameRotation"));
            Assert.Equal(new float[] { 30, 30, 30 }, new[] { a.Rotation, b.Rotation, c.Rotation });
        }

        [Fact]
        public void RandomRotationWritesAWholeDegreeFrom0To359ToEverySelectedShape()
        {
            var shapes = Enumerable.Range(0, 4).Select(i => host.Rect(0, 0, 10, 10)).ToArray();
            // 0.5 is not a whole degree, so the Floor check proves each selected shape was
            // rewritten, and the fourth, unselected shape must keep 0.5.
            foreach (var s in shapes) { s.Rotation = 0.5f; }
            host.Select(shapes.Take(3).ToArray());
            Assert.Empty(host.Click("RandomRotation"));
            foreach (var s in shapes.Take(3)) { Assert.InRange(s.Rotation, 0, 359); Assert.Equal(System.Math.Floor(s.Rotation), s.Rotation); }
            Assert.Equal(0.5f, shapes[3].Rotation);
        }

        [Fact]
        public void WeltRotationSpreadsTheMiddleShapesEvenlyBetweenTheEndAngles()
        {
            // The code's example: 5 shapes from 0 to 80 step 80 / 4 = 20.
            var s = Enumerable.Range(0, 5).Select(i => host.Rect(0, 0, 10, 10)).ToArray();
            // The middle angles of 7 are overwritten; only the first and last angles decide the
            // spread.
            s[1].Rotation = s[2].Rotation = s[3].Rotation = 7; s[4].Rotation = 80;
            host.Select(s);
            Assert.Empty(host.Click("WeltRotation"));
            Assert.Equal(new float[] { 0, 20, 40, 60, 80 }, s.Select(x => x.Rotation));
        }

        [Fact]
        public void DuplicateOfShapesPastesEachOverItsSourceAndSelectsTheCopies()
        {
            var a = host.Rect(10, 20, 30, 40); var t = host.Text("x", 50, 60, 70, 80);
            host.Select(a, t);
            Assert.Empty(host.Click("Duplicate"));
            // The copies are appended after every existing shape, and their numbered names
            // continue from 3.
            Assert.Equal(new[] { "Rectangle 1", "TextBox 2", "Rectangle 3", "TextBox 4" }, host.Slide.Shapes.Cast<PowerPoint.Shape>().Select(s => s.Name));
            Box(host.Slide.Shapes[3], 10, 20, 30, 40);
            Box(host.Slide.Shapes[4], 50, 60, 70, 80);
            Assert.Equal("x", host.Slide.Shapes[4].TextFrame.TextRange.Text);
            // After the job the selection holds only the copies, in source order.
            Assert.Equal(new[] { "Rectangle 3", "TextBox 4" }, host.Sel.ShapeRange.Cast<PowerPoint.Shape>().Select(s => s.Name));
        }

        [Fact]
        public void DuplicateOfASlidePutsItsCopyRightAfterIt()
        {
            var slides = host.App.ActivePresentation.Slides;
            for (int i = 1; i <= 3; i++)
            {
                // Slide 1 already exists, so only slides 2 and 3 are added, each at its own index.
                if (i > 1) { slides.Add(i, PowerPoint.PpSlideLayout.ppLayoutBlank); }
                // Each box's left is its slide number, so the copy of slide 2 can be recognised by
                // left 2.
                slides[i].Shapes.AddTextbox(PowerPoint.MsoTextOrientation.msoTextOrientationHorizontal, i, 0, 50, 20).TextFrame.TextRange.Text = "s" + i;
            }
            var second = slides[2];
            second.Select();
            Assert.Empty(host.Click("Duplicate"));
            Assert.Equal(new[] { "s1", "s2", "s2", "s3" }, slides.Cast<PowerPoint.Slide>().Select(s => Texts(s).Single()));
            // The original keeps index 2 and the copy takes index 3.
            Assert.Equal(2, second.SlideIndex);
            Assert.Equal("TextBox 1", slides[3].Shapes[1].Name);
            Box(slides[3].Shapes[1], 2, 0, 50, 20);
        }

        [Fact]
        public void RingCopyPlacesTheSmallCircleAroundTheLargeOneAndSelectsTheLargeOne()
        {
            // R = 100, r = 20: each copy takes 2 asin(0.2) = 23.07 degrees, so 15 copies 24 degrees
            // apart, centres at (200 + 100 sin a, 200 - 100 cos a).
            var big = host.Rect(100, 100, 200, 200); var small = host.Rect(0, 0, 40, 40);
            host.Select(big, small);
            Assert.Empty(host.Click("RingCopy"));
            // 2 originals plus 15 copies.
            Assert.Equal(17, host.Slide.Shapes.Count);
            // The centre is (200, 100) at 0 degrees; minus half the 40 x 40 size gives (180, 80).
            At(host.Slide.Shapes[3], 180, 80);                  // 0 degrees
            // At 120 degrees: 200 + 86.603 - 20 = 266.603 across, 200 + 50 - 20 = 230 down.
            At(host.Slide.Shapes[3 + 5], 266.603, 230);         // 120 degrees
            At(host.Slide.Shapes[3 + 10], 93.397, 230);         // 240 degrees
            // At 336 degrees: sin -0.4067 and cos 0.9135 give 159.326 - 20 and 108.645 - 20.
            At(host.Slide.Shapes[3 + 14], 139.326, 88.645);     // 336 degrees
            Assert.Equal(new[] { big.Name }, host.Sel.ShapeRange.Cast<PowerPoint.Shape>().Select(s => s.Name));
            // The small circle itself stays where it was.
            Box(small, 0, 0, 40, 40);
        }

        [Fact]
        public void ParagraphSplitStacksOneFittedCopyPerParagraphRightOfTheBoxAndDropsEmptyOnes()
        {
            // The third paragraph is empty and must get no copy.
            var t = host.Text("aa\rbbb\r\rc", 100, 50, 200, 50);
            host.Select(t);
            Assert.Empty(host.Click("ParagraphSplit"));
            Assert.Equal(new[] { "aa\rbbb\r\rc", "aa", "bbb", "c" }, Texts(host.Slide));
            // Fitted without wrap: one line (27.2 high), 10 per character + 14.4 wide.
            Box(host.Slide.Shapes[2], 300, 50, 34.4, 27.2);
            // Each copy starts where the previous one ends: 50 + 27.2 = 77.2; three characters
            // make 30 + 14.4 = 44.4 wide.
            Box(host.Slide.Shapes[3], 300, 77.2, 44.4, 27.2);
            Box(host.Slide.Shapes[4], 300, 104.4, 24.4, 27.2);
            foreach (var s in host.Slide.Shapes.Cast<PowerPoint.Shape>().Skip(1))
            {
                // Wrap stays on and shape-to-fit stays set on each copy after fitting.
                Assert.Equal(Yes, s.TextFrame.WordWrap);
                Assert.Equal(PowerPoint.PpAutoSize.ppAutoSizeShapeToFitText, s.TextFrame.AutoSize);
            }
            Box(t, 100, 50, 200, 50);
        }

        [Fact]
        public void ParagraphUniteOfSlidesGathersTheirTextsIntoANewSelectedBoxOffTheSlide()
        {
            host.Text("A");
            // The footer's "F" is missing from the expected text, so a footer placeholder is not
            // gathered, while both members of the group are.
            host.Slide.Shapes.AddPlaceholder(PowerPoint.PpPlaceholderType.ppPlaceholderFooter, 0, 500, 100, 20).TextFrame.TextRange.Text = "F";
            Group(host.Text("B"), host.Text("C"));
            host.Slide.Select();
            Assert.Empty(host.Click("ParagraphUnite"));
            // The gathered box is added as the last shape.
            var box = host.Slide.Shapes[host.Slide.Shapes.Count];
            Assert.Equal("textcount", box.Name);
            // Each text is put after a "\r", so the box opens with an empty paragraph.
            Assert.Equal("\rA\rB\rC", box.TextFrame.TextRange.Text);
            // Fitted with wrap at width 200: 4 lines.
            Box(box, -200, 0, 200, 87.2);
            Assert.Equal(new[] { "textcount" }, host.Sel.ShapeRange.Cast<PowerPoint.Shape>().Select(s => s.Name));
        }

        [Fact]
        public void WordsSplitLaysOneFittedCopyPerCharacterInRowsRightOfTheBox()
        {
            var t = host.Text("ab\rc", 100, 50, 200, 50);
            host.Select(t);
            Assert.Empty(host.Click("WordsSplit"));
            Assert.Equal(new[] { "ab\rc", "a", "b", "c" }, Texts(host.Slide));
            Box(host.Slide.Shapes[2], 300, 50, 24.4, 27.2);
            // Copies in a row sit side by side: 300 + 24.4 = 324.4.
            Box(host.Slide.Shapes[3], 324.4, 50, 24.4, 27.2);
            // The "\r" copy is two empty lines high (47.2): the next row starts that far down.
            Box(host.Slide.Shapes[4], 300, 97.2, 24.4, 27.2);
        }

        [Fact]
        public void ASingleSelectedGroupIsWorkedOnThroughItsMembers()
        {
            // Only a and c have set angles; b at 0 is the middle member.
            var a = host.Rect(0, 0, 10, 10); var b = host.Rect(50, 50, 20, 30); var c = host.Rect(100, 0, 10, 10);
            a.Rotation = 10.5f; c.Rotation = 50.5f;
            host.Select(Group(a, b, c));
            Assert.Empty(host.Click("WeltRotation"));
            // The members are used in their group order: 10.5 to 50.5 in steps of 20.
            Assert.Equal(new[] { 10.5f, 30.5f, 50.5f }, new[] { a.Rotation, b.Rotation, c.Rotation });
            Assert.Empty(host.Click("VerticalWeltAlign"));
            // Members stack from a's top-left: b goes under a at 10, and c under b at 10 + 30 =
            // 40.
            Box(a, 0, 0, 10, 10); Box(b, 0, 10, 20, 30); Box(c, 0, 40, 10, 10);
            Assert.Empty(host.Click("SameRotation"));
            Assert.Equal(new[] { 10.5f, 10.5f, 10.5f }, new[] { a.Rotation, b.Rotation, c.Rotation });
            Assert.Empty(host.Click("RandomRotation"));
            foreach (var s in new[] { a, b, c }) { Assert.InRange(s.Rotation, 0, 359); Assert.Equal(System.Math.Floor(s.Rotation), s.Rotation); }
        }

        [Fact]
        public void ASelectedGroupMemberIsWorkedOnAloneWithoutTheRestOfItsGroup()
        {
            var b = host.Text("B", 100, 100, 50, 30); var c = host.Text("C", 300, 200, 40, 20);
            Group(b, c);
            // Selects the member inside the group, not the group itself.
            c.Select();
            Assert.Empty(host.Click("LeftTopAlign"));
            // A lone selection goes to the slide corner; b in the same group stays put.
            Box(c, 0, 0, 40, 20);
            Box(b, 100, 100, 50, 30);
            Assert.Empty(host.Click("ParagraphUnite"));
            // Only the selected member's text is gathered.
            Assert.Equal("\rC", host.Slide.Shapes[host.Slide.Shapes.Count].TextFrame.TextRange.Text);
        }

        [Fact]
        public void WithNothingSelectedEachJobOnlyAsksForASelection()
        {
            var a = host.Rect(10, 20, 30, 40);
            var asks = new Dictionary<string, string>
            {
                { "ScreenSize", "请选中图形" }, { "LeftTopAlign", "请选中至少两个图形" }, { "MiddleAlign", "请选中至少两个图形" },
                { "RandomRotation", "请选择至少1个形状" }, { "Duplicate", "请先选中对象" }, { "ParagraphUnite", "请选中要合并的文本框，或者幻灯片" },
            };
            // With nothing selected each job returns exactly one message.
            foreach (var job in asks) { Assert.Equal(new[] { job.Value }, host.Click(job.Key)); }
            // No slide or shape was added, and a kept its box and rotation.
            Assert.Equal(1, host.App.ActivePresentation.Slides.Count);
            Assert.Equal(1, host.Slide.Shapes.Count);
            Box(a, 10, 20, 30, 40);
            Assert.Equal(0, a.Rotation);
        }

        [Fact]
        public void TooFewOrUnsuitableShapesOnlyShowTheJobsMessage()
        {
            var a = host.Rect(10, 20, 30, 40); var b = host.Rect(50, 60, 70, 80); var t = host.Text("xy", 0, 100, 200, 50); var one = host.Text("x", 0, 200, 200, 50);
            a.Rotation = 5; b.Rotation = 15;
            // Each row holds a job, the selection to try it on and the message it must return.
            var tries = new[]
            {
                new object[] { "VerticalWeltAlign", new[] { a }, "请至少选择两个形状" },
                new object[] { "SameRotation", new[] { a }, "请选中一个组合或两个以上形状" },
                new object[] { "WeltRotation", new[] { a, b }, "请至少选中三个角度不同的形状" },
                new object[] { "RingCopy", new[] { a, b }, "有 1 个圆的尺寸有误。请先选中大圆，同时选中要复制的小圆" },
                new object[] { "ParagraphSplit", new[] { t }, "所选文本只有一个段落，不能拆分" },
                new object[] { "WordsSplit", new[] { one }, "所选文本只有一个，不能拆分" },
            };
            foreach (var x in tries)
            {
                host.Select((PowerPoint.Shape[])x[1]);
                Assert.Equal(new[] { (string)x[2] }, host.Click((string)x[0]));
                // A refused job leaves the selection as it was.
                Assert.Equal(((PowerPoint.Shape[])x[1]).Select(s => s.Name), host.Sel.ShapeRange.Cast<PowerPoint.Shape>().Select(s => s.Name));
            }
            // Still the four shapes made above: no job copied or split anything.
            Assert.Equal(4, host.Slide.Shapes.Count);
            Box(a, 10, 20, 30, 40); Box(b, 50, 60, 70, 80); Box(t, 0, 100, 200, 50); Box(one, 0, 200, 200, 50);
            Assert.Equal(new float[] { 5, 15 }, new[] { a.Rotation, b.Rotation });
            Assert.Equal(new[] { "xy", "x" }, new[] { t.TextFrame.TextRange.Text, one.TextFrame.TextRange.Text });
        }
    }
}
