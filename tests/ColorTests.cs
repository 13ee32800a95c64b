using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace OneKeyTools_WPS.Tests
{
    /// <summary>
    /// WeltHSL, WeltH, WeltL and RandomColor spread colours between the first and the last item
    /// (shapes, group members or characters), and ColorTrans, whose packed HSL they work in:
    /// h + s*256 + l*65536, each 0-255. Colours are the host's r + g*256 + b*65536.
    /// </summary>
    public class ColorTests
    {
        private const int White = 16777215;
        private static readonly string NL = Environment.NewLine;

        private static int Rgb(int r, int g, int b) { return r + g * 256 + b * 65536; }

        private static int Grey(int v) { return Rgb(v, v, v); }

        private static PowerPoint.Shape[] Rects(Host host, params int[] fills)
        {
            return fills.Select((c, i) => { PowerPoint.Shape s = host.Rect(i * 20, 0, 10, 10); s.Fill.ForeColor.RGB = c; return s; }).ToArray();
        }

        private static PowerPoint.Shape[] Lines(Host host, params int[] colours)
        {
            return colours.Select((c, i) => { PowerPoint.Shape s = host.Slide.Shapes.AddLine(i * 20, 0, i * 20 + 10, 10); s.Line.ForeColor.RGB = c; return s; }).ToArray();
        }

        private static PowerPoint.Shape Group(Host host, PowerPoint.Shape[] members)
        {
            return host.Slide.Shapes.Range(members.Select(s => s.Name).ToArray()).Group();
        }

        private static int[] Fills(PowerPoint.Shape[] shapes) { return shapes.Select(s => s.Fill.ForeColor.RGB).ToArray(); }

        private static int[] LineColours(PowerPoint.Shape[] shapes) { return shapes.Select(s => s.Line.ForeColor.RGB).ToArray(); }

        /// <summary>A text box whose characters have these colours.</summary>
        private static PowerPoint.Shape ColouredText(Host host, string text, params int[] colours)
        {
            PowerPoint.Shape shape = host.Text(text);
            for (int i = 0; i < colours.Length; i++) { shape.TextFrame.TextRange.Characters(i + 1, 1).Font.Color.RGB = colours[i]; }
            return shape;
        }

        private static int[] CharColours(PowerPoint.Shape shape)
        {
            PowerPoint.TextRange text = shape.TextFrame.TextRange;
            return Enumerable.Range(1, text.Text.Length).Select(i => text.Characters(i, 1).Font.Color.RGB).ToArray();
        }

        /// <summary>
        /// The colours RandomColor may write between these ends: Hsl2Rgb of every H, S and L within
        /// the ends' ranges (first (128,0,0): H 0, S 255, L 64; last (200,100,50): H 14, S 153, L 125).
        /// </summary>
        private static readonly HashSet<int> WithinEnds = new HashSet<int>(
            from h in Enumerable.Range(0, 15) from s in Enumerable.Range(153, 103) from l in Enumerable.Range(64, 62)
            select new ColorTrans().Hsl2Rgb(h, s, l));

        [Fact]
        public void Rgb2HslPacksHueSaturationAndLightness()
        {
            ColorTrans ct = new ColorTrans();
            // Pure red: H 0, S 255, L 128 (max + min = 255 counts as 128).
            Assert.Equal(0 + 255 * 256 + 128 * 65536, ct.Rgb2Hsl(255, 0, 0));
            // Grey and white: max = min, so H and S are 0 and L is the channel.
            Assert.Equal(128 * 65536, ct.Rgb2Hsl(128, 128, 128));
            Assert.Equal(255 * 65536, ct.Rgb2Hsl(255, 255, 255));
            // Light blue (173,216,230): blue highest, H = 42*(173-216)/57 + 170 = 138.3 -> 138;
            // L = 403/2 = 201.5 -> 202; S = 255*57/(510-403) = 135.8 -> 136.
            Assert.Equal(138 + 136 * 256 + 202 * 65536, ct.Rgb2Hsl(173, 216, 230));
            // Navy (0,0,128): H 170, L 64, S = 255*128/128 = 255.
            Assert.Equal(170 + 255 * 256 + 64 * 65536, ct.Rgb2Hsl(0, 0, 128));
        }

        [Fact]
        public void Hsl2RgbUnpacksThemAndTheRoundTripKeepsAColourOrShiftsItByOne()
        {
            ColorTrans ct = new ColorTrans();
            Assert.Equal(Grey(128), ct.Hsl2Rgb(0, 0, 128));
            Assert.Equal(White, ct.Hsl2Rgb(0, 0, 255));
            // Round trips that come back as they were: light blue and navy.
            Assert.Equal(Rgb(173, 216, 230), ct.Hsl2Rgb(138, 136, 202));
            Assert.Equal(Rgb(0, 0, 128), ct.Hsl2Rgb(170, 255, 64));
            // Pure red (H 0, S 255, L 128) comes back (254,1,1): the top channel is truncated just
            // below 255, and the lightness rounded up to 128 lifts the others to 2*128/255 - 1 = 1/255.
            Assert.Equal(Rgb(254, 1, 1), ct.Hsl2Rgb(0, 255, 128));
        }

        [Fact]
        public void NrgbAndNrgb2ReadTheAmountAfterSeveralSeparators()
        {
            ColorTrans ct = new ColorTrans();
            Assert.Equal(Rgb(120, 0, 0), ct.Nrgb("r, 20", Rgb(100, 0, 0)));
            Assert.Equal(Rgb(120, 0, 0), ct.Nrgb2("r  10", Rgb(100, 0, 0), 2));
        }

        [Fact]
        public void WeltHSLStepsHueSaturationAndLightnessBetweenTheEndShapes()
        {
            Host host = new Host();
            // Wide gap: navy (H 170, S 255, L 64) to grey (H 0, S 0, L 128) over 4 shapes; the widest
            // gap, 255, is at least 4 - 2, so each channel steps by its gap / 3, truncated: H -56,
            // S -85, L +21, giving H 114, S 170, L 85 and H 58, S 85, L 106.
            PowerPoint.Shape[] wide = Rects(host, Rgb(0, 0, 128), White, White, Grey(128));
            host.Select(wide);
            Assert.Empty(host.Click("WeltHSL"));
            Assert.Equal(new[] { Rgb(0, 0, 128), Rgb(28, 141, 105), Rgb(115, 141, 70), Grey(128) }, Fills(wide));

            // Small gap: grey L 102 to grey L 100 over 6 shapes; 2 < 6 - 2, so L takes the
            // remainder offsets 0, -1, -1, 0 (H and S have no gap and stay).
            PowerPoint.Shape[] small = Rects(host, Grey(102), White, White, White, White, Grey(100));
            host.Select(small);
            Assert.Empty(host.Click("WeltHSL"));
            Assert.Equal(new[] { Grey(102), Grey(102), Grey(101), Grey(101), Grey(102), Grey(100) }, Fills(small));

            PowerPoint.Shape[] same = Rects(host, Grey(100), White, Grey(100));
            host.Select(same);
            Assert.Equal(new[] { "所选的第一个和最后一个颜色的HSL值相同，不能进行HSL补色" }, host.Click("WeltHSL"));
            Assert.Equal(new[] { Grey(100), White, Grey(100) }, Fills(same));
        }

        [Fact]
        public void WeltHSLOnASingleGroupRecoloursTheLinesBetweenItsFirstAndLastMember()
        {
            Host host = new Host();
            // H 0 to H 170 (S 255, L 64 both): the middle member gets H 85, pure green at L 64.
            PowerPoint.Shape[] lines = Lines(host, Rgb(128, 0, 0), White, Rgb(0, 0, 128));
            host.Select(Group(host, lines));
            Assert.Empty(host.Click("WeltHSL"));
            Assert.Equal(new[] { Rgb(128, 0, 0), Rgb(0, 128, 0), Rgb(0, 0, 128) }, LineColours(lines));
        }

        [Fact]
        public void WeltHSLOnSelectedCharactersRecoloursOnlyThoseBetweenTheFirstAndLast()
        {
            Host host = new Host();
            // "abcdef" selected, grey L 100 to L 103: 3 < 6 - 2, so the offsets are 2, 0, 1, 1.
            PowerPoint.Shape text = ColouredText(host, "[abcdef]", 0, Grey(100), 0, 0, 0, 0, Grey(103), 0);
            text.TextFrame.TextRange.Characters(2, 6).Select();
            Assert.Empty(host.Click("WeltHSL"));
            Assert.Equal(new[] { 0, Grey(100), Grey(102), Grey(100), Grey(101), Grey(101), Grey(103), 0 }, CharColours(text));
        }

        [Fact]
        public void WeltHStepsTheHueOfTheLinesBetweenTheEndLines()
        {
            Host host = new Host();
            // Wide gap: H 0 to H 85 over 5 lines, step 85 / 4 = 21: H 21, 42, 63, with the first
            // line's S 255 and L 64 (channels between 0 and 128).
            PowerPoint.Shape[] wide = Lines(host, Rgb(128, 0, 0), White, White, White, Rgb(0, 128, 0));
            host.Select(wide);
            Assert.Empty(host.Click("WeltH"));
            Assert.Equal(new[] { Rgb(128, 0, 0), Rgb(128, 63, 0), Rgb(128, 126, 0), Rgb(66, 128, 0), Rgb(0, 128, 0) }, LineColours(wide));

            // Small gap: H 2 down to H 0 over 6 lines; 2 < 6 - 2, so the offsets are 0, -1, -1, 0.
            PowerPoint.Shape[] small = Lines(host, Rgb(128, 6, 0), White, White, White, White, Rgb(128, 0, 0));
            host.Select(small);
            Assert.Empty(host.Click("WeltH"));
            Assert.Equal(new[] { Rgb(128, 6, 0), Rgb(128, 6, 0), Rgb(128, 3, 0), Rgb(128, 3, 0), Rgb(128, 6, 0), Rgb(128, 0, 0) }, LineColours(small));

            // Dark and pure red differ in lightness only: both have H 0.
            PowerPoint.Shape[] same = Lines(host, Rgb(128, 0, 0), White, Rgb(255, 0, 0));
            host.Select(same);
            Assert.Equal(new[] { "所选的第一个和最后一个颜色的H值相同，不能进行H补色" }, host.Click("WeltH"));
            Assert.Equal(new[] { Rgb(128, 0, 0), White, Rgb(255, 0, 0) }, LineColours(same));
        }

        [Fact]
        public void WeltHOnASingleGroupRecoloursTheFillsBetweenItsFirstAndLastMember()
        {
            Host host = new Host();
            // H 0 to H 85 over 3 members: step 85 / 2 = 42.
            PowerPoint.Shape[] rects = Rects(host, Rgb(128, 0, 0), White, Rgb(0, 128, 0));
            host.Select(Group(host, rects));
            Assert.Empty(host.Click("WeltH"));
            Assert.Equal(new[] { Rgb(128, 0, 0), Rgb(128, 126, 0), Rgb(0, 128, 0) }, Fills(rects));
        }

        [Fact]
        public void WeltHOnATextShapeRecoloursTheCharactersBetweenItsFirstAndLast()
        {
            Host host = new Host();
            // H 0 to H 3 ((128,9,0): 42*9/128 = 2.95 -> 3) over 7 characters; 3 < 7 - 2, so the
            // offsets are 2, 0, 1, 1, 2.
            PowerPoint.Shape text = ColouredText(host, "abcdefg", Rgb(128, 0, 0), 0, 0, 0, 0, 0, Rgb(128, 9, 0));
            host.Select(text);
            Assert.Empty(host.Click("WeltH"));
            Assert.Equal(new[] { Rgb(128, 0, 0), Rgb(128, 6, 0), Rgb(128, 0, 0), Rgb(128, 3, 0), Rgb(128, 3, 0), Rgb(128, 6, 0), Rgb(128, 9, 0) }, CharColours(text));
        }

        [Fact]
        public void WeltLStepsTheLightnessOfTheShapesBetweenTheEndShapes()
        {
            Host host = new Host();
            // Wide gap: L 64 (dark red, H 0, S 255) to L 100 (grey) over 5 shapes, step 36 / 4 = 9:
            // L 73, 82, 91 in the first shape's hue and saturation, (2L, 0, 0).
            PowerPoint.Shape[] wide = Rects(host, Rgb(128, 0, 0), White, White, White, Grey(100));
            host.Select(wide);
            Assert.Empty(host.Click("WeltL"));
            Assert.Equal(new[] { Rgb(128, 0, 0), Rgb(146, 0, 0), Rgb(164, 0, 0), Rgb(182, 0, 0), Grey(100) }, Fills(wide));

            // Small gap: L 64 to L 67 over 7 shapes; 3 < 7 - 2, so the offsets are 2, 0, 1, 1, 2.
            PowerPoint.Shape[] small = Rects(host, Rgb(128, 0, 0), White, White, White, White, White, Rgb(134, 0, 0));
            host.Select(small);
            Assert.Empty(host.Click("WeltL"));
            Assert.Equal(new[] { Rgb(128, 0, 0), Rgb(132, 0, 0), Rgb(128, 0, 0), Rgb(130, 0, 0), Rgb(130, 0, 0), Rgb(132, 0, 0), Rgb(134, 0, 0) }, Fills(small));

            // Dark red and navy: both L 64.
            PowerPoint.Shape[] same = Rects(host, Rgb(128, 0, 0), White, Rgb(0, 0, 128));
            host.Select(same);
            Assert.Equal(new[] { "所选的第一个和最后一个颜色的L值相同，不能进行L补色" }, host.Click("WeltL"));
            Assert.Equal(new[] { Rgb(128, 0, 0), White, Rgb(0, 0, 128) }, Fills(same));
        }

        [Fact]
        public void WeltLOnASingleGroupRecoloursTheLinesBetweenItsFirstAndLastMember()
        {
            Host host = new Host();
            // Grey L 40 to L 100 over 3 members: step 30.
            PowerPoint.Shape[] lines = Lines(host, Grey(40), White, Grey(100));
            host.Select(Group(host, lines));
            Assert.Empty(host.Click("WeltL"));
            Assert.Equal(new[] { Grey(40), Grey(70), Grey(100) }, LineColours(lines));
        }

        [Fact]
        public void WeltLOnATextShapeRecoloursTheCharactersBetweenItsFirstAndLast()
        {
            Host host = new Host();
            // L 64 (dark red) to L 255 (white) over 5 characters, step 191 / 4 = 47: L 111, 158, 205
            // in red: (222,0,0), then above L 127 the top stays 255 and the others are 2L - 255.
            PowerPoint.Shape text = ColouredText(host, "abcde", Rgb(128, 0, 0), 0, 0, 0, White);
            host.Select(text);
            Assert.Empty(host.Click("WeltL"));
            Assert.Equal(new[] { Rgb(128, 0, 0), Rgb(222, 0, 0), Rgb(255, 61, 61), Rgb(255, 155, 155), White }, CharColours(text));
        }

        [Fact]
        public void RandomColorGivesTheShapesBetweenTheEndShapesColoursWithinTheEndsRanges()
        {
            Host host = new Host();
            PowerPoint.Shape[] rects = Rects(host, Rgb(128, 0, 0), White, White, White, Rgb(200, 100, 50));
            host.Select(rects);
            Assert.Empty(host.Click("RandomColor"));
            Assert.Equal(Rgb(128, 0, 0), rects[0].Fill.ForeColor.RGB);
            Assert.Equal(Rgb(200, 100, 50), rects[4].Fill.ForeColor.RGB);
            Assert.All(Fills(rects).Skip(1).Take(3), c => Assert.Contains(c, WithinEnds));

            PowerPoint.Shape[] same = Rects(host, Rgb(128, 0, 0), White, Rgb(128, 0, 0));
            host.Select(same);
            Assert.Equal(new[] { "所选的第一个和最后一个颜色的RGB值相同，不能进行随机补色" }, host.Click("RandomColor"));
            Assert.Equal(new[] { Rgb(128, 0, 0), White, Rgb(128, 0, 0) }, Fills(same));
        }

        [Fact]
        public void RandomColorOnASingleGroupRecoloursTheLinesBetweenItsFirstAndLastMember()
        {
            Host host = new Host();
            PowerPoint.Shape[] lines = Lines(host, Rgb(128, 0, 0), White, Rgb(200, 100, 50));
            host.Select(Group(host, lines));
            Assert.Empty(host.Click("RandomColor"));
            Assert.Equal(Rgb(128, 0, 0), lines[0].Line.ForeColor.RGB);
            Assert.Contains(lines[1].Line.ForeColor.RGB, WithinEnds);
            Assert.Equal(Rgb(200, 100, 50), lines[2].Line.ForeColor.RGB);
        }

        [Fact]
        public void RandomColorOnSelectedCharactersRecoloursOnlyThoseBetweenTheFirstAndLast()
        {
            Host host = new Host();
            PowerPoint.Shape text = ColouredText(host, "[abcd]", White, Rgb(128, 0, 0), White, White, Rgb(200, 100, 50), White);
            text.TextFrame.TextRange.Characters(2, 4).Select();
            Assert.Empty(host.Click("RandomColor"));
            int[] colours = CharColours(text);
            Assert.Equal(new[] { White, Rgb(128, 0, 0) }, colours.Take(2));
            Assert.All(colours.Skip(2).Take(2), c => Assert.Contains(c, WithinEnds));
            Assert.Equal(new[] { Rgb(200, 100, 50), White }, colours.Skip(4));
        }

        [Fact]
        public void ColourJobsListTheSelectionsTheyTakeAndWantThreeMembersInALoneGroup()
        {
            Host host = new Host();
            string list = "支持的情形有：" + NL + "1.选中至少3个纯色形状，且第1个形状不能是组合" + NL + "2.只选中一个组合，且组合内有三个形状" + NL
                + "3.选中一个组合内三个以上形状" + NL + "4.选中文字";
            string[] jobs = { "WeltHSL", "WeltH", "WeltL", "RandomColor" };
            foreach (string job in jobs) { Assert.Equal(new[] { list }, host.Click(job)); }

            PowerPoint.Shape[] pair = Rects(host, Rgb(128, 0, 0), Rgb(0, 128, 0));
            host.Select(Group(host, pair));
            foreach (string job in jobs) { Assert.Equal(new[] { "组合内需有三个以上形状" }, host.Click(job)); }
            // Slides selected in the thumbnail pane are none of those selections: nothing happens.
            host.App.ActivePresentation.Slides.Range(new[] { 1 }).Select();
            foreach (string job in jobs) { Assert.Empty(host.Click(job)); }
            Assert.Equal(new[] { Rgb(128, 0, 0), Rgb(0, 128, 0) }, Fills(pair));
        }
    }
}
