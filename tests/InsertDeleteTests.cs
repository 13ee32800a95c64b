/*
 * Checks the insert, delete, lock and link commands against three kinds of selection: shapes on
 * one slide, a range of slides, and nothing selected while a slide is shown. Each test builds
 * slides through the helpers, clicks a command and compares the names left in each Shapes
 * collection, counts, property values and the returned message texts. Deletion messages carry the
 * count. Shape names number shapes in the order they were added to their slide, so a surviving
 * name tells which shape is left.
 */
using System.Collections;
using System.Linq;
using Xunit;
using PowerPoint;

namespace OneKeyTools_WPS.Tests
{
    public class InsertDeleteTests
    {
        /// <summary>
        /// Short aliases that keep the tri-state and mouse-trigger arrays in assertions readable.
        /// </summary>
        private const MsoTriState T = MsoTriState.msoTrue, F = MsoTriState.msoFalse;
        private const PpMouseActivation Click = PpMouseActivation.ppMouseClick, Over = PpMouseActivation.ppMouseOver;

        /// <summary>
        /// Names come in collection order, so the comparisons also check order.
        /// </summary>
        private static string[] Names(IEnumerable shapes) { return shapes.Cast<Shape>().Select(s => s.Name).ToArray(); }

        /// <summary>
        /// Appends a blank slide after the last one.
        /// </summary>
        private static Slide AddSlide(Host host) { return host.App.ActivePresentation.Slides.Add(host.App.ActivePresentation.Slides.Count + 1, PpSlideLayout.ppLayoutBlank); }

        private static Shape Picture(Slide slide) { return slide.Shapes.AddPicture("p.png", F, T, 0, 0, 50, 50); }

        private static Shape Media(Slide slide) { return slide.Shapes.AddMediaObject2("m.mp3", F, T, 0, 0, 50, 50); }

        private static void SelectSlides(Host host, params Slide[] slides)
        {
            // Selects the slides by their current SlideIndex.
            host.App.ActivePresentation.Slides.Range(slides.Select(s => s.SlideIndex).ToArray()).Select();
        }

        private static void Link(Shape shape, PpMouseActivation when)
        {
            // Gives the shape a hyperlink action for the given trigger.
            shape.ActionSettings[when].Action = PpActionType.ppActionHyperlink;
            shape.ActionSettings[when].Hyperlink.Address = "http://link.example";
        }

        [Fact]
        public void InsertShapesCoversEachSelectedShapeWithALinelessRectangleAndSelectsThem()
        {
            Host host = new Host();
            Shape a = host.Rect(10, 20, 30, 40);
            a.Rotation = 45;
            host.Select(a, host.Text("x", 100, 50, 200, 60));
            Assert.Empty(host.Click("InsertShapes"));
            Assert.Equal(new[] { "Rectangle 1", "TextBox 2", "Rectangle 3", "Rectangle 4" }, Names(host.Slide.Shapes));
            Shape r3 = host.Slide.Shapes[3], r4 = host.Slide.Shapes[4];
            // The rectangle over a copies its box and its 45 degree rotation; the one over the
            // text box copies its box at rotation 0.
            Assert.Equal(new[] { 10f, 20, 30, 40, 45 }, new[] { r3.Left, r3.Top, r3.Width, r3.Height, r3.Rotation });
            Assert.Equal(new[] { 100f, 50, 200, 60, 0 }, new[] { r4.Left, r4.Top, r4.Width, r4.Height, r4.Rotation });
            // Both covers are drawn without an outline: Visible is off and Weight is 0.
            Assert.Equal(new[] { F, F }, new[] { r3.Line.Visible, r4.Line.Visible });
            Assert.Equal(new[] { 0f, 0 }, new[] { r3.Line.Weight, r4.Line.Weight });
            // The selection moves from the originals to the new covers.
            Assert.Equal(new[] { "Rectangle 3", "Rectangle 4" }, Names(host.Sel.ShapeRange));
        }

        [Fact]
        public void InsertScreenShapesAddsASlideSizedLinelessRectangleAndSelectsIt()
        {
            Host host = new Host();
            host.Select(host.Rect(10, 20, 30, 40));
            Assert.Empty(host.Click("InsertScreenShapes"));
            Shape r = host.Slide.Shapes[2];
            // The cover takes the slide's full 960 x 540 from the top-left corner, whatever shape
            // was selected.
            Assert.Equal(new[] { 0f, 0, 960, 540 }, new[] { r.Left, r.Top, r.Width, r.Height });
            Assert.Equal(F, r.Line.Visible);
            Assert.Equal(0f, r.Line.Weight);
            Assert.Equal(new[] { r.Name }, Names(host.Sel.ShapeRange));
        }

        [Fact]
        public void DeleteShapesDeletesTheSelectedAutoshapesAndLines()
        {
            Host host = new Host();
            Shape a = host.Rect(0, 0, 10, 10), l = host.Slide.Shapes.AddLine(0, 0, 50, 50), t = host.Text("x"), p = Picture(host.Slide);
            host.Rect(20, 20, 10, 10);
            host.Select(a, l, t, p);
            // Of the four selected shapes only the rectangle and the line are deleted, count 2;
            // the text box and the picture stay, as does the unselected Rectangle 5.
            Assert.Equal(new[] { "已删除2个矢量形状或线条" }, host.Click("DeleteShapes"));
            Assert.Equal(new[] { "TextBox 3", "Picture 4", "Rectangle 5" }, Names(host.Slide.Shapes));
        }

        [Fact]
        public void DeletePicturesDeletesThePicturesOfTheSelectedSlides()
        {
            Host host = new Host();
            Slide s2 = AddSlide(host), s3 = AddSlide(host);
            Picture(host.Slide);
            host.Rect(0, 0, 10, 10);
            Picture(s2); Picture(s2); Picture(s3);
            SelectSlides(host, host.Slide, s2);
            // Slides 1 and 2 hold 1 + 2 = 3 pictures; the rectangle on slide 1 and the picture on
            // the unselected slide 3 stay.
            Assert.Equal(new[] { "已删除3张图片" }, host.Click("DeletePictures"));
            Assert.Equal(new[] { "Rectangle 2" }, Names(host.Slide.Shapes));
            Assert.Equal(0, s2.Shapes.Count);
            Assert.Equal(1, s3.Shapes.Count);
        }

        [Fact]
        public void DeletePlaceholderDeletesEveryPlaceholderOfTheSlideHoldingTheSelection()
        {
            Host host = new Host();
            Slide s2 = AddSlide(host);
            host.Slide.Shapes.AddPlaceholder(PpPlaceholderType.ppPlaceholderTitle, 0, 0, 900, 80);
            Shape r = host.Rect(0, 100, 10, 10);
            host.Slide.Shapes.AddPlaceholder(PpPlaceholderType.ppPlaceholderBody, 0, 200, 900, 300);
            s2.Shapes.AddPlaceholder(PpPlaceholderType.ppPlaceholderTitle, 0, 0, 900, 80);
            host.Select(r);
            // Selecting any shape picks its slide: both placeholders of slide 1 go with no
            // message, and slide 2's title placeholder stays.
            Assert.Empty(host.Click("DeletePlaceholder"));
            Assert.Equal(new[] { "Rectangle 2" }, Names(host.Slide.Shapes));
            Assert.Equal(1, s2.Shapes.Count);
        }

        [Fact]
        public void DeleteSameXYDeletesTheSelectedShapeAndShapesOnOtherSlidesCentredWithin10Points()
        {
            Host host = new Host();
            Slide s2 = AddSlide(host), s3 = AddSlide(host);
            Shape a = host.Rect(100, 50, 50, 60);   // centre (125, 80)
            host.Rect(100, 50, 50, 60);             // same slide: stays
            host.Rect(110, 65, 30, 30, s2);         // centre (125, 80)
            host.Rect(125, 80, 20, 20, s2);         // centre (135, 90): just within
            host.Rect(126, 80, 20, 20, s2);         // centre (136, 90): outside
            host.Rect(105, 60, 20, 20, s3);         // centre (115, 70): just within
            host.Select(a);
            // The centre of a is (125, 80). The s2 centres (125, 80) and (135, 90) and the s3
            // centre (115, 70) are within 10 on each axis and go, while (136, 90) is 11 off in x
            // and stays. (135, 90) lies 14.1 away in a straight line yet is deleted, so the check
            // is per axis. The twin on slide 1 stays, a itself is deleted, and the count 3 covers
            // only the other slides.
            Assert.Equal(new[] { "已删除 3个与所选图形相同位置的图形" }, host.Click("DeleteSameXY"));
            Assert.Equal(new[] { "Rectangle 2" }, Names(host.Slide.Shapes));
            Assert.Equal(new[] { "Rectangle 3" }, Names(s2.Shapes));
            Assert.Equal(0, s3.Shapes.Count);
        }

        [Fact]
        public void DeleteLayoutsDeletesTheLayoutsNoSlideUses()
        {
            Host host = new Host();
            CustomLayouts layouts = host.App.ActivePresentation.SlideMaster.CustomLayouts;
            for (int i = 1; i <= 4; i++) { layouts.Add(i); }
            host.Slide.CustomLayout = layouts[2];
            CustomLayout used = layouts[2];
            // The slide uses only the second of the four layouts, so 3 go, and the one kept is
            // that same object, now first.
            Assert.Equal(new[] { "已删除 3张未使用版式" }, host.Click("DeleteLayouts"));
            Assert.Equal(1, layouts.Count);
            Assert.Same(used, layouts[1]);
        }

        [Fact]
        public void DeleteTextClearsTheSelectedShapesAndTheMembersOfSelectedGroups()
        {
            Host host = new Host();
            Shape t1 = host.Text("abc"), l = host.Slide.Shapes.AddLine(0, 0, 50, 50), t2 = host.Text("de"), t3 = host.Text("fg"), t4 = host.Text("keep");
            Shape g = host.Slide.Shapes.Range(new[] { t2.Name, t3.Name }).Group();
            host.Select(t1, l, g);
            Assert.Empty(host.Click("DeleteText"));
            // The line has no text and causes no error. The grouped t2 and t3 are cleared through
            // their group, and the unselected t4 keeps its text.
            Assert.Equal(new[] { "", "", "", "keep" }, new[] { t1, t2, t3, t4 }.Select(s => s.TextFrame.TextRange.Text));
        }

        [Fact]
        public void DeleteTextMarginZeroesTheMarginsOfTheSelectedShapes()
        {
            Host host = new Host();
            Shape t = host.Text("a"), r = host.Rect(0, 0, 50, 50), other = host.Text("b"), picture = Picture(host.Slide);
            host.Select(t, r, picture);
            Assert.Empty(host.Click("DeleteTextMargin"));
            // A picture has no text frame: nothing is written to it.
            Assert.Equal(7.2f, picture.TextFrame.MarginLeft);
            // The selected rectangle's text frame is zeroed like the text box's.
            foreach (Shape s in new[] { t, r })
            {
                Assert.Equal(new[] { 0f, 0, 0, 0 }, new[] { s.TextFrame.MarginLeft, s.TextFrame.MarginRight, s.TextFrame.MarginTop, s.TextFrame.MarginBottom });
            }
            // Untouched text frames keep the default margins of 7.2 left and right and 3.6 top and
            // bottom, in points.
            Assert.Equal(new[] { 7.2f, 7.2f, 3.6f, 3.6f }, new[] { other.TextFrame.MarginLeft, other.TextFrame.MarginRight, other.TextFrame.MarginTop, other.TextFrame.MarginBottom });
        }

        [Fact]
        public void DeleteAnimationsDeletesTheMainSequenceOfTheSelectedSlides()
        {
            Host host = new Host();
            Slide s2 = AddSlide(host), s3 = AddSlide(host);
            Shape a = host.Rect(0, 0, 10, 10), b = host.Rect(0, 0, 10, 10, s2), c = host.Rect(0, 0, 10, 10, s3);
            host.Slide.TimeLine.MainSequence.AddEffect(a, MsoAnimEffect.msoAnimEffectAppear);
            // Two effects on the same shape count separately.
            host.Slide.TimeLine.MainSequence.AddEffect(a, MsoAnimEffect.msoAnimEffectAppear);
            s2.TimeLine.MainSequence.AddEffect(b, MsoAnimEffect.msoAnimEffectAppear);
            s3.TimeLine.MainSequence.AddEffect(c, MsoAnimEffect.msoAnimEffectAppear);
            SelectSlides(host, host.Slide, s2);
            // Slides 1 and 2 have 2 + 1 = 3 effects in their main sequences; slide 3's one effect
            // stays.
            Assert.Equal(new[] { "已删除3个动画" }, host.Click("DeleteAnimations"));
            Assert.Equal(new[] { 0, 0, 1 }, new[] { host.Slide, s2, s3 }.Select(s => s.TimeLine.MainSequence.Count));
        }

        [Fact]
        public void DeleteMediaDeletesTheMediaOfTheSelectedSlides()
        {
            Host host = new Host();
            Slide s2 = AddSlide(host), s3 = AddSlide(host);
            Media(host.Slide); Picture(host.Slide); Media(s2); Media(s3);
            SelectSlides(host, host.Slide, s2);
            // One media object on slide 1 and one on slide 2 make 2; the picture and slide 3's
            // media stay.
            Assert.Equal(new[] { "已删除2个媒体文件" }, host.Click("DeleteMedia"));
            Assert.Equal(new[] { "Picture 2" }, Names(host.Slide.Shapes));
            Assert.Equal(new[] { 0, 1 }, new[] { s2.Shapes.Count, s3.Shapes.Count });
        }

        [Fact]
        public void LockAspectRatioLocksTheSelectedShapes()
        {
            Host host = new Host();
            Shape a = host.Rect(0, 0, 10, 10), b = host.Text("b"), c = host.Rect(0, 0, 10, 10);
            host.Select(a, b);
            Assert.Empty(host.Click("LockAspectRatio"));
            // Only the two selected shapes are locked; c keeps a rectangle's default of unlocked.
            Assert.Equal(new[] { T, T, F }, new[] { a.LockAspectRatio, b.LockAspectRatio, c.LockAspectRatio });
        }

        [Fact]
        public void UnLockAspectRatioUnlocksTheSelectedShapes()
        {
            Host host = new Host();
            Shape a = Picture(host.Slide), b = Media(host.Slide), c = Picture(host.Slide);
            host.Select(a, b);
            Assert.Empty(host.Click("UnLockAspectRatio"));
            // Pictures and media start locked, so c, which is not selected, stays locked.
            Assert.Equal(new[] { F, F, T }, new[] { a.LockAspectRatio, b.LockAspectRatio, c.LockAspectRatio });
        }

        [Fact]
        public void DeleteLinkRemovesTheClickMouseOverAndTextLinksOfTheSelectedShapes()
        {
            Host host = new Host();
            Shape a = host.Rect(0, 0, 10, 10), b = host.Rect(0, 0, 10, 10), t = host.Text("link"), kept = host.Rect(0, 0, 10, 10);
            Link(a, Click); Link(b, Over); Link(kept, Click);
            t.TextFrame.TextRange.ActionSettings[Click].Action = PpActionType.ppActionHyperlink;
            t.TextFrame.TextRange.ActionSettings[Over].Action = PpActionType.ppActionHyperlink;
            host.Select(a, b, t);
            Assert.Empty(host.Click("DeleteLink"));
            // Each selected link goes, whichever trigger it used, and the text range's click and
            // mouse-over links go with them; only kept's link remains among the slide's
            // Hyperlinks.
            Assert.Equal(PpActionType.ppActionNone, a.ActionSettings[Click].Action);
            Assert.Equal(PpActionType.ppActionNone, b.ActionSettings[Over].Action);
            Assert.Equal(PpActionType.ppActionNone, t.TextFrame.TextRange.ActionSettings[Click].Action);
            Assert.Equal(PpActionType.ppActionHyperlink, kept.ActionSettings[Click].Action);
            Assert.Equal(1, host.Slide.Hyperlinks.Count);
        }

        [Fact]
        public void DeleteCommentsDeletesTheCommentsOfTheSelectedSlides()
        {
            Host host = new Host();
            Slide s2 = AddSlide(host), s3 = AddSlide(host);
            host.Slide.Comments.Add(0, 0, "A", "A", "one");
            host.Slide.Comments.Add(0, 0, "A", "A", "two");
            s2.Comments.Add(0, 0, "A", "A", "three");
            s3.Comments.Add(0, 0, "A", "A", "four");
            SelectSlides(host, host.Slide, s2);
            Assert.Empty(host.Click("DeleteComments"));
            // Slide 1's two comments and slide 2's one go; slide 3 keeps its single comment.
            Assert.Equal(new[] { 0, 0, 1 }, new[] { host.Slide, s2, s3 }.Select(s => s.Comments.Count));
        }

        [Fact]
        public void InsertOnSelectedSlidesAddsOneRectangleToEachSelectingItOnlyForOneSlide()
        {
            Host host = new Host();
            Slide s2 = AddSlide(host);
            host.Slide.Select();
            Assert.Empty(host.Click("InsertShapes"));
            Shape r = host.Slide.Shapes[1];
            // With one slide selected, the rectangle is placed at (-100, 0), 100 square and off
            // the left edge of the slide, and is selected.
            Assert.Equal(new[] { -100f, 0, 100, 100 }, new[] { r.Left, r.Top, r.Width, r.Height });
            Assert.Equal(F, r.Line.Visible);
            Assert.Equal(0f, r.Line.Weight);
            Assert.Equal(new[] { r.Name }, Names(host.Sel.ShapeRange));
            host.Slide.Select();
            Assert.Empty(host.Click("InsertScreenShapes"));
            r = host.Slide.Shapes[2];
            Assert.Equal(new[] { 0f, 0, 960, 540 }, new[] { r.Left, r.Top, r.Width, r.Height });
            Assert.Equal(F, r.Line.Visible);
            Assert.Equal(0f, r.Line.Weight);
            Assert.Equal(new[] { r.Name }, Names(host.Sel.ShapeRange));

            // With two slides selected, each slide gets one rectangle of each kind and the
            // selection stays on the slides.
            SelectSlides(host, host.Slide, s2);
            Assert.Empty(host.Click("InsertShapes"));
            Assert.Empty(host.Click("InsertScreenShapes"));
            foreach (Slide s in new[] { host.Slide, s2 })
            {
                // The last two shapes on each slide are the two just added, in order.
                Shape[] added = s.Shapes.Cast<Shape>().Skip(s.Shapes.Count - 2).ToArray();
                Assert.Equal(new[] { -100f, 0, 100, 100, 0, 0, 960, 540 }, added.SelectMany(x => new[] { x.Left, x.Top, x.Width, x.Height }));
                Assert.Equal(new[] { F, F }, added.Select(x => x.Line.Visible).ToArray());
                Assert.Equal(new[] { 0f, 0 }, added.Select(x => x.Line.Weight));
            }
            Assert.Equal(PpSelectionType.ppSelectionSlides, host.Sel.Type);
        }

        [Fact]
        public void SlideSelectionOrNoSelectionDeletesVectorShapesAndAnimationsOfThoseSlides()
        {
            Host host = new Host();
            Slide s2 = AddSlide(host), s3 = AddSlide(host);
            foreach (Slide s in new[] { host.Slide, s2, s3 })
            {
                host.Rect(0, 0, 10, 10, s);
                s.Shapes.AddLine(0, 0, 10, 10);
                Picture(s);
                s.Shapes.Range(new[] { host.Rect(0, 0, 10, 10, s).Name, host.Rect(20, 0, 10, 10, s).Name }).Group();
                // Shapes[3] is the picture, so the animation is on the picture; the grouped
                // Rectangles 4 and 5 become Group 6.
                s.TimeLine.MainSequence.AddEffect(s.Shapes[3], MsoAnimEffect.msoAnimEffectAppear);
            }
            SelectSlides(host, s2, s3);
            // Slides 2 and 3 each lose one rectangle and one line, 4 in all; the picture and the
            // group of rectangles stay.
            Assert.Equal(new[] { "已删除4个矢量形状或线条" }, host.Click("DeleteShapes"));
            Assert.Equal(new[] { "Picture 3", "Group 6" }, Names(s2.Shapes));
            Assert.Equal(new[] { "Picture 3", "Group 6" }, Names(s3.Shapes));

            host.Slide.Shapes[1].Select();
            // Nothing is selected afterwards, but slide 1 is still the shown slide, and the next
            // commands act on it.
            host.Sel.Unselect();   // the window still shows slide 1
            Assert.Equal(new[] { "已删除2个矢量形状或线条" }, host.Click("DeleteShapes"));
            Assert.Equal(new[] { "Picture 3", "Group 6" }, Names(host.Slide.Shapes));
            // Slide 1's one effect goes; its animated picture was kept by DeleteShapes, and slides
            // 2 and 3 keep their effects.
            Assert.Equal(new[] { "已删除1个动画" }, host.Click("DeleteAnimations"));
            Assert.Equal(new[] { 0, 1, 1 }, new[] { host.Slide, s2, s3 }.Select(s => s.TimeLine.MainSequence.Count));
        }

        [Fact]
        public void SlideSelectionClearsPlaceholdersTextMarginsAspectLocksAndLinksOfThoseSlides()
        {
            Host host = new Host();
            Slide s2 = AddSlide(host), s3 = AddSlide(host);
            foreach (Slide s in new[] { host.Slide, s2, s3 })
            {
                s.Shapes.AddPlaceholder(PpPlaceholderType.ppPlaceholderTitle, 0, 0, 900, 80);
                Shape t = s.Shapes.AddTextbox(MsoTextOrientation.msoTextOrientationHorizontal, 0, 100, 200, 50);
                t.TextFrame.TextRange.Text = "link";
                t.TextFrame.TextRange.ActionSettings[Click].Action = PpActionType.ppActionHyperlink;
                Link(t, Over);
                Shape a = s.Shapes.AddTextbox(MsoTextOrientation.msoTextOrientationHorizontal, 0, 200, 200, 50);
                a.TextFrame.TextRange.Text = "in group";
                // Each slide now holds Placeholder 1, TextBox 2 with a text link and a mouse-over
                // shape link, and Group 5 made of TextBox 3 and Rectangle 4.
                s.Shapes.Range(new[] { a.Name, host.Rect(0, 300, 10, 10, s).Name }).Group();
            }
            SelectSlides(host, host.Slide, s2);
            Assert.Empty(host.Click("DeletePlaceholder"));
            Assert.Empty(host.Click("DeleteLink"));
            Assert.Empty(host.Click("DeleteText"));
            Assert.Empty(host.Click("DeleteTextMargin"));
            Assert.Empty(host.Click("LockAspectRatio"));
            // On each selected slide the placeholder is gone and text is cleared, inside the group
            // too. TextBox 2's margins are zeroed while the group's own margin stays at 7.2. Both
            // top-level shapes are locked and no hyperlinks remain.
            foreach (Slide s in new[] { host.Slide, s2 })
            {
                Assert.Equal(new[] { "TextBox 2", "Group 5" }, Names(s.Shapes));
                Assert.Equal(new[] { "", "" }, new[] { s.Shapes[1].TextFrame.TextRange.Text, s.Shapes[2].GroupItems[1].TextFrame.TextRange.Text });
                Assert.Equal(new[] { 0f, 0, 0, 0 }, new[] { s.Shapes[1].TextFrame.MarginLeft, s.Shapes[1].TextFrame.MarginRight, s.Shapes[1].TextFrame.MarginTop, s.Shapes[1].TextFrame.MarginBottom });
                Assert.Equal(7.2f, s.Shapes[2].TextFrame.MarginLeft);
                Assert.Equal(new[] { T, T }, new[] { s.Shapes[1].LockAspectRatio, s.Shapes[2].LockAspectRatio });
                Assert.Equal(0, s.Hyperlinks.Count);
            }
            // The slide selection is still in place, so the unlock reaches s2's shapes as well.
            Assert.Empty(host.Click("UnLockAspectRatio"));
            Assert.Equal(new[] { F, F }, new[] { s2.Shapes[1].LockAspectRatio, s2.Shapes[2].LockAspectRatio });
            // Slide 3, which is not selected, keeps all its shapes, texts, margins, lock state and
            // both links.
            Assert.Equal(new[] { "Placeholder 1", "TextBox 2", "Group 5" }, Names(s3.Shapes));
            Assert.Equal(new[] { "link", "in group" }, new[] { s3.Shapes[2].TextFrame.TextRange.Text, s3.Shapes[3].GroupItems[1].TextFrame.TextRange.Text });
            Assert.Equal(7.2f, s3.Shapes[2].TextFrame.MarginLeft);
            Assert.Equal(F, s3.Shapes[2].LockAspectRatio);
            Assert.Equal(2, s3.Hyperlinks.Count);
        }

        [Fact]
        public void ShapeSelectionDeletesOnlyTheSelectedPicturesAndMedia()
        {
            Host host = new Host();
            Shape p = Picture(host.Slide), m = Media(host.Slide), r = host.Rect(0, 0, 10, 10);
            Picture(host.Slide); Media(host.Slide);
            host.Select(p, r);
            // From a picture and a rectangle only the picture is deleted, count 1; media is
            // handled the same way, and the unselected picture and media stay.
            Assert.Equal(new[] { "已删除1张图片" }, host.Click("DeletePictures"));
            host.Select(m, r);
            Assert.Equal(new[] { "已删除1个媒体文件" }, host.Click("DeleteMedia"));
            Assert.Equal(new[] { "Rectangle 3", "Picture 4", "Media 5" }, Names(host.Slide.Shapes));
        }

        [Fact]
        public void SelectedGroupMemberIsWorkedOnAloneNotItsGroup()
        {
            Host host = new Host();
            Slide s2 = AddSlide(host);
            Shape a = host.Text("a", 0, 0, 100, 100), b = host.Text("b", 200, 0, 100, 100), c = host.Rect(120, 20, 40, 40);
            Shape g = host.Slide.Shapes.Range(new[] { a.Name, b.Name, c.Name }).Group();
            Link(a, Click); Link(b, Click);
            // same has exactly a's box; groupCentred is centred where the box of the whole group
            // is.
            Shape same = host.Rect(0, 0, 100, 100, s2), groupCentred = host.Rect(100, 0, 100, 100, s2);
            // With a selected inside the group, each command acts on a alone: b, c and the group
            // itself stay as they were.
            a.Select();
            Assert.Empty(host.Click("DeleteText"));
            Assert.Empty(host.Click("DeleteTextMargin"));
            Assert.Empty(host.Click("LockAspectRatio"));
            Assert.Equal(new[] { "", "b" }, new[] { a.TextFrame.TextRange.Text, b.TextFrame.TextRange.Text });
            Assert.Equal(new[] { 0f, 7.2f }, new[] { a.TextFrame.MarginLeft, b.TextFrame.MarginLeft });
            Assert.Equal(new[] { T, F, F }, new[] { a.LockAspectRatio, b.LockAspectRatio, g.LockAspectRatio });
            Assert.Empty(host.Click("UnLockAspectRatio"));
            Assert.Equal(F, a.LockAspectRatio);
            Assert.Empty(host.Click("DeleteLink"));
            Assert.Equal(new[] { PpActionType.ppActionNone, PpActionType.ppActionHyperlink }, new[] { a.ActionSettings[Click].Action, b.ActionSettings[Click].Action });

            Assert.Empty(host.Click("InsertShapes"));
            Shape r = host.Slide.Shapes[2];
            // The cover copies a's box (0, 0, 100, 100) and lands as Shapes[2], after the group.
            Assert.Equal(new[] { 0f, 0, 100, 100 }, new[] { r.Left, r.Top, r.Width, r.Height });

            a.Select();
            // The centre of a is (50, 50), which matches same on slide 2. groupCentred's (150, 50)
            // matches the group box from 0 to 300 but stays, so the member's own box is used. a
            // leaves the group, which keeps b and c.
            Assert.Equal(new[] { "已删除 1个与所选图形相同位置的图形" }, host.Click("DeleteSameXY"));
            Assert.Equal(new[] { groupCentred.Name }, Names(s2.Shapes));
            Assert.Equal(new[] { b.Name, c.Name }, Names(g.GroupItems));
        }

        [Fact]
        public void DeleteLinkOnSelectedTextRemovesTheTextLinksOnly()
        {
            Host host = new Host();
            Shape t = host.Text("link");
            Link(t, Click);
            t.TextFrame.TextRange.ActionSettings[Click].Action = PpActionType.ppActionHyperlink;
            t.TextFrame.TextRange.ActionSettings[Over].Action = PpActionType.ppActionHyperlink;
            // With text selected, only the text range's links go; t's shape-level click link stays
            // as the one hyperlink left.
            t.TextFrame.TextRange.Select();
            Assert.Empty(host.Click("DeleteLink"));
            Assert.Equal(PpActionType.ppActionHyperlink, t.ActionSettings[Click].Action);
            Assert.Equal(1, host.Slide.Hyperlinks.Count);
        }

        [Fact]
        public void WrongSelectionShowsItsMessageAndChangesNothing()
        {
            Host host = new Host();
            Shape p = Picture(host.Slide), m = Media(host.Slide), t = host.Text("x");
            Link(t, Click);
            host.Slide.Comments.Add(0, 0, "A", "A", "note");
            // With nothing selected, these five commands show their hint rather than act on the
            // shown slide, unlike DeleteShapes.
            host.Sel.Unselect();
            Assert.Equal(new[] { "请先选中包含图片的幻灯片" }, host.Click("DeletePictures"));
            Assert.Equal(new[] { "请选中带有文字的形状或幻灯片" }, host.Click("DeleteText"));
            Assert.Equal(new[] { "请选中文本框或包含文本框的幻灯片" }, host.Click("DeleteTextMargin"));
            Assert.Equal(new[] { "请先选中包含多媒体对象的幻灯片" }, host.Click("DeleteMedia"));
            Assert.Equal(new[] { "请先选中要删除超链接的页面或图形" }, host.Click("DeleteLink"));
            host.Slide.Select();
            // DeleteSameXY rejects a slide selection.
            Assert.Equal(new[] { "请选中1个图形" }, host.Click("DeleteSameXY"));
            host.Select(t);
            // DeleteComments rejects a shape selection.
            Assert.Equal(new[] { "请选中要删除批注的幻灯片页面" }, host.Click("DeleteComments"));
            // Nothing changed: every shape, the text, margin, link and comment are as they were
            // created.
            Assert.Equal(new[] { p.Name, m.Name, t.Name }, Names(host.Slide.Shapes));
            Assert.Equal("x", t.TextFrame.TextRange.Text);
            Assert.Equal(7.2f, t.TextFrame.MarginLeft);
            Assert.Equal(1, host.Slide.Hyperlinks.Count);
            Assert.Equal(1, host.Slide.Comments.Count);
        }
    }
}
