/*
 * Hosts the add-in's connection and ribbon callbacks for a presentation application. OnConnection
 * stores the host application object in static fields, GetCustomUI returns the ribbon markup from
 * resources, and GetRibbonImage maps each ribbon control id to an icon bitmap. Each editing
 * callback reads the active window's selection and branches on its type (shapes, slides, or text
 * for hyperlinks), then inserts rectangles, deletes shapes, pictures, media, placeholders,
 * layouts, animations, hyperlinks or comments, clears text or margins, or toggles aspect ratio
 * locks. The editing callbacks all go through the static app field, so OnConnection must have run
 * before any of them is pressed. Most deletion loops walk a collection from its highest index
 * down, so removing an item never shifts an item that is still to be visited.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;
using System.Drawing;

using OfficeCore = Microsoft.Office.Core;
using Office = Microsoft.Office.Core;
using Extensibility = AddInDesignerObjects;
using NAudio.Wave;

namespace OneKeyTools_WPS
{
    public partial class WpsPptAddin : Extensibility.IDTExtensibility2, Office.IRibbonExtensibility
    {
        /// <summary>
        /// WPS演示应用
        /// </summary>
        public static PowerPoint.Application app;
        /// <summary>
        /// Raw host object exactly as OnConnection receives it; app is the same object seen through
        /// the presentation interop interface.
        /// </summary>
        public static Object wpp;

        private Bitmap nbmp;
        private ColorTrans ct = new ColorTrans();
        private PicBlending pb = new PicBlending();


        #region WPS功能区（基于Ribbon）

        /// <summary>
        /// Ribbon load callback: the RibbonID argument is ignored, so every ribbon request gets the
        /// same markup from the resource file.
        /// </summary>
        public string GetCustomUI(string RibbonID)
        {
            return Resource1.OKLiteRibbon;
        }

        /// <summary>
        /// Image callback the ribbon calls once per control that asks for a picture; the switch
        /// below picks a resource bitmap by control Id, and many ids share a bitmap, e.g. SameSize,
        /// ScreenSize and TextUnite all get OKUI_2.
        /// </summary>
        public Bitmap GetRibbonImage(Office.IRibbonControl ctrl)
        {
            switch (ctrl.Id)
            {
                case "Mn_About": return Resource1.OKUI_1;
                case "AboutOK": return Resource1.OKUI_5;

                case "InsertShapes": return Resource1.OKUI_7;
                case "TextInput": return Resource1.OKUI_8;
                case "Mu_Delete": return Resource1.OKUI_9;
                case "Mu_SizeChange": return Resource1.OKUI_10;
                case "Mu_AlignChange": return Resource1.OKUI_11;
                case "Mu_RotationChange": return Resource1.OKUI_12;

                case "Check": return Resource1.OKUI_36;
                case "Mu_Copy": return Resource1.OKUI_13;
                case "Mu_Text": return Resource1.OKUI_14;
                case "Duplicate": return Resource1.OKUI_15;

                case "Mu_WeltColor": return Resource1.OKUI_18;
                case "Mu_SolidGradient": return Resource1.OKUI_19;
                case "Mu_ShowColor": return Resource1.OKUI_20;
                case "ColorPicker": return Resource1.OKUI_21;
                case "Mu_ColorMove": return Resource1.OKUI_22;

                case "OKFast": return Resource1.OKUI_23;
                case "Mu_PicBlending": return Resource1.OKUI_24;
                case "PicFillShape": return Resource1.OKUI_30;
                case "Mu_PicEffect": return Resource1.OKUI_26;
                case "Mu_Slide2Pic": return Resource1.OKUI_27;
                case "Convert2PNG": return Resource1.OKUI_25;
                case "GIFTool": return Resource1.OKUI_28;
                case "Mu_SplitLine": return Resource1.OKUI_31;

                case "Mu_SpecialSel": return Resource1.OKUI_29;
                case "Mu_AboutPaste": return Resource1.OKUI_32;
                case "Mu_AideFunctions": return Resource1.OKUI_33;
                case "Mu_Audio": return Resource1.OKUI_34;
                case "Mu_DocumentDeal": return Resource1.OKUI_35;

                case "CrossPagesAdie": return Resource1.OKUI_37;

                case "LockAspectRatio": return Resource1.OKUI_5;
                case "EnhancedRotation": return Resource1.OKUI_6;

                case "PicChannelsSplit": return Resource1.OKUI_2;
                case "Darken": return Resource1.OKUI_3;
                case "Lighten": return Resource1.OKUI_4;
                case "Overlay": return Resource1.OKUI_5;

                case "Mu_BatchReplace": return Resource1.OKUI_2;
                case "DigitalClock": return Resource1.OKUI_5;
                case "DeleteShapes": return Resource1.OKUI_2;
                case "DeleteAnimations": return Resource1.OKUI_3;
                case "DeletePictures": return Resource1.OKUI_4;
                case "SameSize": return Resource1.OKUI_2;
                case "RandomSize": return Resource1.OKUI_5;
                case "EnhancedAlign": return Resource1.OKUI_5;
                case "ScreenSize": return Resource1.OKUI_2;
                case "SameRotation": return Resource1.OKUI_2;
                case "TextUnite": return Resource1.OKUI_2;
                case "ParagraphSplit": return Resource1.OKUI_4;
                case "WordsSplit": return Resource1.OKUI_3;
                case "NotesDelete": return Resource1.OKUI_5;
                case "SameColor": return Resource1.OKUI_2;
                case "WeltHSL": return Resource1.OKUI_3;
                case "RandomColor": return Resource1.OKUI_4;
                case "Gradient2Solid": return Resource1.OKUI_2;
                case "GradientSame": return Resource1.OKUI_4;
                case "GradientDivide": return Resource1.OKUI_3;
                case "GradientRemove": return Resource1.OKUI_5;
                case "Fill2Shadow": return Resource1.OKUI_2;
                case "Text2Shadow": return Resource1.OKUI_4;
                case "PicInPic": return Resource1.OKUI_3;
                case "ShapeCutPic": return Resource1.OKUI_5;
                case "ShapeGetPixel": return Resource1.OKUI_2;
                case "Convert2PNG2": return Resource1.OKUI_2;
                case "Export2PNG": return Resource1.OKUI_2;
                case "DivideLine": return Resource1.OKUI_2;
                case "LTLine": return Resource1.OKUI_4;
                case "V3Line": return Resource1.OKUI_2;
                case "DeleteLine": return Resource1.OKUI_5;
                case "SelSize": return Resource1.OKUI_2;
                case "SelFillType": return Resource1.OKUI_4;
                case "InverseSel": return Resource1.OKUI_3;
                case "AudioSplit": return Resource1.OKUI_4;
                case "AudioRecord": return Resource1.OKUI_6;
                case "Mu_PickUpSlides": return Resource1.OKUI_2;
                case "Mu_CombineSlides": return Resource1.OKUI_4;

                // Any id not listed falls through to null, and that control is then drawn without
                // an icon.
                default: return null;
            }
        }

        /// <summary>
        /// This and the other empty handlers exist only because IDTExtensibility2 requires them;
        /// nothing is done on add-in updates, shutdown, disconnection or startup completion.
        /// </summary>
        public void OnAddInsUpdate(ref Array custom)
        {
        }

        public void OnBeginShutdown(ref Array custom)
        {
        }

        public void OnDisconnection(Extensibility.ext_DisconnectMode RemoveMode, ref Array custom)
        {
        }

        public void OnConnection(object Application, Extensibility.ext_ConnectMode ConnectMode, object AddInInst, ref Array custom)
        {
            // Both statics are overwritten on every connection; the as-cast leaves app null if the
            // host object does not implement the interop interface, and every callback that
            // touches app would then throw.
            wpp = Application;
            app = wpp as PowerPoint.Application;
        }

        public void OnStartupComplete(ref Array custom)
        {
        }

        /// <summary>
        /// 关于OK！插件
        /// </summary>
        public void AboutOK(Office.IRibbonControl ctrl)
        {
            // Shows fixed credits text in a message box; no host or document state is read.
            MessageBox.Show("OneKeyTools 9 Lite for WPP" + Environment.NewLine +
                "[0] 本插件是由 [青木] 个人独立开发的WPS演示免费插件" + Environment.NewLine +
                "[1] GIF工具使用了免费开源的 Gif.Components 库" + Environment.NewLine +
                "[2] 音频功能使用了免费开源的 NAudio 库" + Environment.NewLine +
                "[3] 感谢 [白鹭] 提供的从剪贴板获取透明图片的代码支持" + Environment.NewLine +
                "[4] 感谢 [Kite(小舟)] 提供的取色器获取颜色的代码支持" + Environment.NewLine +
                "[5] 感谢网络上无私分享技术的奉献者们");
        }


        public void WebOK(Office.IRibbonControl ctrl)
        {
            // Process.Start with a web address hands it to the shell, which opens it in the user's
            // default browser.
            Process.Start("http://tools-home.example");
        }

        public void LearnOK(Office.IRibbonControl ctrl)
        {
            // Same shell-open pattern as WebOK, with a different page.
            Process.Start("http://tools-home.example/more.html");
        }

        #region 常规功能区

        /// <summary>
        /// 插入图形
        /// </summary>
        public void InsertShapes(Office.IRibbonControl ctrl)
        {
            // All of the work below depends on what is selected in the active window when the
            // button is pressed.
            PowerPoint.Selection vsel = app.ActiveWindow.Selection;
            // Shape selection: one borderless rectangle is added for every selected shape, sitting
            // on top of it with the same box and rotation.
            if (vsel.Type == PowerPoint.PpSelectionType.ppSelectionShapes)
            {
                // New rectangles go onto the slide shown in the view, which is the slide that
                // holds the selected shapes.
                PowerPoint.Slide vslide = app.ActiveWindow.View.Slide;
                PowerPoint.ShapeRange vShapeRange = vsel.ShapeRange;
                // When the user has selected shapes inside a group, the child range replaces the
                // top-level range, so the rectangles follow the inner shapes rather than the whole
                // group.
                if (vsel.HasChildShapeRange == true) { vShapeRange = vsel.ChildShapeRange; }
                // Names are gathered so that all new rectangles can be selected together after the
                // loop; the array is sized from the range count, one slot per shape.
                string[] arrShapes = new string[vShapeRange.Count];

                // Interop collections are 1-based, so the loop runs 1..Count and the array index
                // below subtracts one.
                for (int i = 1; i <= vShapeRange.Count; i++)
                {
                    PowerPoint.Shape vShape = vShapeRange[i];

                    PowerPoint.Shape rectangle = vslide.Shapes.AddShape(PowerPoint.MsoAutoShapeType.msoShapeRectangle,
                        vShape.Left, vShape.Top, vShape.Width, vShape.Height);
                    // The outline is hidden and its weight set to 0, leaving only the fill
                    // visible.
                    if (rectangle.Line.Visible == PowerPoint.MsoTriState.msoTrue) { rectangle.Line.Visible = PowerPoint.MsoTriState.msoFalse; }
                    rectangle.Line.Weight = 0;
                    // Left, Top, Width and Height describe the unrotated box, so copying the
                    // rotation as well makes the rectangle cover the source shape exactly.
                    rectangle.Rotation = vShape.Rotation;

                    arrShapes[i - 1] = rectangle.Name;
                }

                // Range(string[]) looks the shapes up by name, and Select replaces the user's
                // selection with the new rectangles.
                PowerPoint.ShapeRange newShapeRange = vslide.Shapes.Range(arrShapes);
                newShapeRange.Select();
            }
            else
            {
                // Any other selection type falls back to the selected slides.
                PowerPoint.SlideRange vslrKnsl = vsel.SlideRange;
                if (vsel.SlideRange.Count == 1)
                {
                    // A single slide gets one 100 by 100 square at Left -100, Top 0, which places
                    // it just past the left edge of the slide; it is selected so the user can move
                    // it straight away.
                    PowerPoint.Shape rectangle = vsel.SlideRange[1].Shapes.AddShape(PowerPoint.MsoAutoShapeType.msoShapeRectangle, -100, 0, 100, 100);
                    if (rectangle.Line.Visible == PowerPoint.MsoTriState.msoTrue) { rectangle.Line.Visible = PowerPoint.MsoTriState.msoFalse; }
                    rectangle.Line.Weight = 0;
                    rectangle.Select();
                }
                else
                {
                    // With several slides selected, each gets its own off-slide square and nothing
                    // is selected afterwards.
                    foreach (PowerPoint.Slide vslide in vslrKnsl)
                    {
                        PowerPoint.Shape rectangle = vslide.Shapes.AddShape(PowerPoint.MsoAutoShapeType.msoShapeRectangle, -100, 0, 100, 100);
                        if (rectangle.Line.Visible == PowerPoint.MsoTriState.msoTrue) { rectangle.Line.Visible = PowerPoint.MsoTriState.msoFalse; }
                        rectangle.Line.Weight = 0;
                    }
                }
            }
        }

        /// <summary>
        /// 插入全屏图形
        /// </summary>
        public void InsertScreenShapes(Office.IRibbonControl ctrl)
        {
            //插入全屏形状
            PowerPoint.Selection vsel = app.ActiveWindow.Selection;
            // For a shape selection the particular shapes are ignored; only the slide in the view
            // matters.
            if (vsel.Type == PowerPoint.PpSelectionType.ppSelectionShapes)
            {
                //单个幻灯片的形状
                PowerPoint.Slide vslide = app.ActiveWindow.View.Slide;
                // Page setup gives the slide size in points, so a rectangle at 0,0 with these
                // dimensions covers the whole slide.
                float vShapeW = app.ActivePresentation.PageSetup.SlideWidth;
                float vShapeH = app.ActivePresentation.PageSetup.SlideHeight;
                PowerPoint.Shape rectangle = vslide.Shapes.AddShape(PowerPoint.MsoAutoShapeType.msoShapeRectangle, 0, 0, vShapeW, vShapeH);

                if (rectangle.Line.Visible == PowerPoint.MsoTriState.msoTrue) { rectangle.Line.Visible = PowerPoint.MsoTriState.msoFalse; }
                rectangle.Line.Weight = 0;
                rectangle.Select();
            }
            else
            {
                //多个幻灯片的形状
                PowerPoint.SlideRange vslrKnsl = vsel.SlideRange;
                // Slide size is read once, since every slide in a presentation shares the same
                // page setup.
                float vShapeW = app.ActivePresentation.PageSetup.SlideWidth;
                float vShapeH = app.ActivePresentation.PageSetup.SlideHeight;

                if (vsel.SlideRange.Count == 1)
                {
                    // A lone selected slide gets a full-slide rectangle that is also selected;
                    // with several slides each gets one, unselected.
                    PowerPoint.Shape rectangle = vsel.SlideRange[1].Shapes.AddShape(PowerPoint.MsoAutoShapeType.msoShapeRectangle, 0, 0, vShapeW, vShapeH);
                    if (rectangle.Line.Visible == PowerPoint.MsoTriState.msoTrue) { rectangle.Line.Visible = PowerPoint.MsoTriState.msoFalse; }
                    rectangle.Line.Weight = 0;
                    rectangle.Select();
                }
                else
                {
                    foreach (PowerPoint.Slide vslide in vslrKnsl)
                    {
                        PowerPoint.Shape rectangle = vslide.Shapes.AddShape(PowerPoint.MsoAutoShapeType.msoShapeRectangle, 0, 0, vShapeW, vShapeH);
                        if (rectangle.Line.Visible == PowerPoint.MsoTriState.msoTrue) { rectangle.Line.Visible = PowerPoint.MsoTriState.msoFalse; }
                        rectangle.Line.Weight = 0;
                    }
                }
            }
        }  

        /// <summary>
        /// 删除所有形状
        /// </summary>
        public void DeleteShapes(Office.IRibbonControl ctrl)
        {
            PowerPoint.Selection vsel = app.ActiveWindow.Selection;
            // Three scopes: every shape on the selected slides, only the selected shapes, or, for
            // any other selection, every shape on the slide in the view.
            if (vsel.Type == PowerPoint.PpSelectionType.ppSelectionSlides)
            {
                int vnumShape = 0;
                foreach (PowerPoint.Slide vslide in vsel.SlideRange)
                {
                    for (int i = vslide.Shapes.Count; i >= 1; i--)   //倒叙删除，避免漏删
                    {
                        PowerPoint.Shape vShape = vslide.Shapes[i];
                        // Only autoshapes, freeforms and lines are removed; pictures, media,
                        // placeholders and groups stay, and shapes inside a group are not reached
                        // because the group's members are not opened.
                        if (vShape.Type == PowerPoint.MsoShapeType.msoAutoShape || vShape.Type == PowerPoint.MsoShapeType.msoFreeform || vShape.Type == PowerPoint.MsoShapeType.msoLine)
                        {
                            vShape.Delete();
                            vnumShape++;
                        }
                    }
                }
                // The count covers every slide in the selection, e.g. 3 shapes on one slide and 2
                // on another reports 5.
                MessageBox.Show("已删除" + vnumShape + "个矢量形状或线条");
            }
            else if (vsel.Type == PowerPoint.PpSelectionType.ppSelectionShapes)
            {
                int vnumShape = 0;
                // Only top-level shapes of the selection are checked; the child range of a group
                // is not used here.
                foreach (PowerPoint.Shape vShape in vsel.ShapeRange)
                {
                    if (vShape.Type == PowerPoint.MsoShapeType.msoAutoShape || vShape.Type == PowerPoint.MsoShapeType.msoFreeform || vShape.Type == PowerPoint.MsoShapeType.msoLine)
                    {
                        vShape.Delete();
                        vnumShape++;
                    }
                }
                MessageBox.Show("已删除" + vnumShape + "个矢量形状或线条");
            }
            else
            {
                // This branch also covers text selections and an empty selection, so the current
                // slide is cleared.
                PowerPoint.Slide vslide = app.ActiveWindow.View.Slide;
                int vnumShape = 0;
                for (int i = vslide.Shapes.Count; i >= 1; i--)   //倒叙删除，避免漏删
                {
                    PowerPoint.Shape vShape = vslide.Shapes[i];
                    if (vShape.Type == PowerPoint.MsoShapeType.msoAutoShape || vShape.Type == PowerPoint.MsoShapeType.msoFreeform || vShape.Type == PowerPoint.MsoShapeType.msoLine)
                    {
                        vShape.Delete();
                        vnumShape++;
                    }
                }
                MessageBox.Show("已删除" + vnumShape + "个矢量形状或线条");
            }
        }

        /// <summary>
        /// 删除所有图片
        /// </summary>
        public void DeletePictures(Office.IRibbonControl ctrl)
        {
            PowerPoint.Selection vsel = app.ActiveWindow.Selection;
            if (vsel.Type == PowerPoint.PpSelectionType.ppSelectionSlides)
            {
                int vnum = 0;
                foreach (PowerPoint.Slide vslide in vsel.SlideRange)
                {
                    for (int i = vslide.Shapes.Count; i >= 1; i--)   //倒叙删除，避免漏删
                    {
                        PowerPoint.Shape vShape = vslide.Shapes[i];
                        // Only shapes whose type is picture match; a picture held in a group or
                        // placeholder has a different type and is kept.
                        if (vShape.Type == PowerPoint.MsoShapeType.msoPicture)
                        {
                            vShape.Delete();
                            vnum++;
                        }
                    }
                }
                MessageBox.Show("已删除" + vnum + "张图片");
            }
            else if (vsel.Type == PowerPoint.PpSelectionType.ppSelectionShapes)
            {
                int vnum = 0;
                foreach (PowerPoint.Shape vShape in vsel.ShapeRange)
                {
                    if (vShape.Type == PowerPoint.MsoShapeType.msoPicture)
                    {
                        vShape.Delete();
                        vnum++;
                    }
                }
                MessageBox.Show("已删除" + vnum + "张图片");
            }
            else
            {
                // Pictures are only removed when slides or shapes are selected; any other
                // selection just shows this prompt.
                MessageBox.Show("请先选中包含图片的幻灯片");
            }
        }

        /// <summary>
        /// 删除占位符
        /// </summary>
        public void DeletePlaceholder(Office.IRibbonControl ctrl)
        {
            PowerPoint.Selection vsel = app.ActiveWindow.Selection;
            // Even with shapes selected, every placeholder on the current slide is removed, not
            // only the selected ones.
            if (vsel.Type == PowerPoint.PpSelectionType.ppSelectionShapes)
            {
                PowerPoint.Slide vslide = app.ActiveWindow.View.Slide;
                // Placeholders are deleted from the last index down, so each removal leaves the
                // lower indexes valid.
                for (int i = vslide.Shapes.Placeholders.Count; i >= 1; i--)
                {
                    vslide.Shapes.Placeholders[i].Delete();
                }
            }
            else
            {
                // Every other selection type uses the selection's slide range, clearing the
                // placeholders of each slide in it.
                foreach (PowerPoint.Slide vslide in vsel.SlideRange)
                {
                    for (int i = vslide.Shapes.Placeholders.Count; i >= 1; i--)
                    {
                        vslide.Shapes.Placeholders[i].Delete();
                    }
                }
            }
        }

        /// <summary>
        /// 删除不同页面相同位置形状
        /// </summary>
        public void DeleteSameXY(Office.IRibbonControl ctrl)
        {
            PowerPoint.Selection vsel = app.ActiveWindow.Selection;
            // Needs a shape selection; the first shape of the selection (or of the selected group
            // members) is the reference.
            if (vsel.Type == PowerPoint.PpSelectionType.ppSelectionShapes)
            {
                PowerPoint.Slides vslss = app.ActivePresentation.Slides;
                PowerPoint.ShapeRange vShapeRange = vsel.ShapeRange;
                if (vsel.HasChildShapeRange == true) { vShapeRange = vsel.ChildShapeRange; }
                PowerPoint.Shape vSelSh = vShapeRange[1];
                // The match is made on centre points: e.g. Left 100 and Width 50 give a centre x
                // of 125.
                float vL = vSelSh.Left + (vSelSh.Width / 2);
                float vT = vSelSh.Top + (vSelSh.Height / 2);
                // The slide holding the reference shape is skipped, so only copies on other slides
                // are removed there.
                int vNum = vsel.SlideRange.SlideIndex;
                int vouts = 0;

                // Every slide of the presentation is scanned, not just the selected ones.
                foreach (PowerPoint.Slide vSlide in vslss)
                {
                    if (vSlide.SlideIndex != vNum)
                    {
                        for (int i = vSlide.Shapes.Count; i >= 1; i--)   //倒叙删除，避免漏删
                        {
                            float vLL = vSlide.Shapes[i].Left + (vSlide.Shapes[i].Width / 2);
                            float vTT = vSlide.Shapes[i].Top + (vSlide.Shapes[i].Height / 2);

                            // A tolerance of 10 points on each axis: with a reference centre of
                            // (125, 200), a shape centred at (133, 192) is deleted while one
                            // centred at (136, 200) is kept.
                            if (vLL >= vL - 10 && vLL <= vL + 10 && vTT >= vT - 10 && vTT <= vT + 10)
                            {
                                vSlide.Shapes[i].Delete();
                                vouts += 1;
                            }
                        }
                    }
                }
                // After the scan the reference shape itself is deleted as well; it is not included
                // in the reported count.
                vSelSh.Delete();
                MessageBox.Show("已删除 " + vouts + "个与所选图形相同位置的图形");
            }
            else
            {
                MessageBox.Show("请选中1个图形");
            }
        }

        /// <summary>
        /// 删除所有未使用版式落
        /// </summary>
        public void DeleteLayouts(Office.IRibbonControl ctrl)
        {
            // Only the custom layouts of the presentation's main slide master are visited.
            PowerPoint.CustomLayouts vLayouts = app.ActivePresentation.SlideMaster.CustomLayouts;

            int vNumLayouts = 0;
            // Walking from the last layout down keeps the remaining indexes valid as layouts
            // disappear.
            for (int i = vLayouts.Count; i >= 1; i--)
            {
                // Any layout whose Delete throws is skipped by the empty catch and not counted, so
                // the message reports only layouts that were really removed.
                try
                {
                    vLayouts[i].Delete();
                    vNumLayouts += 1;
                }
                catch { }
            }
            MessageBox.Show("已删除 " + vNumLayouts + "张未使用版式");
        }

        /// <summary>
        /// 删除文字
        /// </summary>
        public void DeleteText(Office.IRibbonControl ctrl)
        {
            PowerPoint.Selection vsel = app.ActiveWindow.Selection;
            // Shape selection: text is cleared from each selected shape, or from each member when
            // a selected shape is a group, while the shapes themselves stay.
            if (vsel.Type == PowerPoint.PpSelectionType.ppSelectionShapes)
            {
                PowerPoint.ShapeRange vShapeRange = vsel.ShapeRange;
                if (vsel.HasChildShapeRange == true) { vShapeRange = vsel.ChildShapeRange; }
                for (int i = 1; i <= vShapeRange.Count; i++)
                {
                    //分组以及子对象
                    if (vShapeRange[i].Type == PowerPoint.MsoShapeType.msoGroup)
                    {
                        for (int j = 1; j <= vShapeRange[i].GroupItems.Count; j++)
                        {
                            if (vShapeRange[i].GroupItems[j].HasTextFrame == PowerPoint.MsoTriState.msoTrue)
                            {
                                vShapeRange[i].GroupItems[j].TextFrame.DeleteText();
                            }
                        }
                    }
                    else if (vShapeRange[i].HasTextFrame == PowerPoint.MsoTriState.msoTrue)
                    {
                        vShapeRange[i].TextFrame.DeleteText();
                    }
                }
            }
            else if (vsel.Type == PowerPoint.PpSelectionType.ppSelectionSlides)
            {
                // Slide selection: the same clearing is applied to every shape on each selected
                // slide.
                foreach (PowerPoint.Slide vSlide in vsel.SlideRange)
                {
                    for (int i = 1; i <= vSlide.Shapes.Count; i++)
                    {
                        //分组以及子对象
                        if (vSlide.Shapes[i].Type == PowerPoint.MsoShapeType.msoGroup)
                        {
                            for (int j = 1; j <= vSlide.Shapes[i].GroupItems.Count; j++)
                            {
                                if (vSlide.Shapes[i].GroupItems[j].HasTextFrame == PowerPoint.MsoTriState.msoTrue)
                                {
                                    vSlide.Shapes[i].GroupItems[j].TextFrame.DeleteText();
                                }
                            }
                        }
                        else
                        {
                            if (vSlide.Shapes[i].HasTextFrame == PowerPoint.MsoTriState.msoTrue && vSlide.Shapes[i].HasTextFrame == PowerPoint.MsoTriState.msoTrue)
                            {
                                vSlide.Shapes[i].TextFrame.DeleteText();
                            }
                        }
                    }
                }
            }
            else { MessageBox.Show("请选中带有文字的形状或幻灯片"); }
        }

        /// <summary>
        /// 删除文字边距
        /// </summary>
        public void DeleteTextMargin(Office.IRibbonControl ctrl)
        {
            PowerPoint.Selection vsel = app.ActiveWindow.Selection;
            // Margins become 0 on all four sides, so the text runs right to the edges of its
            // shape; other selections only show a prompt.
            if (vsel.Type == PowerPoint.PpSelectionType.ppSelectionShapes)
            {
                PowerPoint.Slide vslide = app.ActiveWindow.View.Slide;

                PowerPoint.ShapeRange vShapeRange = vsel.ShapeRange;
                if (vsel.HasChildShapeRange == true) { vShapeRange = vsel.ChildShapeRange; }
                for (int i = 1; i <= vShapeRange.Count; i++)
                {
                    PowerPoint.Shape vShape = vShapeRange[i];
                    // Shapes without a text frame (pictures, lines, media) are passed over.
                    if (vShape.HasTextFrame != PowerPoint.MsoTriState.msoTrue) { continue; }
                    vShape.TextFrame.MarginLeft = 0;
                    vShape.TextFrame.MarginRight = 0;
                    vShape.TextFrame.MarginTop = 0;
                    vShape.TextFrame.MarginBottom = 0;
                }
            }
            else if (vsel.Type == PowerPoint.PpSelectionType.ppSelectionSlides)
            {
                // Slide selection: every shape with a text frame on each selected slide gets the
                // same zero margins.
                foreach (PowerPoint.Slide vslide in vsel.SlideRange)
                {
                    foreach (PowerPoint.Shape vShape in vslide.Shapes)
                    {
                        if (vShape.HasTextFrame != PowerPoint.MsoTriState.msoTrue) { continue; }
                        vShape.TextFrame.MarginLeft = 0;
                        vShape.TextFrame.MarginRight = 0;
                        vShape.TextFrame.MarginTop = 0;
                        vShape.TextFrame.MarginBottom = 0;
                    }
                }
            }
            else
            {
                MessageBox.Show("请选中文本框或包含文本框的幻灯片");
            }
        }

        /// <summary>
        /// 删除动画
        /// </summary>
        public void DeleteAnimations(Office.IRibbonControl ctrl)
        {
            PowerPoint.Selection vsel = app.ActiveWindow.Selection;
            // viDeleted accumulates across all selected slides, giving one total for the message.
            int viMe = 0;
            int viDeleted = 0;
            if (vsel.Type == PowerPoint.PpSelectionType.ppSelectionSlides)
            {
                foreach (PowerPoint.Slide vslide in vsel.SlideRange)
                {
                    // Only the main sequence is emptied; other timeline sequences are left as they
                    // are.
                    viMe = vslide.TimeLine.MainSequence.Count;
                    if (viMe > 0)
                    {
                        // Removal runs from the last effect down so the remaining indexes stay
                        // valid.
                        for (int i = viMe; i >= 1; i--)   //倒叙删除，避免漏删
                        {
                            vslide.TimeLine.MainSequence[i].Delete();
                            viDeleted += 1;
                        }
                    }
                }
                MessageBox.Show("已删除" + viDeleted + "个动画");
            }
            else
            {
                // Any other selection type, including a shape selection, clears the animations of
                // the slide in the view.
                PowerPoint.Slide vslide = app.ActiveWindow.View.Slide;
                viMe = vslide.TimeLine.MainSequence.Count;
                if (viMe > 0)
                {
                    for (int i = viMe; i >= 1; i--)   //倒叙删除，避免漏删
                    {
                        vslide.TimeLine.MainSequence[i].Delete();
                        viDeleted += 1;
                    }
                }
                MessageBox.Show("已删除" + viDeleted + "个动画");
            }
        }

        /// <summary>
        /// 删除多媒体
        /// </summary>
        public void DeleteMedia(Office.IRibbonControl ctrl)
        {
            PowerPoint.Selection vsel = app.ActiveWindow.Selection;
            if (vsel.Type == PowerPoint.PpSelectionType.ppSelectionSlides)
            {
                int vnum = 0;
                foreach (PowerPoint.Slide vslide in vsel.SlideRange)
                {
                    for (int i = vslide.Shapes.Count; i >= 1; i--)   //倒叙删除，避免漏删
                    {
                        PowerPoint.Shape vShape = vslide.Shapes[i];
                        // Media shapes cover both sound and video objects inserted on a slide.
                        if (vShape.Type == PowerPoint.MsoShapeType.msoMedia)
                        {
                            vShape.Delete();
                            vnum++;
                        }
                    }
                }
                MessageBox.Show("已删除" + vnum + "个媒体文件");
            }
            else if (vsel.Type == PowerPoint.PpSelectionType.ppSelectionShapes)
            {
                int vnum = 0;
                foreach (PowerPoint.Shape vShape in vsel.ShapeRange)
                {
                    if (vShape.Type == PowerPoint.MsoShapeType.msoMedia)
                    {
                        vShape.Delete();
                        vnum++;
                    }
                }
                MessageBox.Show("已删除" + vnum + "个媒体文件");
            }
            else
            {
                // Without a slide or shape selection nothing is deleted and the user is prompted.
                MessageBox.Show("请先选中包含多媒体对象的幻灯片");
            }
        }

        /// <summary>
        /// 锁定图片比例
        /// </summary>
        public void LockAspectRatio(Office.IRibbonControl ctrl)
        {
            PowerPoint.Selection vsel = app.ActiveWindow.Selection;
            // Shape selection: every selected shape, or every selected group member, gets its
            // ratio lock switched on.
            if (vsel.Type == PowerPoint.PpSelectionType.ppSelectionShapes)
            {
                PowerPoint.ShapeRange vShapeRange = vsel.ShapeRange;
                if (vsel.HasChildShapeRange == true) { vShapeRange = vsel.ChildShapeRange; }

                for (int i = 1; i <= vShapeRange.Count; i++)
                {
                    // Only an explicit false is changed to true; shapes already locked are left
                    // untouched.
                    if (vShapeRange[i].LockAspectRatio == PowerPoint.MsoTriState.msoFalse) { vShapeRange[i].LockAspectRatio = PowerPoint.MsoTriState.msoTrue; }
                }
            }
            else
            {
                // Any other selection applies the lock to every shape on each selected slide.
                foreach (PowerPoint.Slide vslide in vsel.SlideRange)
                {
                    for (int i = 1; i <= vslide.Shapes.Count; i++)
                    {
                        if (vslide.Shapes[i].LockAspectRatio == PowerPoint.MsoTriState.msoFalse) { vslide.Shapes[i].LockAspectRatio = PowerPoint.MsoTriState.msoTrue; }
                    }
                }
            }
        }

        /// <summary>
        /// 解锁图片比例
        /// </summary>
        public void UnLockAspectRatio(Office.IRibbonControl ctrl)
        {
            PowerPoint.Selection vsel = app.ActiveWindow.Selection;
            if (vsel.Type == PowerPoint.PpSelectionType.ppSelectionShapes)
            {
                PowerPoint.ShapeRange vShapeRange = vsel.ShapeRange;
                if (vsel.HasChildShapeRange == true) { vShapeRange = vsel.ChildShapeRange; }

                for (int i = 1; i <= vShapeRange.Count; i++)
                {
                    // Mirror of LockAspectRatio: only an explicit true is changed to false, in the
                    // same two scopes.
                    if (vShapeRange[i].LockAspectRatio == PowerPoint.MsoTriState.msoTrue) { vShapeRange[i].LockAspectRatio = PowerPoint.MsoTriState.msoFalse; }
                }
            }
            else
            {
                foreach (PowerPoint.Slide vslide in vsel.SlideRange)
                {
                    for (int i = 1; i <= vslide.Shapes.Count; i++)
                    {
                        if (vslide.Shapes[i].LockAspectRatio == PowerPoint.MsoTriState.msoTrue) { vslide.Shapes[i].LockAspectRatio = PowerPoint.MsoTriState.msoFalse; }
                    }
                }
            }
        }

        /// <summary>
        /// 删除超链接
        /// </summary>
        public void DeleteLink(Office.IRibbonControl ctrl)
        {
            PowerPoint.Selection vsel = app.ActiveWindow.Selection;
            if (vsel.Type == PowerPoint.PpSelectionType.ppSelectionShapes)
            {
                PowerPoint.ShapeRange vShapeRange = vsel.ShapeRange;
                if (vsel.HasChildShapeRange == true) { vShapeRange = vsel.ChildShapeRange; }
                // The count is read once before the loop, since deleting hyperlinks does not
                // change the number of shapes.
                int vnumShapes = vShapeRange.Count;
                for (int i = 1; i <= vnumShapes; i++)
                {
                    PowerPoint.Shape vShape = vShapeRange[i];
                    // Click and mouse-over actions are checked separately; Hyperlink.Delete is
                    // only called where an action is actually set.
                    if (vShape.ActionSettings[PowerPoint.PpMouseActivation.ppMouseClick].Action != PowerPoint.PpActionType.ppActionNone) { vShape.ActionSettings[PowerPoint.PpMouseActivation.ppMouseClick].Hyperlink.Delete(); }
                    if (vShape.ActionSettings[PowerPoint.PpMouseActivation.ppMouseOver].Action != PowerPoint.PpActionType.ppActionNone) { vShape.ActionSettings[PowerPoint.PpMouseActivation.ppMouseOver].Hyperlink.Delete(); }

                    // Text carries its own action settings apart from the shape's, so text with
                    // links is handled too; HasTextFrame is tested first so TextFrame is only read
                    // on shapes that have one.
                    if (vShape.HasTextFrame == PowerPoint.MsoTriState.msoTrue && vShape.TextFrame.HasText == PowerPoint.MsoTriState.msoTrue)
                    {
                        if (vShape.TextFrame.TextRange.ActionSettings[PowerPoint.PpMouseActivation.ppMouseClick].Action != PowerPoint.PpActionType.ppActionNone) { vShape.TextFrame.TextRange.ActionSettings[PowerPoint.PpMouseActivation.ppMouseClick].Hyperlink.Delete(); }
                        if (vShape.TextFrame.TextRange.ActionSettings[PowerPoint.PpMouseActivation.ppMouseOver].Action != PowerPoint.PpActionType.ppActionNone) { vShape.TextFrame.TextRange.ActionSettings[PowerPoint.PpMouseActivation.ppMouseOver].Hyperlink.Delete(); }
                    }
                }
            }
            else if (vsel.Type == PowerPoint.PpSelectionType.ppSelectionSlides)
            {
                PowerPoint.SlideRange vslrs = vsel.SlideRange;
                for (int i = 1; i <= vslrs.Count; i++)
                {
                    // For a slide selection the slide's Hyperlinks collection is used, which
                    // gathers links from both shapes and text.
                    int noginums = vslrs[i].Hyperlinks.Count;
                    if (noginums > 0)
                    {
                        for (int j = noginums; j >= 1; j--) //倒叙删除，避免漏删
                        {
                            vslrs[i].Hyperlinks[j].Delete();
                        }
                    }
                }
            }
            else if (vsel.Type == PowerPoint.PpSelectionType.ppSelectionText)
            {
                // Text selection: only links on the selected text range are removed, for both
                // click and mouse-over actions.
                if (vsel.TextRange.ActionSettings[PowerPoint.PpMouseActivation.ppMouseClick].Action != PowerPoint.PpActionType.ppActionNone) { vsel.TextRange.ActionSettings[PowerPoint.PpMouseActivation.ppMouseClick].Hyperlink.Delete(); }
                if (vsel.TextRange.ActionSettings[PowerPoint.PpMouseActivation.ppMouseOver].Action != PowerPoint.PpActionType.ppActionNone) { vsel.TextRange.ActionSettings[PowerPoint.PpMouseActivation.ppMouseOver].Hyperlink.Delete(); }
            }
            else
            {
                MessageBox.Show("请先选中要删除超链接的页面或图形");
            }
        }

        /// <summary>
        /// 删除批注
        /// </summary>
        public void DeleteComments(Office.IRibbonControl ctrl)
        {
            PowerPoint.Selection vsel = app.ActiveWindow.Selection;
            // Only a slide selection removes comments; every other selection shows the prompt
            // instead.
            if (vsel.Type == PowerPoint.PpSelectionType.ppSelectionSlides)
            {
                foreach (PowerPoint.Slide vslide in vsel.SlideRange)
                {
                    for (int i = 1; i <= vsel.SlideRange.Count; i++)
                    {
                        // Comments are deleted from the last index down, so every comment on the
                        // slide is removed in turn.
                        for (int j = vslide.Comments.Count; j >= 1; j--)
                        {
                            vslide.Comments[j].Delete();
                        }
                    }
                }
            }
            else
            {
                MessageBox.Show("请选中要删除批注的幻灯片页面");
            }
        }
        #endregion

        #endregion
    }
}
