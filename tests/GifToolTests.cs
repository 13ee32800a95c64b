/*
 * Drives the GIF tool end to end. A ribbon click opens its form, and the test fills the image list
 * and interval through the form's own controls and clicks create. It then reads the written GIF
 * back with System.Drawing to check the frame count, size, loop count, each frame's colour and
 * delay. The output name in the elements folder comes from the number of files already there and
 * is bumped past a name that exists, which the second create checks.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace OneKeyTools_WPS.Tests
{
    public class GifToolTests
    {
        /// <summary>
        /// Saves a solid-colour PNG of the given size and returns its full path.
        /// </summary>
        private static string Picture(string folder, string name, Color color, int width, int height)
        {
            string file = Path.Combine(folder, name);
            using (Bitmap bmp = new Bitmap(width, height))
            {
                using (Graphics g = Graphics.FromImage(bmp)) { g.Clear(color); }
                bmp.Save(file, ImageFormat.Png);
            }
            return file;
        }

        [Fact]
        public void GifToolWritesTheListedImagesAsALoopingGifInTheElementsFolder()
        {
            Host host = new Host();
            string dir = Path.Combine(Path.GetTempPath(), "giftool-" + Guid.NewGuid().ToString("N"));
            string folder = Path.Combine(dir, "deck 的元素");
            Directory.CreateDirectory(folder);
            // An empty file whose content is never read: it makes one file in the folder, so the
            // first GIF is named deck_2.gif.
            File.WriteAllText(Path.Combine(folder, "deck_1.jpg"), "");
            host.App.ActivePresentation.Path = dir;
            host.App.ActivePresentation.Name = "deck.pptx";
            host.Click("GIFTool");
            // Click returns with the tool's form still open, so the form is taken from the open
            // forms; Single fails if none or more than one is open.
            Form form = System.Windows.Forms.Application.OpenForms.Cast().OfType<GIFTool>().Single();
            // Find searches nested containers too, and Single requires exactly one control with
            // that name.
            Func<string, Control> find = name => form.Controls.Find(name, true).Single();
            try
            {
                // The third picture has another size: it is drawn to the first one's 40 x 30.
                ((ListBox)find("listImages")).Items.AddRange(new object[] {
                    Picture(dir, "1.png", Color.Red, 40, 30), Picture(dir, "2.png", Color.Lime, 40, 30), Picture(dir, "3.png", Color.Blue, 8, 6) });
                ((NumericUpDown)find("numInterval")).Value = 300;
                // Mono cannot start a command line that ends in "\" (the folder does, as in the
                // exports): opening the folder throws there, after the GIF is written.
                Assert.Throws<Win32Exception>(() => Host.Messages(((Button)find("btnCreate")).PerformClick));

                using (Bitmap gif = new Bitmap(Path.Combine(folder, "deck_2.gif")))
                {
                    Assert.Equal(3, gif.GetFrameCount(FrameDimension.Time));
                    Assert.Equal(new Size(40, 30), gif.Size);
                    Assert.Equal(new byte[] { 0, 0 }, gif.GetPropertyItem(0x5101).Value); // LoopCount: endless
                    // Per frame: its colour and its FrameDelay in 1/100 s.
                    for (int i = 0; i < 3; i++)
                    {
                        gif.SelectActiveFrame(FrameDimension.Time, i);
                        // (20, 15) is the centre of each 40 x 30 frame.
                        Assert.Equal(new[] { Color.Red, Color.Lime, Color.Blue }[i].ToArgb(), gif.GetPixel(20, 15).ToArgb());
                        // An interval of 300 ms in the GIF unit of 1/100 s gives 30 for every
                        // frame.
                        Assert.Equal(30, BitConverter.ToInt32(gif.GetPropertyItem(0x5100).Value, 0));
                    }
                }

                // With deck_1.jpg gone the count alone gives deck_2.gif again: that name is taken, so deck_3.gif.
                File.Delete(Path.Combine(folder, "deck_1.jpg"));
                Assert.Throws<Win32Exception>(() => Host.Messages(((Button)find("btnCreate")).PerformClick));
                Assert.True(File.Exists(Path.Combine(folder, "deck_3.gif")));

                ((Button)find("btnClear")).PerformClick();
                Assert.Equal(new[] { "请先添加图片" }, Host.Messages(((Button)find("btnCreate")).PerformClick));
                // Only deck_2.gif and deck_3.gif remain: deck_1.jpg was deleted and the empty list
                // wrote nothing.
                Assert.Equal(2, Directory.GetFiles(folder).Length);
            }
            finally
            {
                form.Close();
                Directory.Delete(dir, true);
            }
        }
    }
}
