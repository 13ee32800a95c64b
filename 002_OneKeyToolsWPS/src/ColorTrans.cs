/*
 * Converts packed colour integers (red in the low byte, then green, then blue) to and from a
 * hue/saturation/lightness triple scaled to 0–255, and applies short text commands that shift
 * channels of a colour. Nrgb and Nrgb2 unpack the colour and call Rgb2Hsl. They then add the
 * requested amount to the named components and clamp each to 0–255. For hue, saturation or
 * lightness commands they rebuild the colour through Hsl2Rgb; for red, green or blue commands they
 * repack the bytes directly. Nothing is stored between calls, so the methods can be called in any
 * order.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Office = Microsoft.Office.Core;


namespace OneKeyTools_WPS
{
    /// <summary>
    /// Stateless: every method works only on its arguments, so one instance can serve any number of
    /// calls.
    /// </summary>
    class  ColorTrans
    {
        /// <summary>
        /// RGB转化为HSL
        /// </summary>
        public int Rgb2Hsl(int r, int g, int b)
        {
            // Returns h + s*256 + l*65536. For example, pure red (255,0,0) gives h=0, s=255,
            // l=128, which packs to 8453888.
            float h = 0, s = 0, l = 0;
            // The spread between the largest and smallest channel drives both hue and saturation
            // below.
            float maxVal = Math.Max(Math.Max(r, g), b);
            float minVal = Math.Min(Math.Min(r, g), b);
            //求H
            if (maxVal == minVal)
            {
                // Grey (all channels equal) has no hue, so 0 is used.
                h = 0;
            }
            else
            {
                if (maxVal == r)
                {
                    if (g >= b)
                    {
                        // Each of the three hue sectors spans 85 units, and 42 is the distance
                        // from a sector's centre to its edge; e.g. (255,128,0) gives 42*128/255 ≈
                        // 21.08, rounded to 21.
                        h = (42 * (g - b)) / (maxVal - minVal) + 0;
                    }
                    else
                    {
                        // When blue exceeds green the red-sector value is negative, so adding 255
                        // wraps it to the top of the scale; (255,0,128) gives -21.08+255 ≈ 233.92,
                        // rounded to 234.
                        h = (42 * (g - b)) / (maxVal - minVal) + 255;
                    }
                }
                // The maxVal != r guard leaves a red–green tie to the red branch above.
                if ((maxVal == g) && (maxVal != r))
                {
                    h = (42 * (b - r)) / (maxVal - minVal) + 85;
                }
                // When red and blue tie as maximum above green, both this and the red branch run
                // and this later value stands; magenta (255,0,255) ends with h = 42+170 = 212.
                if ((maxVal == b) && (maxVal != g))
                {
                    h = (42 * (r - g)) / (maxVal - minVal) + 170;
                }
            }
            // Rounds half up; a fraction below .5 is kept here and dropped by the (int) cast in
            // the return.
            if (h >= ((int)h + 0.5f)) h = (int)h + 1; //四舍五入


            //求L
            l = (maxVal + minVal) / 2;
            // A channel sum of exactly 255, as with pure red, is fixed at 128.
            if (maxVal + minVal == 255) l = 128;
            if (l >= ((int)l + 0.5f)) l = (int)l + 1; //四舍五入

            //S
            if (l == 0 || maxVal == minVal)
            {
                // Keeps black and grey at 0 and avoids 0/0 when max and min are both 0 or both
                // 255.
                s = 0;
            }
            else if (l <= 127)
            {
                // Dark half divides the spread by the sum; e.g. (100,50,50) gives l=75 and s =
                // 255*50/150 = 85.
                s = 255 * (maxVal - minVal) / (maxVal + minVal);
            }
            else
            {
                // Light half divides by the distance of the sum from 510; pure red gives
                // 255*255/255 = 255.
                s = 255 * (maxVal - minVal) / (510 - (maxVal + minVal));
            }
            if (s >= ((int)s + 0.5f)) s = (int)s + 1; //四舍五入

            //返回值
            return (int)h + (int)s * 256 + (int)l * 256 * 256;

        }


        /// <summary>
        /// HSL转RGB
        /// </summary>
        public int Hsl2Rgb(int h, int s, int l)
        {

            //将h，l，s变化为[0,1]
            float h0 = (float)h/255;
            float l0 = (float)l/255;
            float s0 = (float)s/255;

            float R, G, B;
            // Zero saturation is a grey, so each channel just equals the lightness.
            if (s0 == 0)
            {
                R = l0;
                G = l0;
                B = l0;
            }
            else
            {

                //hsl到rgb的转化过程
                float temp1, temp2;
                float[] temp_RGB = { 0f, 0f, 0f };

                // temp2 is the brightest channel level and temp1 = 2*l0 - temp2 the darkest, so
                // their midpoint is always l0.
                if (l0 < 0.5f)
                {
                    temp2 = (float)(l0 * (1 + s0));
                }
                else
                {
                    temp2 = l0 + s0 - l0 * s0;
                }

                temp1 = 2 * l0 - temp2;

                //三元运算符优化过的代码
                var htk1 = h0 + (1f / 3f);
                // Red, green and blue sample the hue wheel a third apart: red a third ahead of h0,
                // blue a third behind.
                var htk2 = h0;
                var htk3 = h0 - (1f / 3f);
                // Each chained ternary moves a position below 0 or above 1 back into [0,1], and
                // the += 0 otherwise leaves it unchanged; since h0 lies in [0,1], one step is
                // enough.
                htk1 = htk1 < 0 ? ++htk1 : htk1 > 1 ? --htk1 : htk1 += 0;
                htk2 = htk2 < 0 ? ++htk2 : htk2 > 1 ? --htk2 : htk2 += 0;
                htk3 = htk3 < 0 ? ++htk3 : htk3 > 1 ? --htk3 : htk3 += 0;
                // Piecewise ramp over the wheel position: rising from temp1 to temp2 on [0,1/6),
                // flat at temp2 up to 1/2, falling back to temp1 by 2/3, and temp1 from there on.
                R = htk1 < (1f / 6f) ? temp1 + (temp2 - temp1) * 6f * htk1 : htk1 < (1f / 2f) ? temp2 : htk1 < (2f / 3f) ? temp1 + (temp2 - temp1) * 6f * ((2f / 3f) - htk1) : temp1;
                G = htk2 < (1f / 6f) ? temp1 + (temp2 - temp1) * 6f * htk2 : htk2 < (1f / 2f) ? temp2 : htk2 < (2f / 3f) ? temp1 + (temp2 - temp1) * 6f * ((2f / 3f) - htk2) : temp1;
                B = htk3 < (1f / 6f) ? temp1 + (temp2 - temp1) * 6f * htk3 : htk3 < (1f / 2f) ? temp2 : htk3 < (2f / 3f) ? temp1 + (temp2 - temp1) * 6f * ((2f / 3f) - htk3) : temp1;
            }

            // Scaling back truncates instead of rounding, so a channel worth 254.7 comes out as
            // 254.
            int R2 = (int)(R * 255);
            int G2 = (int)(G * 255);
            int B2 = (int)(B * 255);

            // Same layout Nrgb and Nrgb2 unpack: red low byte, then green, then blue.
            return R2 + G2 * 256 + B2 * 256 * 256;
        }


        /// <summary>
        /// 改变颜色
        /// </summary>
        public int Nrgb(string txt, int rgb)
        {
            // The command is split on a space, a comma or a full-width comma, for example "h 20",
            // "h,20" or "h，20". Empty tokens between separators are dropped, so "h, 20" reads as
            // "h 20". A command with no amount throws an index exception.
            string[] txts = txt.Trim().Split(new char[] { char.Parse(" "), char.Parse(","), char.Parse("，") }, StringSplitOptions.RemoveEmptyEntries).ToArray();
            // The first token names the components to shift; int.Parse on the second throws on
            // text that is not a whole number.
            string txt1 = Convert.ToString(txts[0]);
            int txt2 = int.Parse(txts[1]);

            //颜色变换
            int R = rgb % 256;
            // Bits above the third byte are ignored; e.g. 65280 unpacks to R=0, G=255, B=0.
            int G = (rgb / 256) % 256;
            int B = (rgb / 256 / 256) % 256;

            //第1步颜色转换
            int rgb1 = Rgb2Hsl(R, G, B); //转换hsl值

            // Unpacked in the same order Rgb2Hsl packs: h low, then s, then l.
            int h = rgb1 % 256;
            int s = (rgb1 / 256) % 256;
            int l = (rgb1 / 256 / 256) % 256;

            // Stays 0 (black) when the command matches none of the names below; matching is exact
            // and case-sensitive.
            int rgb2 = 0; //临时变量
            //第2步，判断类型，然后再转换成rgb输出
            if (txt1 == "h")
            {
                // Hue is clamped rather than wrapped, so shifting h=250 by 20 stops at 255.
                int _h = h + txt2; if (_h > 255) { _h = 255; } else if (_h < 0) { _h = 0; }
                // Every HSL command rebuilds the colour through Hsl2Rgb, so even an amount of 0
                // returns that reconstruction rather than the input value.
                rgb2 = Hsl2Rgb(_h, s, l);
            }
            if (txt1 == "s")
            {
                int _s = s + txt2; if (_s > 255) { _s = 255; } else if (_s < 0) { _s = 0; }
                rgb2 = Hsl2Rgb(h, _s, l);
            }
            if (txt1 == "l")
            {
                int _l = l + txt2; if (_l > 255) { _l = 255; } else if (_l < 0) { _l = 0; }
                rgb2 = Hsl2Rgb(h, s, _l);
            }
            if (txt1 == "hs")
            {
                // Combined commands add the same amount to each named component and clamp each one
                // separately; e.g. "hs 30" on h=240, s=100 gives h=255, s=130.
                int _h = h + txt2;
                int _s = s + txt2;
                if (_h > 255) { _h = 255; } else if (_h < 0) { _h = 0; }
                if (_s > 255) { _s = 255; } else if (_s < 0) { _s = 0; }
                rgb2 = Hsl2Rgb(_h, _s, l);
            }
            if (txt1 == "hl")
            {
                int _h = h + txt2;
                int _l = l + txt2;
                if (_h > 255) { _h = 255; } else if (_h < 0) { _h = 0; }
                if (_l > 255) { _l = 255; } else if (_l < 0) { _l = 0; }
                rgb2 = Hsl2Rgb(_h, s, _l);
            }
            if (txt1 == "sl")
            {
                int _s = s + txt2;
                int _l = l + txt2;
                if (_s > 255) { _s = 255; } else if (_s < 0) { _s = 0; }
                if (_l > 255) { _l = 255; } else if (_l < 0) { _l = 0; }
                rgb2 = Hsl2Rgb(h, _s, _l);
            }
            if (txt1 == "hsl")
            {
                int _h = h + txt2;
                int _s = s + txt2;
                int _l = l + txt2;
                if (_h > 255) { _h = 255; } else if (_h < 0) { _h = 0; }
                if (_s > 255) { _s = 255; } else if (_s < 0) { _s = 0; }
                if (_l > 255) { _l = 255; } else if (_l < 0) { _l = 0; }
                rgb2 = Hsl2Rgb(_h, _s, _l);
            }
            if (txt1 == "r")
            {
                // RGB commands skip the HSL round trip and repack the shifted byte with the other
                // two channels exactly as read.
                int _r = R + txt2; if (_r > 255) { _r = 255; } else if (_r < 0) { _r = 0; }
                rgb2 = _r + G * 256 + B * 256 * 256;
            }
            if (txt1 == "g")
            {
                int _g = G + txt2; if (_g > 255) { _g = 255; } else if (_g < 0) { _g = 0; }
                rgb2 = R + _g * 256 + B * 256 * 256;
            }
            if (txt1 == "b")
            {
                int _b = B + txt2; if (_b > 255) { _b = 255; } else if (_b < 0) { _b = 0; }
                rgb2 = R + G * 256 + _b * 256 * 256;
            }

            if (txt1 == "rg")
            {
                int _r = R + txt2;
                int _g = G + txt2;
                if (_r > 255) { _r = 255; } else if (_r < 0) { _r = 0; }
                if (_g > 255) { _g = 255; } else if (_g < 0) { _g = 0; }
                rgb2 = _r + _g * 256 + B * 256 * 256;
            }
            if (txt1 == "rb")
            {
                int _r = R + txt2;
                int _b = B + txt2;
                if (_r > 255) { _r = 255; } else if (_r < 0) { _r = 0; }
                if (_b > 255) { _b = 255; } else if (_b < 0) { _b = 0; }
                rgb2 = _r + G * 256 + _b * 256 * 256;
            }
            if (txt1 == "bg")
            {
                // The command name is "bg", so "gb" matches nothing and returns 0.
                int _b = B + txt2;
                int _g = G + txt2;
                if (_g > 255) { _g = 255; } else if (_g < 0) { _g = 0; }
                if (_b > 255) { _b = 255; } else if (_b < 0) { _b = 0; }
                rgb2 = R + _g * 256 + _b * 256 * 256;
            }
            if (txt1 == "rgb")
            {
                int _r = R + txt2;
                int _g = G + txt2;
                int _b = B + txt2;
                if (_r > 255) { _r = 255; } else if (_r < 0) { _r = 0; }
                if (_g > 255) { _g = 255; } else if (_g < 0) { _g = 0; }
                if (_b > 255) { _b = 255; } else if (_b < 0) { _b = 0; }
                rgb2 = _r + _g * 256 + _b * 256 * 256;
            }

            // Only one name can match, so at most one branch above has set this value.
            return rgb2;
        }



        /// <summary>
        /// 区别于上一个方法，这个用于同时出现修改多个颜色时候使用
        /// </summary>
        public int Nrgb2(string txt, int rgb, int a)
        {
            // Parsed exactly as in Nrgb, with the same exceptions on a missing or non-numeric
            // amount.
            string[] txts = txt.Trim().Split(new char[] { char.Parse(" "), char.Parse(","), char.Parse("，") }, StringSplitOptions.RemoveEmptyEntries).ToArray();
            string txt1 = Convert.ToString(txts[0]);
            // The amount is multiplied by a before any component is touched; e.g. "l 10" with a=3
            // shifts lightness by 30, and a=-1 reverses the direction.
            int txt2 = int.Parse(txts[1]) * a;


            //颜色变换
            int R = rgb % 256;
            int G = (rgb / 256) % 256;
            int B = (rgb / 256 / 256) % 256;

            //第1步颜色转换
            int rgb3 = Rgb2Hsl(R, G, B); //转换hsl值

            // Same unpacking as in Nrgb; the branches below follow Nrgb's one for one, using the
            // scaled amount.
            int h = rgb3 % 256;
            int s = (rgb3 / 256) % 256;
            int l = (rgb3 / 256 / 256) % 256;

            int rgb2 = 0; //临时变量
            //第2步，判断类型，然后再转换成rgb输出
            if (txt1 == "h")
            {
                // Clamping happens after scaling, so a large a cannot push a component past 0 or
                // 255.
                int _h = h + txt2; if (_h > 255) { _h = 255; } else if (_h < 0) { _h = 0; }
                rgb2 = Hsl2Rgb(_h, s, l);
            }
            if (txt1 == "s")
            {
                int _s = s + txt2; if (_s > 255) { _s = 255; } else if (_s < 0) { _s = 0; }
                rgb2 = Hsl2Rgb(h, _s, l);
            }
            if (txt1 == "l")
            {
                int _l = l + txt2; if (_l > 255) { _l = 255; } else if (_l < 0) { _l = 0; }
                rgb2 = Hsl2Rgb(h, s, _l);
            }
            if (txt1 == "hs")
            {
                int _h = h + txt2;
                int _s = s + txt2;
                if (_h > 255) { _h = 255; } else if (_h < 0) { _h = 0; }
                if (_s > 255) { _s = 255; } else if (_s < 0) { _s = 0; }
                rgb2 = Hsl2Rgb(_h, _s, l);
            }
            if (txt1 == "hl")
            {
                int _h = h + txt2;
                int _l = l + txt2;
                if (_h > 255) { _h = 255; } else if (_h < 0) { _h = 0; }
                if (_l > 255) { _l = 255; } else if (_l < 0) { _l = 0; }
                rgb2 = Hsl2Rgb(_h, s, _l);
            }
            if (txt1 == "sl")
            {
                int _s = s + txt2;
                int _l = l + txt2;
                if (_s > 255) { _s = 255; } else if (_s < 0) { _s = 0; }
                if (_l > 255) { _l = 255; } else if (_l < 0) { _l = 0; }
                rgb2 = Hsl2Rgb(h, _s, _l);
            }
            if (txt1 == "hsl")
            {
                int _h = h + txt2;
                int _s = s + txt2;
                int _l = l + txt2;
                if (_h > 255) { _h = 255; } else if (_h < 0) { _h = 0; }
                if (_s > 255) { _s = 255; } else if (_s < 0) { _s = 0; }
                if (_l > 255) { _l = 255; } else if (_l < 0) { _l = 0; }
                rgb2 = Hsl2Rgb(_h, _s, _l);
            }


            // As in Nrgb, RGB commands repack the bytes directly without passing through Hsl2Rgb.
            if (txt1 == "r")
            {
                int _r = R + txt2; if (_r > 255) { _r = 255; } else if (_r < 0) { _r = 0; }
                rgb2 = _r + G * 256 + B * 256 * 256;
            }
            if (txt1 == "g")
            {
                int _g = G + txt2; if (_g > 255) { _g = 255; } else if (_g < 0) { _g = 0; }
                rgb2 = R + _g * 256 + B * 256 * 256;
            }
            if (txt1 == "b")
            {
                int _b = B + txt2; if (_b > 255) { _b = 255; } else if (_b < 0) { _b = 0; }
                rgb2 = R + G * 256 + _b * 256 * 256;
            }
            if (txt1 == "rg")
            {
                int _r = R + txt2;
                int _g = G + txt2;
                if (_r > 255) { _r = 255; } else if (_r < 0) { _r = 0; }
                if (_g > 255) { _g = 255; } else if (_g < 0) { _g = 0; }
                rgb2 = _r + _g * 256 + B * 256 * 256;
            }
            if (txt1 == "rb")
            {
                int _r = R + txt2;
                int _b = B + txt2;
                if (_r > 255) { _r = 255; } else if (_r < 0) { _r = 0; }
                if (_b > 255) { _b = 255; } else if (_b < 0) { _b = 0; }
                rgb2 = _r + G * 256 + _b * 256 * 256;
            }
            if (txt1 == "bg")
            {
                int _b = B + txt2;
                int _g = G + txt2;
                if (_g > 255) { _g = 255; } else if (_g < 0) { _g = 0; }
                if (_b > 255) { _b = 255; } else if (_b < 0) { _b = 0; }
                rgb2 = R + _g * 256 + _b * 256 * 256;
            }
            if (txt1 == "rgb")
            {
                int _r = R + txt2;
                int _g = G + txt2;
                int _b = B + txt2;
                if (_r > 255) { _r = 255; } else if (_r < 0) { _r = 0; }
                if (_g > 255) { _g = 255; } else if (_g < 0) { _g = 0; }
                if (_b > 255) { _b = 255; } else if (_b < 0) { _b = 0; }
                rgb2 = _r + _g * 256 + _b * 256 * 256;
            }

            // Unknown commands still return 0 here, whatever a is.
            return rgb2;
        }

    }
}
