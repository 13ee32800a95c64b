/*
 * Turns a list of image files into one animated GIF. The add button appends the paths picked in a
 * file dialog and clear empties the list. Create derives a folder and a free file name from the
 * active presentation, feeds each image to the encoder with the chosen delay, then opens the
 * folder.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Gif.Components;

namespace OneKeyTools_WPS
{
    /// <summary>
    /// GIF工具: the listed image files, in list order, become the frames of an endlessly looping GIF
    /// written beside the presentation (on the Desktop while it is unsaved) into the same "的元素"
    /// folder, with the same numbering, as Export2JPG.
    /// </summary>
    class GIFTool : Form
    {
        private ListBox listImages = new ListBox { Name = "listImages", Left = 10, Top = 10, Width = 300, Height = 160, HorizontalScrollbar = true };
        private Button btnAdd = new Button { Name = "btnAdd", Text = "添加图片", Left = 320, Top = 10, Width = 90 };
        private Button btnClear = new Button { Name = "btnClear", Text = "清空", Left = 320, Top = 45, Width = 90 };
        /// <summary>
        /// The frame delay is in milliseconds, from 10 to 60000 with 200 preset. With no decimal
        /// places set, the box holds whole numbers, so the cast to int for SetDelay loses nothing.
        /// </summary>
        private NumericUpDown numInterval = new NumericUpDown { Name = "numInterval", Left = 110, Top = 182, Width = 80, Minimum = 10, Maximum = 60000, Value = 200 };
        private Button btnCreate = new Button { Name = "btnCreate", Text = "生成GIF", Left = 320, Top = 180, Width = 90 };

        public GIFTool()
        {
            Text = "GIF工具";
            ClientSize = new Size(420, 215);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            Controls.AddRange(new Control[] { listImages, btnAdd, btnClear, new Label { Text = "帧间隔(毫秒)", Left = 10, Top = 185, Width = 95 }, numInterval, btnCreate });
            btnAdd.Click += btnAdd_Click;
            btnClear.Click += (s, e) => listImages.Items.Clear();
            btnCreate.Click += btnCreate_Click;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog { Multiselect = true, Filter = "图片|*.png;*.jpg;*.jpeg;*.bmp;*.gif;*.tif;*.tiff|所有文件|*.*" })
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    listImages.Items.AddRange(dialog.FileNames);
                }
            }
        }

        private void btnCreate_Click(object sender, EventArgs e)
        {
            if (listImages.Items.Count == 0)
            {
                MessageBox.Show("请先添加图片");
                return;
            }
            // Folder and file name as in Export2JPG: "<Path>\<name> 的元素\<name>_<count+1>.gif", a taken
            // number passed over.
            string filename = WpsPptAddin.app.ActivePresentation.Name;
            // Example: "Talk.pptx" loses ".pptx" here and becomes "Talk", so the ".ppt" test below
            // no longer matches; "Talk.ppt" skips this test and is cut by the next one. Replace
            // removes every occurrence, including one in the middle of the name.
            if (filename.Contains(".pptx"))
            {
                filename = filename.Replace(".pptx", "");
            }
            if (filename.Contains(".ppt"))
            {
                filename = filename.Replace(".ppt", "");
            }
            if (filename.Contains(".dps"))
            {
                filename = filename.Replace(".dps", "");
            }
            string objfilepath = (WpsPptAddin.app.ActivePresentation.Path == "" ? Environment.GetFolderPath(Environment.SpecialFolder.Desktop) : WpsPptAddin.app.ActivePresentation.Path) + "\\" + filename + " 的元素\\";
            if (!Directory.Exists(objfilepath))
            {
                Directory.CreateDirectory(objfilepath);
            }
            // Example: a folder that already holds 3 files gives 4, and if "Talk_4.gif" exists the
            // loop moves on to 5. Every file in the folder counts, not only GIFs.
            int ObjectCount = new DirectoryInfo(objfilepath).GetFiles().Length + 1;
            while (File.Exists(objfilepath + filename + "_" + ObjectCount + ".gif")) { ObjectCount++; }
            AnimatedGifEncoder gif = new AnimatedGifEncoder();
            // Start opens the output file; then the delay and repeat are set and the frames added,
            // and Finish completes the file. Frames are written only between Start and Finish.
            gif.Start(objfilepath + filename + "_" + ObjectCount + ".gif");
            gif.SetDelay((int)numInterval.Value);
            gif.SetRepeat(0);
            foreach (string file in listImages.Items)
            {
                // Each image is disposed as soon as its frame is added. A file that Image.FromFile
                // cannot load throws here, out of the click handler, before Finish runs.
                using (Image image = Image.FromFile(file))
                {
                    gif.AddFrame(image);
                }
            }
            gif.Finish();
            // Explorer opens on the output folder, not on the GIF itself.
            Process.Start("Explorer.exe", objfilepath);
        }
    }
}
