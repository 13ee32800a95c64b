// A small stand-in replacement for the Gif.Components library, written from the window's calls (GIFTool.cs).
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;

namespace Gif.Components
{
    /// <summary>
    /// Writes an animated GIF89a file: every frame gets its own 256-entry colour table (its exact
    /// colours when it has 256 or fewer, else the nearest of a 6-7-6 palette), its delay in a
    /// graphic control extension and LZW-compressed pixels. Frames take the first frame's size.
    /// </summary>
    public class AnimatedGifEncoder
    {
        private Stream fs;
        private int width, height, delay, repeat = -1;

        public void Start(string file)
        {
            fs = new FileStream(file, FileMode.Create, FileAccess.Write);
            Bytes(71, 73, 70, 56, 57, 97); // "GIF89a"
        }

        /// <summary>The delay after each frame, in milliseconds (stored in 1/100 s).</summary>
        public void SetDelay(int ms)
        {
            delay = (int)System.Math.Round(ms / 10.0f);
        }

        /// <summary>How often the animation plays again: 0 loops forever, -1 (the default) plays once.</summary>
        public void SetRepeat(int count)
        {
            repeat = count;
        }

        public void AddFrame(Image image)
        {
            if (width == 0)
            {
                width = image.Width;
                height = image.Height;
                // Logical screen descriptor: no global colour table, 8-bit colour resolution.
                Word(width); Word(height); Bytes(0x70, 0, 0);
                if (repeat >= 0)
                {
                    Bytes(0x21, 0xFF, 11);
                    foreach (char c in "NETSCAPE2.0") { fs.WriteByte((byte)c); }
                    Bytes(3, 1); Word(repeat); Bytes(0);
                }
            }
            int[] argb = new int[width * height];
            using (Bitmap bmp = new Bitmap(width, height, PixelFormat.Format32bppArgb))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.White);
                    g.DrawImage(image, 0, 0, width, height);
                }
                BitmapData data = bmp.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
                for (int y = 0; y < height; y++)
                {
                    Marshal.Copy(data.Scan0 + y * data.Stride, argb, y * width, width);
                }
                bmp.UnlockBits(data);
            }
            byte[] table = new byte[256 * 3];
            byte[] pixels = Quantise(argb, table);
            Bytes(0x21, 0xF9, 4, 0); Word(delay); Bytes(0, 0);    // graphic control extension
            Bytes(0x2C); Word(0); Word(0); Word(width); Word(height); Bytes(0x87); // local table of 256
            fs.Write(table, 0, table.Length);
            Lzw(pixels);
        }

        public void Finish()
        {
            Bytes(0x3B);
            fs.Close();
        }

        private static byte[] Quantise(int[] argb, byte[] table)
        {
            Dictionary<int, byte> index = new Dictionary<int, byte>();
            foreach (int c in argb)
            {
                int rgb = c & 0xFFFFFF;
                if (index.ContainsKey(rgb)) { continue; }
                if (index.Count == 256) { index = null; break; }
                index[rgb] = (byte)index.Count;
            }
            byte[] pixels = new byte[argb.Length];
            if (index != null)
            {
                foreach (KeyValuePair<int, byte> e in index)
                {
                    Rgb(table, e.Value, e.Key >> 16, e.Key >> 8, e.Key);
                }
                for (int i = 0; i < argb.Length; i++) { pixels[i] = index[argb[i] & 0xFFFFFF]; }
                return pixels;
            }
            // 6 levels of red, 7 of green, 6 of blue; each channel rounds to its nearest level.
            for (int i = 0; i < 252; i++)
            {
                Rgb(table, i, i / 42 * 51, i / 6 % 7 * 255 / 6, i % 6 * 51);
            }
            for (int i = 0; i < argb.Length; i++)
            {
                int r = (argb[i] >> 16) & 0xFF, g = (argb[i] >> 8) & 0xFF, b = argb[i] & 0xFF;
                pixels[i] = (byte)((r * 5 + 127) / 255 * 42 + (g * 6 + 127) / 255 * 6 + (b * 5 + 127) / 255);
            }
            return pixels;
        }

        private static void Rgb(byte[] table, int i, int r, int g, int b)
        {
            table[i * 3] = (byte)r;
            table[i * 3 + 1] = (byte)g;
            table[i * 3 + 2] = (byte)b;
        }

        // Variable-width LZW with 8-bit minimum code size: clear 256, end 257, codes grow from 9
        // to 12 bits, and a full table (4096 codes) is followed by a clear code.
        private void Lzw(byte[] pixels)
        {
            const int clear = 256, end = 257;
            List<byte> output = new List<byte>();
            int size = 9, next = 258, bits = 0, buffer = 0;
            Dictionary<int, int> codes = new Dictionary<int, int>();
            System.Action<int> emit = code =>
            {
                buffer |= code << bits;
                for (bits += size; bits >= 8; bits -= 8, buffer >>= 8) { output.Add((byte)buffer); }
                if (code == clear) { size = 9; }
                else if (next == 1 << size && size < 12) { size++; }
            };
            emit(clear);
            int prefix = pixels[0];
            for (int i = 1; i < pixels.Length; i++)
            {
                int key = (prefix << 8) | pixels[i], code;
                if (codes.TryGetValue(key, out code)) { prefix = code; continue; }
                emit(prefix);
                if (next < 4096) { codes[key] = next++; }
                else { emit(clear); codes.Clear(); next = 258; }
                prefix = pixels[i];
            }
            emit(prefix);
            emit(end);
            if (bits > 0) { output.Add((byte)buffer); }
            fs.WriteByte(8);
            for (int i = 0; i < output.Count; i += 255)
            {
                int n = System.Math.Min(255, output.Count - i);
                fs.WriteByte((byte)n);
                fs.Write(output.GetRange(i, n).ToArray(), 0, n);
            }
            fs.WriteByte(0);
        }

        private void Word(int value)
        {
            Bytes(value & 0xFF, (value >> 8) & 0xFF);
        }

        private void Bytes(params int[] values)
        {
            foreach (int v in values) { fs.WriteByte((byte)v); }
        }
    }
}
