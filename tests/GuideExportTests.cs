/*
 * Checks the ribbon commands that draw guide lines, the ones that export elements, and the about
 * text. Guide tests place shapes on the 960 x 540 slide, click a command and compare each new
 * line's box, name, dash style and colour through AssertGuide. The colour is black or white,
 * picked from the lightness of the shape's fill or of the slide background. Export tests only
 * check which folder gets created, because the command throws when it opens that folder. Each test
 * instance gets its own temp dir, which Dispose removes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Xunit;

namespace OneKeyTools_WPS.Tests
{
    /// <summary>
    /// The guide lines (DivideLine, LTLine, RBLine, V3Line), the exports (Export2JPG, Export2TIF)
    /// and the about box.
    /// </summary>
    public class GuideExportTests : IDisposable
    {
        /// <summary>
        /// Colours are packed as R + G*256 + B*65536, so White is 0xFFFFFF, 255 in each channel.
        /// </summary>
        private const int White = 16777215, Dark = 3355443; // Dark: (51,51,51)
        /// <summary>
        /// xUnit makes a new class instance for each test, so every test gets its own folder;
        /// Dispose deletes it only if it was created.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "export-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            if (Directory.Exists(dir)) { Directory.Delete(dir, true); }
        }

        /// <summary>Checks a guide line: its box (Left/Top the smaller ends, Width/Height the spans), name, dash and colour.</summary>
        private static void AssertGuide(PowerPoint.Shape line, double left, double top, double width, double height, PowerPoint.MsoLineDashStyle dash, int colour)
        {
            Assert.Equal(PowerPoint.MsoShapeType.msoLine, line.Type);
            // Positions are compared after rounding to three decimals, because 100 + 0.382 * 200
            // computed in float need not come out as exactly 176.4.
            Assert.Equal(new[] { left, top, width, height }, new double[] { line.Left, line.Top, line.Width, line.Height }, new RoundedEquality());
            Assert.Equal("line01", line.Name);
            Assert.Equal(dash, line.Line.DashStyle);
            Assert.Equal(colour, line.Line.ForeColor.RGB);
        }

        private class RoundedEquality : IEqualityComparer<double>
        {
            public bool Equals(double a, double b) { return Math.Round(a, 3) == Math.Round(b, 3); }

            /// <summary>
            /// Hashes the rounded value, so values that Equals treats as equal also hash alike.
            /// </summary>
            public int GetHashCode(double a) { return Math.Round(a, 3).GetHashCode(); }
        }

        [Fact]
        public void DivideLineWithNothingSelectedCrossesTheSlideCentreDashedInBlackOnALightBackground()
        {
            Host host = new Host();
            host.Slide.Background.Fill.ForeColor.RGB = White;
            Assert.Empty(host.Click("DivideLine"));
            Assert.Equal(2, host.Slide.Shapes.Count);
            // With nothing selected the slide is the box: the vertical line at 960 / 2 = 480 spans
            // the full 540 height, and the horizontal one at 540 / 2 = 270 spans the full 960
            // width.
            AssertGuide(host.Slide.Shapes[1], 480, 0, 0, 540, PowerPoint.MsoLineDashStyle.msoLineDash, 0);
            AssertGuide(host.Slide.Shapes[2], 0, 270, 960, 0, PowerPoint.MsoLineDashStyle.msoLineDash, 0);
        }

        [Fact]
        public void LTLineOnAShapeCrossesItAt0382InSolidLinesOfItsFillWithLightnessFlippedUp()
        {
            Host host = new Host();
            // The new rectangle's fill (68,114,196) has L 132, not above 200: the lines get L 255, white.
            host.Select(host.Rect(100, 50, 200, 100));
            Assert.Empty(host.Click("LTLine"));
            // The lines sit 0.382 of the way in from the top-left: x = 100 + 0.382 * 200 = 176.4
            // and y = 50 + 0.382 * 100 = 88.2, each spanning the shape.
            AssertGuide(host.Slide.Shapes[2], 176.4, 50, 0, 100, PowerPoint.MsoLineDashStyle.msoLineSolid, White);
            AssertGuide(host.Slide.Shapes[3], 100, 88.2, 200, 0, PowerPoint.MsoLineDashStyle.msoLineSolid, White);
        }

        [Fact]
        public void RBLineOnALightShapeCrossesItAt0618InBlack()
        {
            Host host = new Host();
            // (255,255,204) has L 230, above 200: the lines get L 0, black.
            PowerPoint.Shape rect = host.Rect(100, 100, 100, 50);
            // Packed as R + G*256 + B*65536, this is (255,255,204).
            rect.Fill.ForeColor.RGB = 255 + 255 * 256 + 204 * 65536;
            host.Select(rect);
            Assert.Empty(host.Click("RBLine"));
            // The lines sit 0.618 of the way in: x = 100 + 0.618 * 100 = 161.8 and y = 100 + 0.618
            // * 50 = 130.9.
            AssertGuide(host.Slide.Shapes[2], 161.8, 100, 0, 50, PowerPoint.MsoLineDashStyle.msoLineSolid, 0);
            AssertGuide(host.Slide.Shapes[3], 100, 130.9, 100, 0, PowerPoint.MsoLineDashStyle.msoLineSolid, 0);
        }

        [Fact]
        public void V3LineOnSelectedSlidesDrawsTwoVerticalThirdsOnEachAgainstItsBackground()
        {
            Host host = new Host();
            PowerPoint.Slide dark = host.App.ActivePresentation.Slides.Add(2, PowerPoint.PpSlideLayout.ppLayoutBlank);
            dark.Background.Fill.ForeColor.RGB = Dark;
            host.App.ActivePresentation.Slides.Range(new[] { 1, 2 }).Select();
            Assert.Empty(host.Click("V3Line"));
            foreach (PowerPoint.Slide slide in new[] { host.Slide, dark })
            {
                // Slide 1 keeps its default background and is expected to get black lines; the
                // (51,51,51) slide gets white ones.
                int colour = slide == dark ? White : 0;
                Assert.Equal(2, slide.Shapes.Count);
                // Thirds of the 960 width fall at 320 and 640, each line the full 540 high.
                AssertGuide(slide.Shapes[1], 320, 0, 0, 540, PowerPoint.MsoLineDashStyle.msoLineDash, colour);
                AssertGuide(slide.Shapes[2], 640, 0, 0, 540, PowerPoint.MsoLineDashStyle.msoLineDash, colour);
            }
        }

        [Fact]
        public void GuideLinesOnALineTakeTheSlideBackgroundsContrast()
        {
            Host host = new Host();
            host.Slide.Background.Fill.ForeColor.RGB = Dark;
            host.Select(host.Slide.Shapes.AddLine(100, 50, 300, 150));
            Assert.Empty(host.Click("DivideLine"));
            // The line's box runs from (100,50) to (300,150), so its centre is (200,100). The
            // colour follows the dark slide background, not the line, and the guides stay dashed.
            AssertGuide(host.Slide.Shapes[2], 200, 50, 0, 100, PowerPoint.MsoLineDashStyle.msoLineDash, White);
            AssertGuide(host.Slide.Shapes[3], 100, 100, 200, 0, PowerPoint.MsoLineDashStyle.msoLineDash, White);
        }

        [Fact]
        public void GuideLinesOnAGroupMemberSpanThatMember()
        {
            Host host = new Host();
            PowerPoint.Shape member = host.Rect(90, 60, 300, 90);
            host.Slide.Shapes.Range(new[] { member.Name, host.Rect(500, 300, 100, 100).Name }).Group();
            member.Select();
            Assert.Empty(host.Click("V3Line"));
            // Thirds of the member's own 300-wide box starting at 90 fall at 190 and 290, each 90
            // high, rather than thirds of the group box that runs out to 600. The member's default
            // fill gives white, and Shapes[1] is the group.
            AssertGuide(host.Slide.Shapes[2], 190, 60, 0, 90, PowerPoint.MsoLineDashStyle.msoLineDash, White);
            AssertGuide(host.Slide.Shapes[3], 290, 60, 0, 90, PowerPoint.MsoLineDashStyle.msoLineDash, White);
        }

        // Export2JPG and Export2TIF end by opening the folder with Process.Start("Explorer.exe",
        // folder). Mono splits that command line like a POSIX shell, where the folder's closing "\"
        // is an unfinished escape: nothing is started and Process.Start throws Win32Exception.
        // And Mono's clipboard hands no image back, so no picture file is written here.

        [Fact]
        public void Export2JPGOnShapesMakesTheElementsFolderBesideThePresentationAndOpensIt()
        {
            Host host = new Host();
            host.App.ActivePresentation.Path = dir;
            host.App.ActivePresentation.Name = "deck.pptx";
            host.Select(host.Rect(0, 0, 40, 20), host.Rect(50, 0, 40, 20));
            Assert.Throws<Win32Exception>(() => host.Click("Export2JPG"));
            // The folder is the presentation name without its extension plus " 的元素", inside the
            // presentation's Path.
            Assert.True(Directory.Exists(dir + @"\deck 的元素\"));
        }

        [Fact]
        public void Export2TIFOnSlidesMakesTheElementsFolderBesideThePresentationAndOpensIt()
        {
            Host host = new Host();
            host.App.ActivePresentation.Path = dir;
            host.App.ActivePresentation.Name = "talk.dps";
            // A picture on the selected slide gives the command something to export.
            host.Slide.Shapes.AddPicture("a.png", PowerPoint.MsoTriState.msoFalse, PowerPoint.MsoTriState.msoTrue, 0, 0, 40, 20);
            host.Slide.Select();
            Assert.Throws<Win32Exception>(() => host.Click("Export2TIF"));
            Assert.True(Directory.Exists(dir + @"\talk 的元素\"));
        }

        [Fact]
        public void Export2JPGOfAnUnsavedPresentationMakesTheElementsFolderOnTheDesktop()
        {
            Host host = new Host();
            string name = Path.GetFileName(dir);
            string desktop = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), name + " 的元素");
            string root = Path.Combine(Path.GetPathRoot(dir), name + " 的元素");
            host.App.ActivePresentation.Name = name + ".pptx";
            host.Select(host.Rect(0, 0, 40, 20));
            try
            {
                Assert.Throws<Win32Exception>(() => host.Click("Export2JPG"));
                Assert.True(Directory.Exists(desktop));
                // With no Path set the folder goes on the desktop, and it must not land at the
                // drive root instead.
                Assert.False(Directory.Exists(root));
            }
            finally
            {
                // Both places are cleaned, so a failed assertion leaves nothing behind on the
                // desktop.
                foreach (string folder in new[] { desktop, root }) { if (Directory.Exists(folder)) { Directory.Delete(folder, true); } }
            }
        }

        [Fact]
        public void ExportsWithNothingSelectedSayWhatTheyExportAndMakeNoFolder()
        {
            Host host = new Host();
            host.App.ActivePresentation.Path = dir;
            host.App.ActivePresentation.Name = "deck.pptx";
            Assert.Equal(new[] { "可选中形状和图片元素导出为JPG；选中多页幻灯片，只导出其中的图片元素" }, host.Click("Export2JPG"));
            Assert.Equal(new[] { "可选中形状和图片元素导出为EMF；选中多页幻灯片，只导出其中的图片元素" }, host.Click("Export2TIF"));
            // With nothing selected, each command shows only its hint message and creates no
            // folder.
            Assert.False(Directory.Exists(dir + @"\deck 的元素\"));
        }

        [Fact]
        public void AboutOKShowsTheAddInAndItsCredits()
        {
            string nl = Environment.NewLine;
            // The about command shows one message of seven lines joined with Environment.NewLine.
            Assert.Equal(new[] { "OneKeyTools 9 Lite for WPP" + nl +
                "[0] 本插件是由 [青木] 个人独立开发的WPS演示免费插件" + nl +
                "[1] GIF工具使用了免费开源的 Gif.Components 库" + nl +
                "[2] 音频功能使用了免费开源的 NAudio 库" + nl +
                "[3] 感谢 [白鹭] 提供的从剪贴板获取透明图片的代码支持" + nl +
                "[4] 感谢 [Kite(小舟)] 提供的取色器获取颜色的代码支持" + nl +
                "[5] 感谢网络上无私分享技术的奉献者们" }, new Host().Click("AboutOK"));
        }
    }
}
