/*
 * Turns slide shapes into image files or bitmaps by copying each shape to the clipboard. It then
 * reads back either a metafile through raw user32 calls or an image through the Windows Forms
 * clipboard. It also offers pixel helpers for blending two pictures: ImageSize finds where two
 * centred bitmaps overlap and the offsets into each, Pcut mixes two colours 90/10, and ResizeImage
 * rescales a bitmap. Both blur routines take their weights from gaussianBlurkernel, built with the
 * same radius they loop over. The class keeps no state; the only thing shared is the system
 * clipboard, which each export overwrites through Shape.Copy before reading it.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace OneKeyTools_WPS
{
    /// <summary>
    /// Has no fields, so any instance works and the methods do not depend on one another's calls.
    /// </summary>
    class PicBlending
    {
        /// <summary>
        /// Raw user32 clipboard entry points; the metafile readers below open the clipboard with no
        /// owner window, fetch a handle by format number and close it again, and other programs
        /// cannot open the clipboard in between.
        /// </summary>
        public static class Win32ClipboardAPI
        {
            /// <summary>
            /// 打开剪贴板
            /// <para>若要在成功返回后关闭剪贴板，应用程序必须调用CloseClipboard函数。</para>
            /// <para>HWND hWndNewOwner 句柄。与剪贴板关联的窗口。如果应用程序指定NULL，则OpenClipboard将剪贴板与当前任务相关联。</para>
            /// </summary>
            /// <param name="hWndNewOwner"></param>
            /// <returns></returns>
            [DllImport(@"user32.dll")]
            public static extern bool OpenClipboard(IntPtr hWndNewOwner);

            /// <summary>
            /// 清空剪贴板内容。
            /// <para>flags值		含义</para>
            /// <para>CF_BITMAP		位图句柄（HBITMAP 类型）</para>
            /// <para>CF_DIB		由BITMAPINFO和BITMAPIV5HEADER结构组成的内存块</para>
            /// <para>CF_DIBV5      由BITMAPINFO和BITMAP1V结构组成的内存块</para>
            /// <para>CF_DIF        软件艺术家数据交换格式</para>
            /// <para>CF_DSPBITMAP  位图显示格式相關的位图句柄</para>
            /// <para>CF_DSPENHMETAFILE 增强型图元文件显示格式。</para>
            /// <para>CF_DSPMETAFILEPICT    图元文件显示格式，此数据包括METAFILEPICT结构的句柄。</para>
            /// <para>CF_DSPTEXT    文本格式与CF_TEXT相关联。</para>
            /// <para>CF_ENHMETAFILE    增强型图元文件。</para>
            /// <para>CF_GDIOBJFIRST~CF_GDIOBJLAST  具有从指定范围的任何值的启动的GDI对象的应用程序定义的格式。</para>
            /// <para>CF_HDROP  指向HDROP类型的结构的指针。</para>
            /// <para>CF_LOCALE 数据是LCID类型的区域设置标识符。</para>
            /// <para>CF_MAX    一个大于任何有效格式最大值的值。</para>
            /// <para>CF_METAFILEPICT   由METAFILEPICT结构组成的内存块。</para>
            /// <para>CF_OEMTEXT    由OEM功能机集合的字符集组成的文本格式。</para>
            /// <para>CF_OWNERDISPLAY   拥有剪贴板的窗口负责绘制剪贴板的内容。</para>
            /// <para>CF_PALETTE    指定剪贴板中数据的颜色的调色板。</para>
            /// <para>CF_PENDATA    用于笔输入的数据。</para>
            /// <para>CF_PRIVATEFIRST~CF_PRIVATELAST    具有从指定范围内的任何值开始的句柄的应用程序定义的格式。</para>
            /// <para>CF_RIFF   表示音频数据更复杂的格式。</para>
            /// <para>CF_SYLK       微软符号链接（SYLK）格式。</para>
            /// <para>CF_TEXT   带有回车和换行符的文本格式（请参阅备注）。</para>
            /// <para>CF_TIFF   标记图像文件格式。</para>
            /// <para>CF_UNICODETEXT    Unicode文本格式（请参阅备注部分）。</para>
            /// <para>CF_WAVE       代表音频数据的Microsoft波形格式。</para>
            /// <para>functions		您可以调用GetClipboardFormatName函数以获取已注册剪贴板格式的名称。</para>
            /// </summary>
            /// <returns></returns>
            [DllImport(@"user32.dll")]
            public static extern bool EmptyClipboard();


            /// <summary>
            /// 从剪贴板获取指定格式的数据。
            /// 如果剪贴板格式是注册格式，或者它是早些时候未指定的或合成的格式，剪贴板负责合成没有直接提供的格式的数据。 例如，如果剪贴板包含CF_DIB数据，则系统可以通过转换这些数据合成CF_PALETTE格式。
            /// <para>返回句柄指向剪贴板上格式指定的数据</para>
            /// </summary>
            /// <param name="uFormat"></param>
            /// <returns>参数为 CF_BITMAP	位图句柄（HBITMAP 类型）的时候返回该句柄</returns>
            [DllImport(@"user32.dll")]
            public static extern IntPtr GetClipboardData(uint uFormat);

            /// <summary>
            /// 将数据放置在具有指定格式的剪贴板上。剪贴板提供了存储数据的句柄。
            /// </summary>
            /// <param name="uFormat">
            /// CF_BITMAP  位图句柄（HBITMAP 类型）
            /// <para>CF_DIB		由BITMAPINFO和BITMAPIV5HEADER结构组成的内存块</para>
            /// <para>CF_DIBV5      由BITMAPINFO和BITMAP1V结构组成的内存块</para>
            /// <para>CF_DIF        软件艺术家数据交换格式</para></param>
            /// <param name="hMem">要设置为剪贴板数据的句柄。 如果数据是GlobalAlloc函数返回的内存对象的句柄，则值必须为GMEM_MOVEABLE标志。 参数可能为NULL。请参阅备注</param>
            /// <returns>返回 句柄，指向剪贴板上格式指定的数据</returns>
            [DllImport(@"user32.dll")]
            public static extern IntPtr SetClipboardData(uint uFormat, IntPtr hMem);

            /// <summary>
            /// 关闭剪贴板。
            /// </summary>
            /// <returns></returns>

            [DllImport(@"user32.dll")]
            public static extern bool CloseClipboard();

            /// <summary>
            /// 枚举剪贴板支持的格式
            /// </summary>
            /// <param name="format">系统已知的剪贴板格式</param>
            /// <returns></returns>
            [DllImport(@"user32.dll")]
            public static extern uint EnumClipboardFormats(uint format);


            /// <summary>
            /// 检索剪贴板格式的名称以获得自定义的剪贴板格式（包括已注册或专用的唯一格式）
            /// </summary>
            /// <param name="format">类型格式Type（例如id = CFHex(0x003E)）</param>
            /// <param name="lpszFormatName">将格式名接收到缓冲区</param>
            /// <param name="cchMaxCount">CchMaxCount参数指定lpszFormatName参数指向的缓冲区的长度（以TCHAR为单位）。 如果格式名称的字符串超过缓冲区的长度，则该字符串将被截断</param>
            /// <returns></returns>
            [DllImport(@"user32.dll")]
            public static extern int GetClipboardFormatName(uint format,[Out] StringBuilder lpszFormatName, int cchMaxCount);


            /// <summary>
            /// 设置自定义或已注册的剪贴板格式。
            /// </summary>
            /// <param name="lpszFormat">formatstring为文本</param>
            /// <returns>已注册的剪贴板格式在系统标准数据格式之外。</returns>
            [DllImport(@"user32.dll", SetLastError = true)]
            public static extern uint RegisterClipboardFormat(string lpszFormat);
        }
        /// <summary>
        /// Copies the shape so the clipboard holds its drawing, then saves the clipboard metafile
        /// to EmfPath; any exception yields false, and the finally block closes the clipboard on
        /// both paths.
        /// </summary>
        public bool ExportEmf(PowerPoint.Shape Shape, string EmfPath)
        {
            Shape.Copy();
            try
            {
                Win32ClipboardAPI.OpenClipboard(IntPtr.Zero);

                // The false argument keeps the Metafile from deleting a handle that the clipboard
                // still owns; the clone is what gets saved and disposed.
                Metafile metaFile = (Metafile)(new Metafile(Win32ClipboardAPI.GetClipboardData(14u), false)).Clone();
                metaFile.Save(EmfPath);
                metaFile.Dispose();

                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                Win32ClipboardAPI.CloseClipboard();
            }
        }
        /// <summary>
        /// Same clipboard path as ExportEmf, but rasterizes the metafile into a Bitmap at its
        /// default size and writes that as PNG.
        /// </summary>
        public bool ExportPNG(PowerPoint.Shape Shape, string PNGPath)
        {
            Shape.Copy();
            try
            {
                Win32ClipboardAPI.OpenClipboard(IntPtr.Zero);

                Metafile metaFile = (Metafile)(new Metafile(Win32ClipboardAPI.GetClipboardData(14u), false)).Clone();
                Bitmap bmp = new Bitmap(metaFile);
                bmp.Save(PNGPath, System.Drawing.Imaging.ImageFormat.Png);
                bmp.Dispose();
                metaFile.Dispose();
                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                Win32ClipboardAPI.CloseClipboard();
            }
        }
        /// <summary>
        /// Uses the Windows Forms clipboard, so no Open/Close pairing is needed; when the clipboard
        /// holds no image GetImage gives null, Save throws, and the method returns false.
        /// </summary>
        public bool ExportTIFF(PowerPoint.Shape Shape, string TIFFPath)
        {

            Shape.Copy();
            try
            {
                Image image;
                image = Clipboard.GetImage();
                image.Save(TIFFPath, System.Drawing.Imaging.ImageFormat.Tiff);
                image.Dispose();
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Same flow as ExportTIFF with JPEG output; JPEG stores no alpha channel.
        /// </summary>
        public bool ExportJPG(PowerPoint.Shape Shape, string JPGPath)
        {
            Shape.Copy();
            try
            {
                Image image;
                image = Clipboard.GetImage();
                image.Save(JPGPath, System.Drawing.Imaging.ImageFormat.Jpeg);
                image.Dispose();
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Writes the shape's metafile to EmfPath and loads it back as a Bitmap, returning null on
        /// any failure. The clipboard is closed as soon as the file is saved, so the drawing steps
        /// run without holding it; the catch closes it again for failures that come first.
        /// </summary>
        public Bitmap GetBitmap(PowerPoint.Shape Shape, string EmfPath)
        {
            Shape.Copy();
            Bitmap bmp = null;
            try
            {
                Win32ClipboardAPI.OpenClipboard(IntPtr.Zero);
                Metafile metaFile = (Metafile)(new Metafile(Win32ClipboardAPI.GetClipboardData(14u), false)).Clone();

                metaFile.Save(EmfPath);
                metaFile.Dispose();
                Win32ClipboardAPI.CloseClipboard();

                // Loading from the path rasterizes the EMF; a Bitmap built from a file keeps that
                // file locked until the Bitmap is disposed.
                bmp = new Bitmap(EmfPath);

                // Redraws the bitmap onto itself at the origin with high-quality settings; its
                // pixel size does not change.
                Graphics g = Graphics.FromImage(bmp);
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;//指定双三次插值法
                g.SmoothingMode = SmoothingMode.HighQuality; //指定高质量、低速度呈现。
                g.CompositingQuality = CompositingQuality.HighQuality;
                g.DrawImage(bmp, 0, 0);
                g.Dispose();
            }
            catch
            {
                Win32ClipboardAPI.CloseClipboard();
                bmp = null;
            }
            return bmp;
        }
        /// <summary>
        /// Draws the whole source scaled into a new newW by newH canvas with bicubic filtering. The
        /// source is disposed on success, so callers must use only the returned bitmap. Sizes are
        /// truncated: 120.9 by 80.2 gives 120 by 80. A size that truncates to zero makes the Bitmap
        /// constructor throw, so the method returns null.
        /// </summary>
        public Bitmap ResizeImage(Bitmap bmp, float newW, float newH)
        {
            try
            {
                Bitmap b = new Bitmap((int)newW, (int)newH);
                Graphics g = Graphics.FromImage(b);
                //设置画布的描绘质量         
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                g.SmoothingMode = SmoothingMode.HighQuality;
                g.CompositingQuality = CompositingQuality.HighQuality;
                g.DrawImage(bmp, new Rectangle(0, 0, (int)newW, (int)newH), new Rectangle(0, 0, bmp.Width, bmp.Height), GraphicsUnit.Pixel);
                g.Dispose();
                bmp.Dispose();
                return b;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Treats each bitmap as centred on its shape and returns the overlap region as {width,
        /// height, x offset into bmp1, y offset into bmp1, x offset into bmp2, y offset into bmp2},
        /// or null on an exception.
        /// </summary>
        public int[] ImageSize(PowerPoint.Shape npic1, PowerPoint.Shape npic2, Bitmap bmp1, Bitmap bmp2)
        {
            try
            {
                // Left edges are the shape centre minus half the bitmap width; the half is integer
                // division, so a 101-pixel width counts as 50.
                float x1 = npic1.Left + npic1.Width / 2 - bmp1.Width / 2;
                float x2 = npic2.Left + npic2.Width / 2 - bmp2.Width / 2;
                float y1 = npic1.Top + npic1.Height / 2 - bmp1.Height / 2;
                float y2 = npic2.Top + npic2.Height / 2 - bmp2.Height / 2;

                // Right edges add the same truncated half, so a span can be one pixel short of the
                // bitmap width.
                float x1_r = npic1.Left + npic1.Width / 2 + bmp1.Width / 2;
                float x2_r = npic2.Left + npic2.Width / 2 + bmp2.Width / 2;
                float y1_r = npic1.Top + npic1.Height / 2 + bmp1.Height / 2;
                float y2_r = npic2.Top + npic2.Height / 2 + bmp2.Height / 2;

                int img_width = 0;
                int img_height = 0;
                int x_start = 0;
                int y_start = 0;
                int x_start2 = 0;
                int y_start2 = 0;

                //情况1：
                if (x2 < x1 && x2_r > x1)
                {
                    x_start = 0;
                    img_width = (int)(x2_r - x1);
                    x_start2 = (int)(x1 - x2);
                }
                //情况2
                if (x2 >= x1 && x2_r <= x1_r)
                {
                    x_start = (int)(x2 - x1);
                    img_width = bmp2.Width;
                    x_start2 = 0;
                }
                // 情况3
                if (x2 < x1_r && x2_r > x1_r)
                {
                    x_start = (int)(x2 - x1);
                    img_width = (int)(x1_r - x2);
                    x_start2 = 0;
                }

                //情况4

                if (x2 < x1 && x2_r > x1_r)
                {
                    x_start = 0;
                    img_width = bmp1.Width;
                    x_start2 = (int)(x1 - x2);
                }



                // The same four cases vertically, in the same order, so the both-sides case again
                // wins.
                if (y2 < y1 && y2_r > y1)
                {
                    y_start = 0;
                    img_height = (int)(y2_r - y1);
                    y_start2 = (int)(y1 - y2);
                }

                if (y2 >= y1 && y2_r <= y1_r)
                {
                    y_start = (int)(y2 - y1);
                    img_height = bmp2.Height;
                    y_start2 = 0;
                }

                if (y2 < y1_r && y2_r > y1_r)
                {
                    y_start = (int)(y2 - y1);
                    img_height = (int)(y1_r - y2);
                    y_start2 = 0;
                }
                if (y2 < y1 && y2_r > y1_r)
                {
                    y_start = 0;
                    img_height = bmp1.Height;
                    y_start2 = (int)(y1 - y2);
                }
                // A gap on either axis, including edges that only touch, discards the case results
                // and marks no overlap with width -1 and every offset 0.
                if (x2_r <= x1 || x2 >= x1_r || y2_r <= y1 || y2 >= y1_r)
                {
                    img_width = -1;
                    img_height = 0;
                    x_start = 0;
                    y_start = 0;
                    x_start2 = 0;
                    y_start2 = 0;
                }
                int[] ppp = new int[] { img_width, img_height, x_start, y_start, x_start2, y_start2 };
                return ppp;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Mixes 90 percent of color2 with 10 percent of color3 per channel, alpha included, using
        /// integer division on each term: R values of 200 and 55 give 180 + 5 = 185. Each sum is at
        /// most 229 + 25, so FromArgb never gets a value above 255.
        /// </summary>
        public Color Pcut(Color color2, Color color3)
        {
            int colorR = color2.R * 9 / 10 + color3.R / 10;
            int colorG = color2.G * 9 / 10 + color3.G / 10;
            int colorB = color2.B * 9 / 10 + color3.B / 10;

            int colorA = color2.A * 9 / 10 + color3.A / 10;
            return Color.FromArgb(colorA, colorR, colorG, colorB);
        }
        /// <summary>
        /// Blurs into a new 32bpp ARGB bitmap with a (2*radius+1) squared kernel from
        /// gaussianBlurkernel, where sigma acts as the variance, and returns it, or null on
        /// failure. The input bitmap is disposed on success, so callers must not use it afterwards.
        /// </summary>
        public unsafe Bitmap GasBlur(Bitmap bitmap, int radius, int sigma)
        {
            if (bitmap == null)
            {
                return null;
            }
            try
            {
                int width = bitmap.Width;
                int height = bitmap.Height;
                double[] kernel = gaussianBlurkernel(radius, sigma);
                Bitmap desBitmap = new Bitmap(width, height, PixelFormat.Format32bppArgb);
                // Both bitmaps are locked as 32bpp ARGB, so each pixel is four bytes in memory
                // order B, G, R, A, and the byte indexes 0 to 3 below follow that order.
                BitmapData bitmapData = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
                BitmapData bitmapData2 = desBitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
                byte* ptr = (byte*)(void*)bitmapData.Scan0;
                byte* ptr2 = (byte*)(void*)bitmapData2.Scan0;
                int stride = bitmapData.Stride;
                for (int i = 0; i < height; i++)
                {
                    for (int j = 0; j < width; j++)
                    {
                        double num = 0.0;
                        double num2 = 0.0;
                        double num3 = 0.0;
                        double num4 = 0.0;
                        // Pixels within radius of any edge take the path that checks each
                        // neighbour; interior pixels can address every neighbour directly.
                        if ((j < radius) || (j >= (width - radius)) || (i < radius) || (i >= (height - radius)))
                        {
                            int num5 = 0;
                            for (int k = -radius; k <= radius; k++)
                            {
                                for (int l = -radius; l <= radius; l++)
                                {
                                    byte* ptr3;
                                    // A neighbour past the left or right edge is mirrored about
                                    // the current pixel, using offset -k instead of k. At column 0
                                    // with radius 2, offset -2 reads column 2. The mirror stays
                                    // inside the image only while radius is below the width, and
                                    // likewise for rows.
                                    if ((j + k) < 0 || (j + k) >= width)
                                    {
                                        ptr3 = ptr - k * 4;
                                    }
                                    else
                                    {
                                        ptr3 = ptr + k * 4;
                                    }
                                    if ((i + l) < 0 || (i + l) >= height)
                                    {
                                        ptr3 -= l * stride;
                                    }
                                    else
                                    {
                                        ptr3 += l * stride;
                                    }
                                    // Alpha is summed unweighted and later divided by the window
                                    // size, a plain box average, while the colour channels use
                                    // kernel weights; num holds red, num2 green and num3 blue.
                                    num4 += ptr3[3];
                                    num += ptr3[2] * kernel[num5];
                                    num2 += ptr3[1] * kernel[num5];
                                    num3 += *ptr3 * kernel[num5];
                                    num5++;
                                }
                            }
                        }
                        else
                        {
                            int num6 = 0;
                            for (int m = -radius; m <= radius; m++)
                            {
                                for (int n = -radius; n <= radius; n++)
                                {
                                    // Column offset m runs in the outer loop and row offset n in
                                    // the inner one, matching the border path, so the weight index
                                    // lines up in both paths.
                                    byte* ptr4 = ptr + stride * n + m * 4;
                                    num4 += ptr4[3];
                                    num += ptr4[2] * kernel[num6];
                                    num2 += ptr4[1] * kernel[num6];
                                    num3 += *ptr4 * kernel[num6];
                                    num6++;
                                }
                            }
                        }
                        // With radius 1 the window holds 9 pixels, so alpha becomes the mean of 9
                        // values. The normalized kernel keeps the colour sums within 0 to 255
                        // before the byte casts.
                        num4 /= Math.Pow((double)(2 * radius + 1), 2.0);
                        *ptr2 = (byte)num3;
                        ptr2[1] = (byte)num2;
                        ptr2[2] = (byte)num;
                        ptr2[3] = (byte)num4;
                        ptr += 4;
                        ptr2 += 4;
                    }
                    // Skips any row padding; both bitmaps share size and format, so the source
                    // stride serves for the destination too.
                    ptr += bitmapData.Stride - width * 4;
                    ptr2 += bitmapData.Stride - width * 4;
                }
                bitmap.UnlockBits(bitmapData);
                bitmap.Dispose();
                desBitmap.UnlockBits(bitmapData2);
                return desBitmap;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Blurs packed integer pixels stored row by row, w per row over h rows; x walks rows and y
        /// walks columns. Out-of-range neighbours are mirrored about the current pixel, as in
        /// GasBlur. Each output is a gray value from the blurred low byte, copied into bits 0 to 23
        /// with the top byte left zero.
        /// </summary>
        public int[] gaussianBlur(int[] src, int w, int h, int r, double sigma2)
        {
            double[] kernel = gaussianBlurkernel(r, sigma2);
            // i4 is 2r+1, the length of a kernel row; r=2 gives 5.
            int i4 = r << 1 | 1;
            int[] result = new int[src.Length];
            for (int x = 0; x < h; x++)
            {
                for (int y = 0; y < w; y++)
                {
                    double sumB = 0;
                    double sumG = 0;
                    double sumR = 0;
                    for (int x1 = -r; x1 <= r; x1++)
                    {
                        for (int y1 = -r; y1 <= r; y1++)
                        {
                            //卷积核
                            double w1 = kernel[(x1 + r) * i4 + y1 + r];
                            // Neighbour row X and column Y; a mirror such as Y = 2*y - Y turns
                            // column -1 at y=0 into column 1.
                            int X = x + x1;
                            int Y = y + y1;
                            if (Y < 0 || Y >= w)
                            {
                                Y = 2 * y - Y;
                            }
                            if (X < 0 || X >= h)
                            {
                                X = 2 * x - X;
                            }
                            // Bits 16 to 23, 8 to 15 and 0 to 7 are pulled out separately, but
                            // only the low-byte sum feeds the output.
                            int sum = src[X * w + Y];
                            sumB += ((sum >> 16) & 0xff) * w1;
                            sumG += ((sum >> 8) & 0xff) * w1;
                            sumR += ((sum >> 0) & 0xff) * w1;
                        }
                    }
                    // Truncates the weighted sum, so 127.9 becomes 127.
                    int gray = (int)sumR;
                    result[x * w + y] = gray << 16 | gray << 8 | gray;
                }
            }
            return result;
        }

        /// <summary>
        /// Builds a (2r+1) by (2r+1) Gaussian weight table in row-major order using
        /// exp(-(X²+Y²)/(2*sigma2)) / (2π*sigma2), then divides by the total so the weights sum to
        /// 1. For r=1 and sigma2=1 the centre gets about 0.204, each side about 0.124 and each
        /// corner about 0.075.
        /// </summary>
        public double[] gaussianBlurkernel(int r, double sigma2)
        {
            //2倍半径+1=直径
            int size = (r << 1) + 1;
            double[] kernel = new double[size * size];
            // sigma2 acts as the variance; a value of zero makes s and p zero, and every weight
            // NaN.
            double s = sigma2 * 2;
            double p = s * Math.PI;
            double sumW = 0;
            double w;
            for (int i = 0; i < size; i++)
            {
                for (int j = 0; j < size; j++)
                {
                    int X = j - r;
                    int Y = i - r;
                    // The distance term divides an int by a double, so it is not truncated.
                    w = Math.Exp(-((X * X + Y * Y) / s)) / p;
                    kernel[i * size + j] = w; sumW += w;
                }
            }
            // Normalizing cancels the 1/p factor and the cut-off tails, so a blur keeps overall
            // brightness and a full window of 255 stays 255.
            for (int i = 0; i < kernel.Length; i++)
            {
                kernel[i] /= sumW;
            }
            return kernel;
        }
    }
}
