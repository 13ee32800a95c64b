/*
 * Ribbon callbacks that act on the active window's selection. Two export commands pass either the
 * selected shapes or the picture shapes on the selected slides, one at a time, to pb with a
 * numbered file path in a folder beside the presentation. They then open that folder in Explorer.
 * Four guide commands add a pair of straight lines across the current slide, the first selected
 * shape, or each selected slide, at halves, fixed fractions or thirds. They colour those lines
 * from the slide background or from the shape's fill. One field keeps the animated-image tool
 * window between clicks.
 */
using System;
using AddInDesignerObjects;
using Microsoft.Office.Core;
using Microsoft.VisualBasic;
using System.IO;
using Office = Microsoft.Office.Core;
using System.Windows.Forms;
using System.Diagnostics;

namespace OneKeyTools_WPS
{
    public partial class WpsPptAddin : IDTExtensibility2, Office.IRibbonExtensibility
    {
        /// <summary>
        /// Exports every shape in the current selection as a JPG. When slides are selected instead,
        /// it exports only the picture shapes on them. Both cases write into a folder named
        /// "&lt;presentation name&gt; 的元素" beside the presentation (on the Desktop while it has never
        /// been saved), then open that folder in Explorer.
        /// </summary>
        public void Export2JPG(Office.IRibbonControl ctrl)
        {
            // The selection's Type picks the branch: shapes, slides, or anything else, which falls
            // through to the hint message at the bottom without touching the disk.
            PowerPoint.Selection selection = app.ActiveWindow.Selection;
            if (selection.Type == PowerPoint.PpSelectionType.ppSelectionShapes)
            {
                PowerPoint.Slide mSlide = app.ActiveWindow.View.Slide;
                // ShapeRange is indexed from 1, so the loop below runs from 1 to Count inclusive.
                PowerPoint.ShapeRange Shapes = selection.ShapeRange;
                // Name carries the file extension, and the three checks below strip it so it does
                // not end up in the folder and file names.
                string filename = app.ActivePresentation.Name;
                //获取PPT名字
                if (filename.Contains(".pptx"))
                {
                    filename=filename.Replace(".pptx","");
                }
                // ".pptx" is already gone by now, so "deck.pptx" fails this test; if this check
                // ran first, "deck.pptx" would lose ".ppt" and be left as "deckx".
                if (filename.Contains(".ppt"))
                {
                    filename = filename.Replace(".ppt", "");
                }
                if (filename.Contains(".dps"))
                {
                    // A name with none of the three extensions passes through unchanged. Replace
                    // removes every occurrence in the name, not only a trailing one.
                    filename = filename.Replace(".dps", "");
                }
                // Path has no trailing separator, so one is added. The trailing "\\" lets file
                // names be appended directly. For example, "D:\\talks" and "deck" give
                // "D:\\talks\\deck 的元素\\". An unsaved presentation has no Path: the Desktop
                // stands in.
                string objfilepath = (app.ActivePresentation.Path == "" ? Environment.GetFolderPath(Environment.SpecialFolder.Desktop) : app.ActivePresentation.Path) + "\\" + filename + " 的元素\\";
                // CreateDirectory runs only when the folder is missing, so files from earlier
                // exports stay in place and count toward the numbering below.
                if (!Directory.Exists(objfilepath))
                {
                    Directory.CreateDirectory(objfilepath);
                }
                // end is read once before the loop, so Count is fetched a single time.
                for (int i = 1, end = Shapes.Count; i <= end; i++)
                {
                    PowerPoint.Shape Shape = Shapes[i];
                    // A fresh DirectoryInfo is made on each pass, so GetFiles also sees the file
                    // written on the previous pass.
                    DirectoryInfo Folder = new DirectoryInfo(objfilepath);
                    // The number is the count of files already in the folder plus one (the i terms
                    // cancel). The folder is re-read for every shape, so numbering carries on past
                    // earlier exports. For example, with 3 files present, the next shape is saved
                    // as "deck_4.jpg". Any other file in the folder also raises the count, and a
                    // number whose file is still there (an earlier one was deleted) is passed over.
                    int ObjectCount = Folder.GetFiles().Length + i - i + 1;
                    // The probe uses the same name pattern and ".jpg" extension as the target
                    // path, so a ".tiff" file does not block a number here, though it still raises
                    // the file count.
                    while (File.Exists(objfilepath + filename + "_" + ObjectCount + ".jpg")) { ObjectCount++; }
                    string picturename = filename + "_" + ObjectCount;
                    // The target is folder + name + "_" + number + ".jpg". For example,
                    // "D:\\talks\\deck 的元素\\deck_4.jpg" is passed with the shape to pb.ExportJPG.
                    pb.ExportJPG(Shape, objfilepath + picturename + ".jpg");

                }
                // The folder opens once, after every shape is handled, and return keeps the slides
                // branch and the message from running.
                Process.Start("Explorer.exe", objfilepath);
                return;
            }
            // In the slides branch each selected slide's own shapes are scanned, and only pictures
            // are kept.
            if (selection.Type == PowerPoint.PpSelectionType.ppSelectionSlides)
            {
                string filename = app.ActivePresentation.Name;
                //获取PPT名字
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
                // This builds the same folder path as the shapes branch, so both branches, and the
                // TIFF command too, number into one shared folder.
                string objfilepath = (app.ActivePresentation.Path == "" ? Environment.GetFolderPath(Environment.SpecialFolder.Desktop) : app.ActivePresentation.Path) + "\\" + filename + " 的元素\\";
                if (!Directory.Exists(objfilepath))
                {
                    // The folder is made before any picture is found, so a selection with no
                    // pictures still creates it and opens it empty.
                    Directory.CreateDirectory(objfilepath);
                }
                // Slides are visited in SlideRange order. Numbers keep climbing across slides
                // because each one is read back from the folder.
                foreach (PowerPoint.Slide sld in selection.SlideRange)
                {
                    // Here i only indexes the slide's 1-based Shapes collection; Count is re-read
                    // each pass and i plays no part in the file number.
                    for (int i = 1; i <= sld.Shapes.Count; i++)
                    {
                        PowerPoint.Shape Shape =sld.Shapes[i];
                        // Only shapes whose Type is picture are exported. A group is skipped whole
                        // even if it holds pictures, because its Type is the group type.
                        if (Shape.Type == PowerPoint.MsoShapeType.msoPicture)
                        {
                            DirectoryInfo Folder = new DirectoryInfo(objfilepath);
                            // The count is taken per picture, as in the shapes branch. With
                            // deck_1.jpg present, the first picture gets 2 and the next gets 3.
                            int ObjectCount = Folder.GetFiles().Length + i - i + 1;
                            while (File.Exists(objfilepath + filename + "_" + ObjectCount + ".jpg")) { ObjectCount++; }
                            string picturename = filename + "_" + ObjectCount;
                            // The path pattern is the same as in the shapes branch:
                            // name_number.jpg inside the shared folder.
                            pb.ExportJPG(Shape, objfilepath + picturename + ".jpg");
                        }
                    }
                }
                // Explorer opens even when none of the selected slides held a picture.
                Process.Start("Explorer.exe", objfilepath);
                return;
            }
            // This is reached for any other selection type, such as none or selected text; no
            // folder is made and nothing is written.
            MessageBox.Show("可选中形状和图片元素导出为JPG；选中多页幻灯片，只导出其中的图片元素");
        }
        /// <summary>
        /// This follows the same two branches as Export2JPG but writes ".tiff" names through
        /// pb.ExportTIFF. Because it shares the " 的元素" folder, JPG and TIFF files feed one file
        /// count.
        /// </summary>
        public void Export2TIF(Office.IRibbonControl ctrl) {
            PowerPoint.Selection selection = app.ActiveWindow.Selection;
            if (selection.Type == PowerPoint.PpSelectionType.ppSelectionShapes)
            {
                PowerPoint.Slide mSlide = app.ActiveWindow.View.Slide;
                PowerPoint.ShapeRange Shapes = selection.ShapeRange;
                // The extension is stripped exactly as in Export2JPG, with ".pptx" checked before
                // ".ppt".
                string filename = app.ActivePresentation.Name;
                //获取PPT名字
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
                // The folder sits beside the presentation, or on the Desktop when Path is empty,
                // which is the same folder the JPG export uses.
                string objfilepath = (app.ActivePresentation.Path == "" ? Environment.GetFolderPath(Environment.SpecialFolder.Desktop) : app.ActivePresentation.Path) + "\\" + filename + " 的元素\\";
                if (!Directory.Exists(objfilepath))
                {
                    Directory.CreateDirectory(objfilepath);
                }
                for (int i = 1, end = Shapes.Count; i <= end; i++)
                {
                    PowerPoint.Shape Shape = Shapes[i];
                    DirectoryInfo Folder = new DirectoryInfo(objfilepath);
                    // The count covers every file in the folder. With deck_1.jpg and deck_2.jpg
                    // there, the first TIFF becomes deck_3.tiff.
                    int ObjectCount = Folder.GetFiles().Length + i - i + 1;
                    // Only ".tiff" names are probed here, so the number steps past an existing
                    // deck_3.tiff but not past a deck_3.jpg.
                    while (File.Exists(objfilepath + filename + "_" + ObjectCount + ".tiff")) { ObjectCount++; }
                    string picturename = filename + "_" + ObjectCount;
                    pb.ExportTIFF(Shape, objfilepath + picturename + ".tiff");

                }
                // Explorer opens once after the loop, and return skips the slides branch.
                Process.Start("Explorer.exe", objfilepath);
                return;
            }
            if (selection.Type == PowerPoint.PpSelectionType.ppSelectionSlides)
            {
                string filename = app.ActivePresentation.Name;
                //获取PPT名字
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
                // The slides branch builds the same folder path as the shapes branch above.
                string objfilepath = (app.ActivePresentation.Path == "" ? Environment.GetFolderPath(Environment.SpecialFolder.Desktop) : app.ActivePresentation.Path) + "\\" + filename + " 的元素\\";
                if (!Directory.Exists(objfilepath))
                {
                    Directory.CreateDirectory(objfilepath);
                }
                foreach (PowerPoint.Slide sld in selection.SlideRange)
                {
                    for (int i = 1; i <= sld.Shapes.Count; i++)
                    {
                        PowerPoint.Shape Shape = sld.Shapes[i];
                        // As in the JPG export, only picture-type shapes on each slide are
                        // written; all other types are skipped.
                        if (Shape.Type == PowerPoint.MsoShapeType.msoPicture)
                        {
                            DirectoryInfo Folder = new DirectoryInfo(objfilepath);
                            // The count is recomputed for each picture from the files now in the
                            // folder.
                            int ObjectCount = Folder.GetFiles().Length + i - i + 1;
                            while (File.Exists(objfilepath + filename + "_" + ObjectCount + ".tiff")) { ObjectCount++; }
                            string picturename = filename + "_" + ObjectCount;
                            pb.ExportTIFF(Shape, objfilepath + picturename + ".tiff");
                        }
                    }
                }
                // The folder opens even if none of the slides held a picture.
                Process.Start("Explorer.exe", objfilepath);
                return;
            }
            // This is shown for any other selection type; nothing is created.
            MessageBox.Show("可选中形状和图片元素导出为EMF；选中多页幻灯片，只导出其中的图片元素");
            
        }
        /// <summary>
        /// Holds the one tool window between ribbon clicks; it stays null until the first click.
        /// </summary>
        private GIFTool fm2 = null;
        /// <summary>
        /// Opens the animated-image tool. fm2 keeps its window, so a click while it is open opens
        /// no second one.
        /// </summary>
        public void GIFTool(Office.IRibbonControl ctrl)
        {
            // A form opened with Show is disposed when the user closes it, so IsDisposed lets the
            // next click build a fresh window instead of reusing a dead one.
            if (fm2 == null || fm2.IsDisposed)
            {
                fm2 = new GIFTool();
                NativeWindow nativeWindow = NativeWindow.FromHandle(Process.GetCurrentProcess().MainWindowHandle);
                // Show is modeless, so this returns at once and the presentation stays usable
                // while the tool is open.
                fm2.Show();
            }
        }
        /// <summary>
        /// Adds a dashed cross of two lines through the middle. It uses the current slide when
        /// nothing is selected, the first selected shape's box when shapes are selected, or every
        /// selected slide. Other selection types add nothing.
        /// </summary>
        public void DivideLine(Office.IRibbonControl ctrl)
        {
            // mSlide is the slide shown in the active view. The no-selection and shape branches
            // add their lines to it.
            PowerPoint.Slide mSlide = app.ActiveWindow.View.Slide;
            PowerPoint.Selection selection = app.ActiveWindow.Selection;
            if (selection.Type == PowerPoint.PpSelectionType.ppSelectionNone)
            {
                // For a 960 by 540 slide, the vertical line runs at x=480 from y=0 to 540, and the
                // horizontal line runs at y=270 from x=0 to 960.
                float SlideWidth = app.ActivePresentation.PageSetup.SlideWidth;
                float SlideHeight = app.ActivePresentation.PageSetup.SlideHeight;
                PowerPoint.Shape vShape2 = mSlide.Shapes.AddLine(SlideWidth * 0.5f, 0, SlideWidth * 0.5f, SlideHeight);
                PowerPoint.Shape hShape2 = mSlide.Shapes.AddLine(0, SlideHeight * 0.5f, SlideWidth, SlideHeight * 0.5f);
                vShape2.Visible = PowerPoint.MsoTriState.msoTrue;
                hShape2.Visible = PowerPoint.MsoTriState.msoTrue;
                // Both lines get the name "line01", as do the guides added by the other three
                // commands, so one slide can hold many shapes of that name.
                vShape2.Name = "line01";
                hShape2.Name = "line01";
                // The background's packed colour is compared as a single integer. A value above
                // 13158655 gives black lines (0), and anything else gives white (16777215).
                if (mSlide.Background.Fill.ForeColor.RGB > 13158655)
                {
                    vShape2.Line.ForeColor.RGB = 0;
                    hShape2.Line.ForeColor.RGB = 0;
                }
                else
                {
                    vShape2.Line.ForeColor.RGB = 16777215;
                    hShape2.Line.ForeColor.RGB = 16777215;
                }
                // The middle cross is dashed, unlike the solid guides of LTLine and RBLine.
                vShape2.Line.DashStyle = PowerPoint.MsoLineDashStyle.msoLineDash;
                hShape2.Line.DashStyle = PowerPoint.MsoLineDashStyle.msoLineDash;
                return;
            }
            if (selection.Type == PowerPoint.PpSelectionType.ppSelectionShapes)
            {
                PowerPoint.ShapeRange selectedShapes = selection.ShapeRange;
                // When shapes inside a group are selected, the child range replaces the top-level
                // range, so the reference becomes the inner shape rather than the whole group.
                if (selection.HasChildShapeRange)
                {
                    selectedShapes = selection.ChildShapeRange;
                }
                // Only the first selected shape is used, and any others are ignored. The lines
                // span its box, not the slide.
                PowerPoint.Shape Shape1 = selectedShapes[1];
                // The names swap meanings: sw and sh are width and height, while sw0 holds Top and
                // sh0 holds Left.
                float sw = Shape1.Width;
                float sh = Shape1.Height;
                float sw0 = Shape1.Top;
                float sh0 = Shape1.Left;
                // Example: with Left 100, Top 50, Width 200 and Height 80, the vertical line runs
                // at x=200 from y=50 to 130. The horizontal line runs at y=90 from x=100 to 300.
                PowerPoint.Shape vShape2 = mSlide.Shapes.AddLine(sh0 + sw * 0.5f, sw0, sh0 + sw * 0.5f, sw0 + sh);
                PowerPoint.Shape hShape2 = mSlide.Shapes.AddLine(sh0, sw0 + sh * 0.5f, sh0 + sw, sw0 + sh * 0.5f);
                vShape2.Visible = PowerPoint.MsoTriState.msoTrue;
                hShape2.Visible = PowerPoint.MsoTriState.msoTrue;
                vShape2.Name = "line01";
                hShape2.Name = "line01";
                // A line shape's colour is taken from the slide background, using the same
                // threshold as the no-selection branch, instead of from the shape's fill.
                if (Shape1.Type == PowerPoint.MsoShapeType.msoLine)
                {
                    if (mSlide.Background.Fill.ForeColor.RGB > 13158655)
                    {
                        vShape2.Line.ForeColor.RGB = 0;
                        hShape2.Line.ForeColor.RGB = 0;
                        //线条颜色都为黑色
                    }
                    else
                    {
                        vShape2.Line.ForeColor.RGB = 16777215;
                        hShape2.Line.ForeColor.RGB = 16777215;
                        //线条颜色都为白色
                    }
                }
                else
                {
                    // The packed fill colour is split low byte first. For example, 65280 gives
                    // r=0, g=255, b=0.
                    int ShapeColor2 = Shape1.Fill.ForeColor.RGB;
                    int r = ShapeColor2 % 256;
                    int g = (ShapeColor2 / 256) % 256;
                    int b = ((ShapeColor2 / 256) / 256) % 256;
                    // The value returned from ct.Rgb2Hsl is split the same way: h is the low byte,
                    // s the next, and l the third.
                    int tp = ct.Rgb2Hsl(r, g, b);
                    int h = tp % 256;
                    int s = (tp / 256) % 256;
                    int l = ((tp / 256) / 256) % 256;
                    int l1 = 0; ;
                    // If the third byte is above 200, l1 becomes 0; otherwise it becomes 255. For
                    // example, l=230 gives 0 and l=120 gives 255, while h and s pass through
                    // unchanged.
                    if (l > 200)
                    {
                        l1 = 0;
                    }
                    else
                    {
                        l1 = 255;
                    }
                    // The recombined value from ct.Hsl2Rgb colours both lines alike.
                    int Shapecolor3 = ct.Hsl2Rgb(h, s, l1);
                    vShape2.Line.ForeColor.RGB = Shapecolor3;
                    hShape2.Line.ForeColor.RGB = Shapecolor3;
                }
                vShape2.Line.DashStyle = PowerPoint.MsoLineDashStyle.msoLineDash;
                hShape2.Line.DashStyle = PowerPoint.MsoLineDashStyle.msoLineDash;
                return;
            }
            // Every selected slide gets its own pair. All slides share one PageSetup, so each pair
            // sits at the same spot.
            if (selection.Type == PowerPoint.PpSelectionType.ppSelectionSlides)
            {
                foreach(PowerPoint.Slide mSlide1 in selection.SlideRange)
                {
                    float SlideWidth = app.ActivePresentation.PageSetup.SlideWidth;
                    float SlideHeight = app.ActivePresentation.PageSetup.SlideHeight;
                    PowerPoint.Shape vShape2 = mSlide1.Shapes.AddLine(SlideWidth * 0.5f, 0, SlideWidth * 0.5f, SlideHeight);
                    PowerPoint.Shape hShape2 = mSlide1.Shapes.AddLine(0, SlideHeight * 0.5f, SlideWidth, SlideHeight * 0.5f);
                    vShape2.Visible = PowerPoint.MsoTriState.msoTrue;
                    hShape2.Visible = PowerPoint.MsoTriState.msoTrue;
                    vShape2.Name = "line01";
                    hShape2.Name = "line01";
                    // Each slide is tested against its own background, so line colour can differ
                    // from slide to slide.
                    if (mSlide1.Background.Fill.ForeColor.RGB > 13158655)
                    {
                        vShape2.Line.ForeColor.RGB = 0;
                        hShape2.Line.ForeColor.RGB = 0;
                    }
                    else
                    {
                        vShape2.Line.ForeColor.RGB = 16777215;
                        hShape2.Line.ForeColor.RGB = 16777215;
                    }
                    vShape2.Line.DashStyle = PowerPoint.MsoLineDashStyle.msoLineDash;
                    hShape2.Line.DashStyle = PowerPoint.MsoLineDashStyle.msoLineDash;
                }
            }
        }
        /// <summary>
        /// This handles the same three cases as DivideLine, but the lines sit 0.382 of the width
        /// from the left and 0.382 of the height from the top, and they are solid. On a 960 by 540
        /// slide that puts them at x=366.72 and y=206.28.
        /// </summary>
        public void LTLine(Office.IRibbonControl ctrl)
        {
            PowerPoint.Slide mSlide = app.ActiveWindow.View.Slide;
            PowerPoint.Selection selection = app.ActiveWindow.Selection;
            if (selection.Type == PowerPoint.PpSelectionType.ppSelectionNone)
            {
                float SlideWidth = app.ActivePresentation.PageSetup.SlideWidth;
                float SlideHeight = app.ActivePresentation.PageSetup.SlideHeight;
                PowerPoint.Shape vShape2 = mSlide.Shapes.AddLine(SlideWidth * 0.382f, 0, SlideWidth * 0.382f, SlideHeight);
                PowerPoint.Shape hShape2 = mSlide.Shapes.AddLine(0, SlideHeight * 0.382f, SlideWidth, SlideHeight * 0.382f);
                vShape2.Visible = PowerPoint.MsoTriState.msoTrue;
                hShape2.Visible = PowerPoint.MsoTriState.msoTrue;
                vShape2.Name = "line01";
                hShape2.Name = "line01";
                // The colour rule is the same background threshold as in DivideLine.
                if (mSlide.Background.Fill.ForeColor.RGB > 13158655)
                {
                    vShape2.Line.ForeColor.RGB = 0;
                    hShape2.Line.ForeColor.RGB = 0;
                }
                else
                {
                    vShape2.Line.ForeColor.RGB = 16777215;
                    hShape2.Line.ForeColor.RGB = 16777215;
                }
                // Solid style is set here, where DivideLine uses a dash.
                vShape2.Line.DashStyle = PowerPoint.MsoLineDashStyle.msoLineSolid;
                hShape2.Line.DashStyle = PowerPoint.MsoLineDashStyle.msoLineSolid;
                return;
            }
            if (selection.Type == PowerPoint.PpSelectionType.ppSelectionShapes)
            {
                PowerPoint.ShapeRange selectedShapes = selection.ShapeRange;
                // Inside a group, the selected child shape is the reference rather than the group.
                if (selection.HasChildShapeRange)
                {
                    selectedShapes = selection.ChildShapeRange;
                }
                // Only the first shape of the range sets the position.
                PowerPoint.Shape Shape1 = selectedShapes[1];
                float sw = Shape1.Width;
                float sh = Shape1.Height;
                float sw0 = Shape1.Top;
                float sh0 = Shape1.Left;
                // Example: with Left 100, Top 50, Width 200 and Height 80, the vertical line sits
                // at x=176.4 from y=50 to 130. The horizontal line sits at y=80.56 from x=100 to
                // 300.
                PowerPoint.Shape vShape2 = mSlide.Shapes.AddLine(sh0 + sw * 0.382f, sw0, sh0 + sw * 0.382f, sw0 + sh);
                PowerPoint.Shape hShape2 = mSlide.Shapes.AddLine(sh0, sw0 + sh * 0.382f, sh0 + sw, sw0 + sh * 0.382f);
                vShape2.Visible = PowerPoint.MsoTriState.msoTrue;
                hShape2.Visible = PowerPoint.MsoTriState.msoTrue;
                vShape2.Name = "line01";
                hShape2.Name = "line01";
                // Line shapes have their colour chosen from the slide background instead of from a
                // fill.
                if (Shape1.Type == PowerPoint.MsoShapeType.msoLine)
                {
                    if (mSlide.Background.Fill.ForeColor.RGB > 13158655)
                    {
                        vShape2.Line.ForeColor.RGB = 0;
                        hShape2.Line.ForeColor.RGB = 0;
                        //线条颜色都为黑色
                    }
                    else
                    {
                        vShape2.Line.ForeColor.RGB = 16777215;
                        hShape2.Line.ForeColor.RGB = 16777215;
                        //线条颜色都为白色
                    }
                }
                else
                {
                    // The fill is unpacked into r, g and b, low byte first, exactly as in
                    // DivideLine.
                    int ShapeColor2 = Shape1.Fill.ForeColor.RGB;
                    int r = ShapeColor2 % 256;
                    int g = (ShapeColor2 / 256) % 256;
                    int b = ((ShapeColor2 / 256) / 256) % 256;
                    int tp = ct.Rgb2Hsl(r, g, b);
                    int h = tp % 256;
                    int s = (tp / 256) % 256;
                    int l = ((tp / 256) / 256) % 256;
                    int l1 = 0; ;
                    // The same threshold applies: if the third byte is above 200, l1 is 0;
                    // otherwise it is 255.
                    if (l > 200)
                    {
                        l1 = 0;
                    }
                    else
                    {
                        l1 = 255;
                    }
                    int Shapecolor3 = ct.Hsl2Rgb(h, s, l1);
                    vShape2.Line.ForeColor.RGB = Shapecolor3;
                    hShape2.Line.ForeColor.RGB = Shapecolor3;
                }
                // Both lines are solid in this branch too.
                vShape2.Line.DashStyle = PowerPoint.MsoLineDashStyle.msoLineSolid;
                hShape2.Line.DashStyle = PowerPoint.MsoLineDashStyle.msoLineSolid;
                return;
            }
            if (selection.Type == PowerPoint.PpSelectionType.ppSelectionSlides)
            {
                // One pair is added per selected slide, at 0.382 of that slide's size.
                foreach (PowerPoint.Slide mSlide1 in selection.SlideRange)
                {
                    float SlideWidth = app.ActivePresentation.PageSetup.SlideWidth;
                    float SlideHeight = app.ActivePresentation.PageSetup.SlideHeight;
                    PowerPoint.Shape vShape2 = mSlide1.Shapes.AddLine(SlideWidth * 0.382f, 0, SlideWidth * 0.382f, SlideHeight);
                    PowerPoint.Shape hShape2 = mSlide1.Shapes.AddLine(0, SlideHeight * 0.382f, SlideWidth, SlideHeight * 0.382f);
                    vShape2.Visible = PowerPoint.MsoTriState.msoTrue;
                    hShape2.Visible = PowerPoint.MsoTriState.msoTrue;
                    vShape2.Name = "line01";
                    hShape2.Name = "line01";
                    // Each slide's own background picks black or white.
                    if (mSlide1.Background.Fill.ForeColor.RGB > 13158655)
                    {
                        vShape2.Line.ForeColor.RGB = 0;
                        hShape2.Line.ForeColor.RGB = 0;
                    }
                    else
                    {
                        vShape2.Line.ForeColor.RGB = 16777215;
                        hShape2.Line.ForeColor.RGB = 16777215;
                    }
                    vShape2.Line.DashStyle = PowerPoint.MsoLineDashStyle.msoLineSolid;
                    hShape2.Line.DashStyle = PowerPoint.MsoLineDashStyle.msoLineSolid;
                }
            }
        }
        /// <summary>
        /// This handles the same three cases as LTLine, with solid lines at 0.618 of the width and
        /// height. Because 0.382 + 0.618 = 1, these lines sit as far from the right and bottom
        /// edges as LTLine's sit from the left and top. On a 960 by 540 slide they fall at x=593.28
        /// and y=333.72.
        /// </summary>
        public void RBLine(Office.IRibbonControl ctrl)
        {
            PowerPoint.Slide mSlide = app.ActiveWindow.View.Slide;
            PowerPoint.Selection selection = app.ActiveWindow.Selection;
            if (selection.Type == PowerPoint.PpSelectionType.ppSelectionNone)
            {
                float SlideWidth = app.ActivePresentation.PageSetup.SlideWidth;
                float SlideHeight = app.ActivePresentation.PageSetup.SlideHeight;
                PowerPoint.Shape vShape2 = mSlide.Shapes.AddLine(SlideWidth * 0.618f, 0, SlideWidth * 0.618f, SlideHeight);
                PowerPoint.Shape hShape2 = mSlide.Shapes.AddLine(0, SlideHeight * 0.618f, SlideWidth, SlideHeight * 0.618f);
                vShape2.Visible = PowerPoint.MsoTriState.msoTrue;
                hShape2.Visible = PowerPoint.MsoTriState.msoTrue;
                vShape2.Name = "line01";
                hShape2.Name = "line01";
                // The colour choice is the same background threshold as in the other guide
                // commands.
                if (mSlide.Background.Fill.ForeColor.RGB > 13158655)
                {
                    vShape2.Line.ForeColor.RGB = 0;
                    hShape2.Line.ForeColor.RGB = 0;
                }
                else
                {
                    vShape2.Line.ForeColor.RGB = 16777215;
                    hShape2.Line.ForeColor.RGB = 16777215;
                }
                // Solid style matches LTLine.
                vShape2.Line.DashStyle = PowerPoint.MsoLineDashStyle.msoLineSolid;
                hShape2.Line.DashStyle = PowerPoint.MsoLineDashStyle.msoLineSolid;
                return;
            }
            if (selection.Type == PowerPoint.PpSelectionType.ppSelectionShapes)
            {
                PowerPoint.ShapeRange selectedShapes = selection.ShapeRange;
                // A selected child inside a group replaces the top-level range.
                if (selection.HasChildShapeRange)
                {
                    selectedShapes = selection.ChildShapeRange;
                }
                // Only the first shape is measured.
                PowerPoint.Shape Shape1 = selectedShapes[1];
                float sw = Shape1.Width;
                float sh = Shape1.Height;
                float sw0 = Shape1.Top;
                float sh0 = Shape1.Left;
                // Example: with Left 100, Top 50, Width 200 and Height 80, the vertical line sits
                // at x=223.6 from y=50 to 130. The horizontal line sits at y=99.44 from x=100 to
                // 300.
                PowerPoint.Shape vShape2 = mSlide.Shapes.AddLine(sh0 + sw * 0.618f, sw0, sh0 + sw * 0.618f, sw0 + sh);
                PowerPoint.Shape hShape2 = mSlide.Shapes.AddLine(sh0, sw0 + sh * 0.618f, sh0 + sw, sw0 + sh * 0.618f);
                vShape2.Visible = PowerPoint.MsoTriState.msoTrue;
                hShape2.Visible = PowerPoint.MsoTriState.msoTrue;
                vShape2.Name = "line01";
                hShape2.Name = "line01";
                // A line shape takes its colour from the background rather than from a fill.
                if (Shape1.Type == PowerPoint.MsoShapeType.msoLine)
                {
                    if (mSlide.Background.Fill.ForeColor.RGB > 13158655)
                    {
                        vShape2.Line.ForeColor.RGB = 0;
                        hShape2.Line.ForeColor.RGB = 0;
                        //线条颜色都为黑色
                    }
                    else
                    {
                        vShape2.Line.ForeColor.RGB = 16777215;
                        hShape2.Line.ForeColor.RGB = 16777215;
                        //线条颜色都为白色
                    }
                }
                else
                {
                    // The fill colour is split into bytes low first, as in the other commands.
                    int ShapeColor2 = Shape1.Fill.ForeColor.RGB;
                    int r = ShapeColor2 % 256;
                    int g = (ShapeColor2 / 256) % 256;
                    int b = ((ShapeColor2 / 256) / 256) % 256;
                    int tp = ct.Rgb2Hsl(r, g, b);
                    int h = tp % 256;
                    int s = (tp / 256) % 256;
                    int l = ((tp / 256) / 256) % 256;
                    int l1 = 0; ;
                    // If the third byte is above 200, l1 is 0; otherwise it is 255. The first two
                    // bytes return unchanged.
                    if (l > 200)
                    {
                        l1 = 0;
                    }
                    else
                    {
                        l1 = 255;
                    }
                    int Shapecolor3 = ct.Hsl2Rgb(h, s, l1);
                    vShape2.Line.ForeColor.RGB = Shapecolor3;
                    hShape2.Line.ForeColor.RGB = Shapecolor3;
                }
                // Both lines get the solid style.
                vShape2.Line.DashStyle = PowerPoint.MsoLineDashStyle.msoLineSolid;
                hShape2.Line.DashStyle = PowerPoint.MsoLineDashStyle.msoLineSolid;
                return;
            }
            if (selection.Type == PowerPoint.PpSelectionType.ppSelectionSlides)
            {
                // Each selected slide receives its own pair of lines at 0.618.
                foreach (PowerPoint.Slide mSlide1 in selection.SlideRange)
                {
                    float SlideWidth = app.ActivePresentation.PageSetup.SlideWidth;
                    float SlideHeight = app.ActivePresentation.PageSetup.SlideHeight;
                    PowerPoint.Shape vShape2 = mSlide1.Shapes.AddLine(SlideWidth * 0.618f, 0, SlideWidth * 0.618f, SlideHeight);
                    PowerPoint.Shape hShape2 = mSlide1.Shapes.AddLine(0, SlideHeight * 0.618f, SlideWidth, SlideHeight * 0.618f);
                    vShape2.Visible = PowerPoint.MsoTriState.msoTrue;
                    hShape2.Visible = PowerPoint.MsoTriState.msoTrue;
                    vShape2.Name = "line01";
                    hShape2.Name = "line01";
                    // The black or white choice is made per slide from its own background.
                    if (mSlide1.Background.Fill.ForeColor.RGB > 13158655)
                    {
                        vShape2.Line.ForeColor.RGB = 0;
                        hShape2.Line.ForeColor.RGB = 0;
                    }
                    else
                    {
                        vShape2.Line.ForeColor.RGB = 16777215;
                        hShape2.Line.ForeColor.RGB = 16777215;
                    }
                    vShape2.Line.DashStyle = PowerPoint.MsoLineDashStyle.msoLineSolid;
                    hShape2.Line.DashStyle = PowerPoint.MsoLineDashStyle.msoLineSolid;
                }
            }
        }
        /// <summary>
        /// Adds two dashed vertical lines at one third and two thirds of the width, both running
        /// full height. Despite its name, hShape2 is the second vertical line. On a 960-wide slide
        /// they fall at x=320 and x=640.
        /// </summary>
        public void V3Line(Office.IRibbonControl ctrl)
        {
            PowerPoint.Slide mSlide = app.ActiveWindow.View.Slide;
            PowerPoint.Selection selection = app.ActiveWindow.Selection;
            if (selection.Type == PowerPoint.PpSelectionType.ppSelectionNone)
            {
                float SlideWidth = app.ActivePresentation.PageSetup.SlideWidth;
                float SlideHeight = app.ActivePresentation.PageSetup.SlideHeight;
                // SlideWidth is a float, so /3 is float division. SlideWidth * 2 / 3 multiplies
                // first, giving 640 for 960.
                PowerPoint.Shape vShape2 = mSlide.Shapes.AddLine(SlideWidth / 3, 0, SlideWidth / 3, SlideHeight);
                PowerPoint.Shape hShape2 = mSlide.Shapes.AddLine(SlideWidth * 2 / 3, 0, SlideWidth * 2 / 3, SlideHeight);
                vShape2.Visible = PowerPoint.MsoTriState.msoTrue;
                hShape2.Visible = PowerPoint.MsoTriState.msoTrue;
                vShape2.Name = "line01";
                hShape2.Name = "line01";
                // Line colour follows the same background threshold as the other guide commands.
                if (mSlide.Background.Fill.ForeColor.RGB > 13158655)
                {
                    vShape2.Line.ForeColor.RGB = 0;
                    hShape2.Line.ForeColor.RGB = 0;
                }
                else
                {
                    vShape2.Line.ForeColor.RGB = 16777215;
                    hShape2.Line.ForeColor.RGB = 16777215;
                }
                // Both thirds lines are dashed, as in DivideLine.
                vShape2.Line.DashStyle = PowerPoint.MsoLineDashStyle.msoLineDash;
                hShape2.Line.DashStyle = PowerPoint.MsoLineDashStyle.msoLineDash;
                return;
            }
            if (selection.Type == PowerPoint.PpSelectionType.ppSelectionShapes)
            {
                PowerPoint.ShapeRange selectedShapes = selection.ShapeRange;
                // A selected child inside a group becomes the reference shape.
                if (selection.HasChildShapeRange)
                {
                    selectedShapes = selection.ChildShapeRange;
                }
                // Only the first selected shape sets the span.
                PowerPoint.Shape Shape1 = selectedShapes[1];
                float sw = Shape1.Width;
                float sh = Shape1.Height;
                float sw0 = Shape1.Top;
                float sh0 = Shape1.Left;
                // Example: with Left 100, Top 50, Width 200 and Height 80, the lines sit at
                // x≈166.67 and x≈233.33, each from y=50 to 130.
                PowerPoint.Shape vShape2 = mSlide.Shapes.AddLine(sh0+sw / 3, sw0, sh0+sw / 3, sw0+sh);
                PowerPoint.Shape hShape2 = mSlide.Shapes.AddLine(sh0+sw * 2 / 3, sw0, sh0+sw * 2 / 3, sw0+sh); 
                vShape2.Visible = PowerPoint.MsoTriState.msoTrue;
                hShape2.Visible = PowerPoint.MsoTriState.msoTrue;
                vShape2.Name = "line01";
                hShape2.Name = "line01";
                // A line shape's colour comes from the slide background, not from a fill.
                if (Shape1.Type == PowerPoint.MsoShapeType.msoLine)
                {
                    if (mSlide.Background.Fill.ForeColor.RGB > 13158655)
                    {
                        vShape2.Line.ForeColor.RGB = 0;
                        hShape2.Line.ForeColor.RGB = 0;
                        //线条颜色都为黑色
                    }
                    else
                    {
                        vShape2.Line.ForeColor.RGB = 16777215;
                        hShape2.Line.ForeColor.RGB = 16777215;
                        //线条颜色都为白色
                    }
                }
                else
                {
                    // Bytes are unpacked low first, as in DivideLine.
                    int ShapeColor2 = Shape1.Fill.ForeColor.RGB;
                    int r = ShapeColor2 % 256;
                    int g = (ShapeColor2 / 256) % 256;
                    int b = ((ShapeColor2 / 256) / 256) % 256;
                    int tp = ct.Rgb2Hsl(r, g, b);
                    int h = tp % 256;
                    int s = (tp / 256) % 256;
                    int l = ((tp / 256) / 256) % 256;
                    int l1 = 0; ;
                    // If the third byte is above 200, l1 is 0; otherwise it is 255. The first two
                    // bytes pass through unchanged to ct.Hsl2Rgb.
                    if (l > 200)
                    {
                        l1 = 0;
                    }
                    else
                    {
                        l1 = 255;
                    }
                    int Shapecolor3 = ct.Hsl2Rgb(h, s, l1);
                    vShape2.Line.ForeColor.RGB = Shapecolor3;
                    hShape2.Line.ForeColor.RGB = Shapecolor3;
                }
                // Both lines get the dashed style.
                vShape2.Line.DashStyle = PowerPoint.MsoLineDashStyle.msoLineDash;
                hShape2.Line.DashStyle = PowerPoint.MsoLineDashStyle.msoLineDash;
                return;
            }
            if (selection.Type == PowerPoint.PpSelectionType.ppSelectionSlides)
            {
                // Each selected slide gets two full-height lines at its thirds.
                foreach (PowerPoint.Slide mSlide1 in selection.SlideRange)
                {
                    float SlideWidth = app.ActivePresentation.PageSetup.SlideWidth;
                    float SlideHeight = app.ActivePresentation.PageSetup.SlideHeight;
                    PowerPoint.Shape vShape2 = mSlide1.Shapes.AddLine(SlideWidth / 3, 0, SlideWidth / 3, SlideHeight);
                    PowerPoint.Shape hShape2 = mSlide1.Shapes.AddLine(SlideWidth * 2 / 3, 0, SlideWidth * 2 / 3, SlideHeight);
                    vShape2.Visible = PowerPoint.MsoTriState.msoTrue;
                    hShape2.Visible = PowerPoint.MsoTriState.msoTrue;
                    vShape2.Name = "line01";
                    hShape2.Name = "line01";
                    // Colour is decided per slide from its own background.
                    if (mSlide1.Background.Fill.ForeColor.RGB > 13158655)
                    {
                        vShape2.Line.ForeColor.RGB = 0;
                        hShape2.Line.ForeColor.RGB = 0;
                    }
                    else
                    {
                        vShape2.Line.ForeColor.RGB = 16777215;
                        hShape2.Line.ForeColor.RGB = 16777215;
                    }
                    // The dashed style matches the no-selection and shape branches.
                    vShape2.Line.DashStyle = PowerPoint.MsoLineDashStyle.msoLineDash;
                    hShape2.Line.DashStyle = PowerPoint.MsoLineDashStyle.msoLineDash;
                }
            }
        }
    }
}
