/*
 * Ribbon callbacks that act on the selection in the active window: stacking, aligning and filling
 * the slide, setting rotations, duplicating shapes or slides, ringing a small circle around a big
 * one, and splitting or joining text. Most of them read app.ActiveWindow.Selection and switch to
 * the child shape range when shapes inside a group are selected; when the selection type doesn't
 * fit, they show a message box and stop. Several callbacks only open a tool window, and each keeps
 * its window in a field so that a second one opens only after the first is disposed. The
 * copy-based tools go through the clipboard, paste onto the slide in the view, and then take the
 * pasted shape as either the last shape on the slide or the newly selected one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using System.Windows.Forms;
using Office = Microsoft.Office.Core;

namespace OneKeyTools_WPS
{
    /// <summary>
    /// The object for implementing an Addin.
    /// </summary>
    public partial class WpsPptAddin : AddInDesignerObjects.IDTExtensibility2, Office.IRibbonExtensibility
    {
        /**
         * Align
         **/
        /**
         * Vertical weld by using current size shape.
         **/
        public void VerticalWeltAlign(Office.IRibbonControl ctrl)
        {
            // Stacks shapes into a gapless column in range order, anchored on the first shape.
            // Each later shape's top is set to the previous shape's top plus its height, and its
            // left to the previous shape's left.
            PowerPoint.Selection sel = app.ActiveWindow.Selection;

            if (sel.Type != PowerPoint.PpSelectionType.ppSelectionShapes)
            {
                System.Windows.Forms.MessageBox.Show("请至少选择两个形状");
                return;
            }

            PowerPoint.ShapeRange shr = sel.ShapeRange;
            // When shapes inside a group are selected, the child range holds them; without this
            // switch the whole group would be handled as one shape.
            if (sel.HasChildShapeRange)
            {
                shr = sel.ChildShapeRange;
            }

            // A single selected shape can only be stacked if it is a group, and its items are then
            // arranged in group item order.
            if (shr.Count == 1)
            {
                if (shr[1].Type == PowerPoint.MsoShapeType.msoGroup)
                {
                    for (int j = 1; j <= shr[1].GroupItems.Count; j++)
                    {
                        for (int i = 2; i <= shr[1].GroupItems.Count; i++)
                        {
                            shr[1].GroupItems[i].Top = shr[1].GroupItems[i - 1].Top + shr[1].GroupItems[i - 1].Height; ;
                            shr[1].GroupItems[i].Left = shr[1].GroupItems[i - 1].Left;
                        }
                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("请至少选择两个形状");
                }
            }
            else
            {
                // Starts at index 2 so each shape reads the position already given to its
                // predecessor in this pass. Example: shapes 20 and 30 tall, the first at Top 0,
                // end at Tops 0, 20 and 50.
                for (int i = 2; i <= shr.Count; i++)
                {
                    shr[i].Top = shr[i - 1].Top + shr[i - 1].Height;
                    shr[i].Left = shr[i - 1].Left;
                }
            }
        }
        /**
         * 等比例填充
         **/
        public void ScreenSize(Office.IRibbonControl ctrl)
        {
            // Makes each selected shape fill the slide. Pictures are first cropped evenly on two
            // opposite sides to the slide's aspect ratio; then every shape is resized to the slide
            // size and centered.
            PowerPoint.Selection sel = app.ActiveWindow.Selection;

            if (sel.Type == PowerPoint.PpSelectionType.ppSelectionShapes)
            {
                PowerPoint.ShapeRange shr = sel.ShapeRange;
                if (sel.HasChildShapeRange)
                {
                    shr = sel.ChildShapeRange;
                }

                // Here height holds the slide width and width holds the slide height, and the
                // sizing at the end uses them in that sense.
                float height = app.ActivePresentation.PageSetup.SlideWidth;
                float width = app.ActivePresentation.PageSetup.SlideHeight;

                // pptRatio is slide width over slide height; a 960 by 540 slide gives about 1.778.
                float pptRatio = height / width;

                float x;

                foreach (PowerPoint.Shape sp in shr)
                {
                    if (sp.Type == PowerPoint.MsoShapeType.msoPicture)
                    {
                        // Resetting to 100% of the picture's original size and clearing all crops
                        // first means the crop amounts come from the picture's full size, and
                        // repeated runs don't stack on earlier crops.
                        sp.ScaleWidth(1, PowerPoint.MsoTriState.msoTrue, PowerPoint.MsoScaleFrom.msoScaleFromMiddle);
                        sp.ScaleHeight(1, PowerPoint.MsoTriState.msoTrue, PowerPoint.MsoScaleFrom.msoScaleFromMiddle);
                        sp.PictureFormat.CropLeft = 0;
                        sp.PictureFormat.CropRight = 0;
                        sp.PictureFormat.CropTop = 0;
                        sp.PictureFormat.CropBottom = 0;

                        // The branch is chosen by the sign of the excess. If the picture is wider
                        // than the slide ratio, left and right are trimmed; otherwise top and
                        // bottom are, with each side losing half the excess. Example: 1000 by 1000
                        // on a 1.778 slide gives 1000 − 1778 < 0, so top and bottom each lose
                        // (1000 − 562.5) / 2 = 218.75, leaving 1000 by 562.5.
                        if (sp.Width >= sp.Height)
                        {
                            if ((sp.Width - sp.Height * pptRatio) >= 0)
                            {
                                x = (sp.Width - sp.Height * pptRatio) / 2;
                                sp.PictureFormat.CropLeft = x;
                                sp.PictureFormat.CropRight = x;
                            }
                            else
                            {
                                x = (sp.Height - sp.Width / pptRatio) / 2;
                                sp.PictureFormat.CropTop = x;
                                sp.PictureFormat.CropBottom = x;
                            }
                        }
                        else
                        {
                            // Taller-than-wide case. Example: 600 wide by 900 tall gives 900 − 600
                            // / 1.778 = 562.5 ≥ 0, so top and bottom each lose 281.25, leaving 600
                            // by 337.5.
                            if ((sp.Height - sp.Width / pptRatio) >= 0)
                            {
                                x = (sp.Height - sp.Width / pptRatio) / 2;
                                sp.PictureFormat.CropTop = x;
                                sp.PictureFormat.CropBottom = x;
                            }
                            else
                            {
                                x = (sp.Width - sp.Height * pptRatio) / 2;
                                sp.PictureFormat.CropLeft = x;
                                sp.PictureFormat.CropRight = x;
                            }
                        }
                    }

                    // This runs for every shape, not only pictures, so other shapes are stretched
                    // to the slide size without cropping. The centering uses the width and height
                    // the shape ends up with after these two assignments.
                    sp.Width = height;
                    sp.Height = width;
                    sp.Left = height / 2 - sp.Width / 2;
                    sp.Top = width / 2 - sp.Height / 2;
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("请选中图形");
            }
        }

        /**
         * 左上对齐
         **/
        public void LeftTopAlign(Office.IRibbonControl ctrl)
        {
            // A single shape moves to the slide's top-left corner. Two or more are aligned to each
            // other rather than to the slide, since msoFalse means not relative to the slide, so
            // they share the leftmost left edge and topmost top edge.
            PowerPoint.Selection sel = app.ActiveWindow.Selection;

            if (sel.Type != PowerPoint.PpSelectionType.ppSelectionShapes)
            {
                System.Windows.Forms.MessageBox.Show("请选中至少两个图形");
                return;
            }

            PowerPoint.ShapeRange shr = sel.ShapeRange;
            if (sel.HasChildShapeRange)
            {
                shr = sel.ChildShapeRange;
            }

            if (shr.Count == 1)
            {
                shr[1].Top = 0;
                shr[1].Left = 0;
            }
            else
            {
                shr.Align(PowerPoint.MsoAlignCmd.msoAlignLefts, PowerPoint.MsoTriState.msoFalse);
                shr.Align(PowerPoint.MsoAlignCmd.msoAlignTops, PowerPoint.MsoTriState.msoFalse);
            }
        }
        /**
         * 水平垂直居中
         **/
        public void MiddleAlign(Office.IRibbonControl ctrl)
        {
            // A single shape is centered on the slide; two or more are aligned to each other on a
            // shared horizontal center and vertical middle.
            PowerPoint.Selection sel = app.ActiveWindow.Selection;

            if (sel.Type != PowerPoint.PpSelectionType.ppSelectionShapes)
            {
                System.Windows.Forms.MessageBox.Show("请选中至少两个图形");
                return;
            }

            PowerPoint.ShapeRange shr = sel.ShapeRange;
            if (sel.HasChildShapeRange)
            {
                shr = sel.ChildShapeRange;
            }

            if (shr.Count == 1)
            {
                // As in ScreenSize, height holds the slide width and width holds the slide height.
                // Example: a 960 by 540 slide and a 100 by 50 shape give Top 270 − 25 = 245 and
                // Left 480 − 50 = 430.
                float height = app.ActivePresentation.PageSetup.SlideWidth;
                float width = app.ActivePresentation.PageSetup.SlideHeight;

                shr[1].Top = width / 2 - shr[1].Height / 2;
                shr[1].Left = height / 2 - shr[1].Width / 2;
            }
            else
            {
                shr.Align(PowerPoint.MsoAlignCmd.msoAlignCenters, PowerPoint.MsoTriState.msoFalse);
                shr.Align(PowerPoint.MsoAlignCmd.msoAlignMiddles, PowerPoint.MsoTriState.msoFalse);
            }
        }

        /// <summary>
        /// Holds the open enhanced align window. A new one is made only when none exists or the
        /// last one was closed and disposed, so clicks while it is open do nothing.
        /// </summary>
        private Form enforceAlignFrm = null;
        /**
         * 增强对齐
         **/
        public void EnhancedAlign(Office.IRibbonControl ctrl)
        {
            if ((enforceAlignFrm == null) || enforceAlignFrm.IsDisposed)
            {
                enforceAlignFrm = new EnhancedAlign();

                NativeWindow win = NativeWindow.FromHandle(Process.GetCurrentProcess().MainWindowHandle);
                enforceAlignFrm.Show();
            }
        }
        /// <summary>
        /// Same single-window rule as enforceAlignFrm, for the classic align window.
        /// </summary>
        private Form classicsAlignFrm = null;
        /**
         * 传统对齐
         **/
        public void ClassicsAlign(Office.IRibbonControl ctrl)
        {
            if ((classicsAlignFrm == null) || classicsAlignFrm.IsDisposed)
            {
                classicsAlignFrm = new ClassicsAlign();
                NativeWindow win = NativeWindow.FromHandle(Process.GetCurrentProcess().MainWindowHandle);
                classicsAlignFrm.Show();
            }
        }
        /**
         * Rotation
         **/
        /**
         * 旋转角度保持相同
         **/
        public void SameRotation(Office.IRibbonControl ctrl)
        {
            // Copies the rotation of the first shape, or of the first item in a single selected
            // group, to the rest. Index 1 assigns itself and stays unchanged. A single shape that
            // isn't a group only gets the message.
            PowerPoint.Selection sel = app.ActiveWindow.Selection;

            if (sel.Type != PowerPoint.PpSelectionType.ppSelectionShapes)
            {
                System.Windows.Forms.MessageBox.Show("请选中一个组合或两个以上形状");
                return;
            }

            PowerPoint.ShapeRange shr = sel.ShapeRange;
            if (sel.HasChildShapeRange)
            {
                shr = sel.ChildShapeRange;
            }
            int shrNum = shr.Count;

            if (shrNum == 1 && shr[1].Type == PowerPoint.MsoShapeType.msoGroup)
            {
                for (int j = 1; j <= shr[1].GroupItems.Count; j++)
                {
                    shr[1].GroupItems[j].Rotation = shr[1].GroupItems[1].Rotation;
                }
            }
            else if (shrNum > 1)
            {
                for (int i = 1; i <= shrNum; i++)
                {
                    shr[i].Rotation = shr[1].Rotation;
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("请选中一个组合或两个以上形状");
            }
        }

        /**
         * 随机角度
         **/
        public void RandomRotation(Office.IRibbonControl ctrl)
        {
            PowerPoint.Selection sel = app.ActiveWindow.Selection;

            if (sel.Type != PowerPoint.PpSelectionType.ppSelectionShapes)
            {
                System.Windows.Forms.MessageBox.Show("请选择至少1个形状");
                return;
            }

            Random rTemp;

            PowerPoint.ShapeRange shr = sel.ShapeRange;
            if (sel.HasChildShapeRange)
            {
                shr = sel.ChildShapeRange;
            }
            int shrNum = shr.Count;

            // Random.Next(0, 360) gives whole degrees from 0 to 359. For a group or a
            // multiselection, one generator serves the whole loop, so each item draws the next
            // value of the same sequence.
            if (shrNum == 1)
            {
                //如果形状为单个组合
                if (shr[1].Type == PowerPoint.MsoShapeType.msoGroup)
                {
                    rTemp = new Random();
                    for (int j = 1; j <= shr[1].GroupItems.Count; j++)
                    {
                        int rData = rTemp.Next(0, 360);
                        // (j - j + 1) is 1, so each item's rotation equals the drawn value.
                        shr[1].GroupItems[j].Rotation = (j - j + 1) * rData;
                    }

                    return;
                }

                Random rSingle = new Random();
                int rSingleData = rSingle.Next(0, 360);
                shr[1].Rotation = rSingleData;
            }
            else if (shrNum >= 2)
            {
                rTemp = new Random();

                for (int i = 1; i <= shr.Count; i++)
                {
                    int rData = rTemp.Next(0, 360);
                    // As with group items, the factor is 1 and each shape gets its own draw.
                    shr[i].Rotation = (i - i + 1) * rData;
                }
            }
        }

        /**
         * 两端角度
         **/
        public void WeltRotation(Office.IRibbonControl ctrl)
        {
            // Spreads rotations evenly between the first and last shape, which keep their angles,
            // while the shapes between get interpolated values. Example: five shapes at 0° and 80°
            // give a step of 20, so shapes 2 to 4 get 20, 40 and 60.
            PowerPoint.Selection sel = app.ActiveWindow.Selection;

            if (sel.Type != PowerPoint.PpSelectionType.ppSelectionShapes)
            {
                System.Windows.Forms.MessageBox.Show("请选中至少三个角度不同的形状");
                return;
            }

            PowerPoint.ShapeRange shr = sel.ShapeRange;
            if (sel.HasChildShapeRange)
            {
                shr = sel.ChildShapeRange;
            }
            int shrNum = shr.Count;

            if (shrNum == 1)
            {
                if (shr[1].Type == PowerPoint.MsoShapeType.msoGroup && shr[1].GroupItems.Count > 2)
                {
                    float angleStart = shr[1].GroupItems[1].Rotation;
                    float angleEnd = shr[1].GroupItems[shr[1].GroupItems.Count].Rotation;
                    // Same interpolation over group items in group order; the group needs more
                    // than two items so at least one lies between the ends.
                    float valueAverage = (angleEnd - angleStart) / (shr[1].GroupItems.Count - 1);

                    for (int j = 2; j < shr[1].GroupItems.Count; j++)
                    {
                        shr[1].GroupItems[j].Rotation = angleStart + valueAverage * (j - 1);
                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("组合内至少有三个角度不同的形状");
                }
            }
            else if (shrNum >= 3)
            {
                float angleStart = shr[1].Rotation;
                float angleEnd = shr[shrNum].Rotation;
                // Interpolation uses the raw numbers, so 350° to 10° over five shapes gives a step
                // of −85 and goes through 265, 180 and 95 rather than across 0°.
                float valueAverage = (angleEnd - angleStart) / (shrNum - 1);

                for (int i = 2; i < shrNum; i++)
                {
                    shr[i].Rotation = angleStart + valueAverage * (i - 1);
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("请至少选中三个角度不同的形状");
            }
        }

        /// <summary>
        /// Single-window rule as above, for the enhanced rotation window.
        /// </summary>
        private Form enhancedRotationFrm = null;
        /**
         * 增强旋转
         **/
        public void EnhancedRotation(Office.IRibbonControl ctrl)
        {
            if ((enhancedRotationFrm == null) || enhancedRotationFrm.IsDisposed)
            {
                enhancedRotationFrm = new EnhancedRotation();

                NativeWindow win = NativeWindow.FromHandle(Process.GetCurrentProcess().MainWindowHandle);
                enhancedRotationFrm.Show();
            }
        }

        /**
         * duplicate
         **/
        /**
         * 秒创
         **/
        public void Duplicate(Office.IRibbonControl ctrl)
        {
            // For shapes, each is copied and pasted, the copy is placed on its original's
            // position, and at the end the copies are selected. For slides, each selected slide is
            // copied and the pasted slide is moved to just after its source.
            PowerPoint.Selection sel = app.ActiveWindow.Selection;
            //如果选种的是对象
            if (sel.Type == PowerPoint.PpSelectionType.ppSelectionShapes)
            {
                PowerPoint.Slide pptSlide = app.ActiveWindow.View.Slide;
                PowerPoint.ShapeRange shrRng = sel.ShapeRange;
                int shrNum = shrRng.Count;
                List<string> lstShrName = new List<string>();

                // Snapshots the range before pasting, so the shapes being copied stay fixed while
                // pasting adds shapes and may change the selection.
                List<PowerPoint.Shape> lst = new List<PowerPoint.Shape>();
                foreach (PowerPoint.Shape sp in shrRng)
                {
                    lst.Add(sp);
                }

                for (int i = 0; i < shrNum; i++)
                {
                    // Copy and Paste go through the clipboard, so its earlier contents are
                    // replaced.
                    lst[i].Copy();
                    pptSlide.Shapes.Paste();
                    // The paste is taken to be the last shape in the slide's collection.
                    pptSlide.Shapes[pptSlide.Shapes.Count].Left = lst[i].Left;
                    pptSlide.Shapes[pptSlide.Shapes.Count].Top = lst[i].Top;
                    lstShrName.Add(pptSlide.Shapes[pptSlide.Shapes.Count].Name);
                }

                // The names gathered from the copies rebuild a range so all copies can be selected
                // at once.
                pptSlide.Shapes.Range(lstShrName.ToArray()).Select();
            }
            else if (sel.Type == PowerPoint.PpSelectionType.ppSelectionSlides)
            {
                PowerPoint.SlideRange sSld = sel.SlideRange;
                int iShpCount = sSld.Count;

                for (int i = 1; i <= iShpCount; i++)
                {
                    sSld[i].Copy();
                    app.ActivePresentation.Slides.Paste(-1);
                    // The last slide is taken as the paste, and SlideIndex is read fresh each
                    // round, so positions reflect earlier moves. Example: slides 2 and 3 of five
                    // selected: the copy of 2 goes to index 3, pushing the old slide 3 to 4, and
                    // its copy goes to 5.
                    app.ActivePresentation.Slides[app.ActivePresentation.Slides.Count].MoveTo(sSld[i].SlideIndex + 1);
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("请先选中对象");
            }
        }

        /// <summary>
        /// Single-window rule as above, for the batch duplicate window.
        /// </summary>
        private Form batchDupliteFrm = null;
        /**
         * 批量复制
         **/
        public void BatchDuplicate(Office.IRibbonControl ctrl)
        {
            if ((batchDupliteFrm == null) || batchDupliteFrm.IsDisposed)
            {
                batchDupliteFrm = new BatchDuplicate();

                NativeWindow win = NativeWindow.FromHandle(Process.GetCurrentProcess().MainWindowHandle);
                batchDupliteFrm.Show();
            }
        }

        /// <summary>
        /// Single-window rule as above, for the rectangle copy window.
        /// </summary>
        private Form rectangleCopyFrm = null;
        /**
         * 矩形复制
         **/
        public void RectangleCopy(Office.IRibbonControl ctrl)
        {
            if ((rectangleCopyFrm == null) || rectangleCopyFrm.IsDisposed)
            {
                rectangleCopyFrm = new RectangleCopy();

                NativeWindow win = NativeWindow.FromHandle(Process.GetCurrentProcess().MainWindowHandle);
                rectangleCopyFrm.Show();
            }
        }

        /**
         * 环形复制
         **/
        public void RingCopy(Office.IRibbonControl ctrl)
        {
            // Copies the last selected circle around each earlier selected circle. The copies'
            // centers sit on that circle's outline, evenly spaced, with as many as fit side by
            // side without overlap.
            PowerPoint.Selection sel = app.ActiveWindow.Selection;

            if (sel.Type != PowerPoint.PpSelectionType.ppSelectionShapes)
            {
                System.Windows.Forms.MessageBox.Show("请选中两个圆。先选中大圆，同时选中要复制的小圆");
                return;
            }

            if (sel.ShapeRange.Count >= 2)
            {
                PowerPoint.Slide pptSlide = app.ActiveWindow.View.Slide;
                List<PowerPoint.Shape> shpList = new List<PowerPoint.Shape>();

                foreach (PowerPoint.Shape sp in sel.ShapeRange)
                {
                    shpList.Add(sp);
                }

                // Has one slot per big circle. Each slot gets that circle's name after its ring is
                // placed, and the named big circles are selected at the end.
                var copiedShapes = new string[shpList.Count - 1];
                int countRight = 0;
                for (int i = 1; i < shpList.Count; ++i)
                {
                    PowerPoint.Shape bgShp = shpList[i - 1];
                    // The last shape in the list is always the one copied, and every earlier shape
                    // is a big circle, so selection order decides the roles.
                    PowerPoint.Shape copyShp = shpList[shpList.Count - 1];

                    // Radii come from Width alone, and centers are taken as Left plus radius and
                    // Top plus radius, which presumes each shape is as tall as it is wide.
                    var radiusBg = bgShp.Width / 2;
                    var radiusSml = copyShp.Width / 2;

                    // Requiring the big radius to exceed the small one keeps the asin argument
                    // below 1. Other pairs are only counted in countRight.
                    if (radiusBg > radiusSml)
                    {
                        // rate is 2·asin(r/R) in degrees: the angle at the big center between two
                        // touching small circles centered on the outline. Example: R = 100 and r =
                        // 50 give asin 0.5 = 30°, rate 60°, six copies; neighbouring centers are
                        // 2·100·sin 30° = 100 = 2r apart, so they just touch.
                        double rate = (System.Math.Asin((radiusSml / radiusBg)) * 360) / (System.Math.PI);

                        double rote = 360 / rate;
                        // The count is truncated, and 360 is spread evenly over it, which leaves
                        // small even gaps when 360 / rate isn't whole. Example: rate 50° gives 7
                        // copies about 51.43° apart.
                        int roteInt = (int)rote;
                        double roteDig = (360d / roteInt);

                        float midX = bgShp.Left + radiusBg;
                        float midY = bgShp.Top + radiusBg;

                        for (int k = 0; k < roteInt; ++k)
                        {
                            copyShp.Copy();
                            pptSlide.Shapes.Paste();
                            // The paste is selected and then read back as the first shape of sel's
                            // range.
                            pptSlide.Shapes.Range(pptSlide.Shapes.Count).Select();

                            PowerPoint.Shape pastedShp = sel.ShapeRange[1];

                            // The angle runs clockwise from straight up: 0 puts the copy's center
                            // above the big center, 90 to its right, 180 below and 270 to its
                            // left. Each quadrant folds the angle to an acute one, takes y = R /
                            // √(tan² + 1) and x = y·tan, and uses signs to place the point.
                            double angle = k * roteDig;

                            if (angle >= 0 && angle < 90)
                            {
                                //first
                                angle = k * roteDig;
                                // Example: R = 100 at 60° gives tan 1.732, y = 100 / 2 = 50 and x
                                // = 86.6. The center lands 86.6 right of and 50 above the big
                                // center, and subtracting r turns center coordinates into Left and
                                // Top.
                                double angleTanFirst = System.Math.Tan(angle * (System.Math.PI / 180));
                                double firstY = radiusBg / System.Math.Sqrt(angleTanFirst * angleTanFirst + 1);
                                double firstX = firstY * angleTanFirst;
                                pastedShp.Left = (float)(midX + firstX - radiusSml);
                                pastedShp.Top = (float)(midY - firstY - radiusSml);
                            }
                            else if (angle == 90)
                            {
                                //从右到上
                                pastedShp.Left = (float)(midX + radiusBg - radiusSml);
                                pastedShp.Top = (float)(midY - radiusSml);
                            }
                            else if (angle > 90 && angle < 180)
                            {
                                //second
                                angle = 180 - k * roteDig;
                                double angleTanSecond = System.Math.Tan(angle * (System.Math.PI / 180));
                                double secondY = radiusBg / System.Math.Sqrt(angleTanSecond * angleTanSecond + 1);
                                double secondX = secondY * angleTanSecond;
                                pastedShp.Left = (float)(midX + secondX - radiusSml);
                                pastedShp.Top = (float)(midY + secondY - radiusSml);
                            }
                            else if (angle == 180)
                            {
                                //上到左
                                pastedShp.Left = (float)(midX - radiusSml);
                                pastedShp.Top = (float)(midY + radiusBg - radiusSml);
                            }
                            else if (angle > 180 && angle < 270)
                            {
                                //third
                                angle = k * roteDig - 180;
                                double angleTanThird = System.Math.Tan(angle * (System.Math.PI / 180));
                                double thirdY = radiusBg / System.Math.Sqrt(angleTanThird * angleTanThird + 1);
                                double thirdX = thirdY * angleTanThird;
                                pastedShp.Left = (float)(midX - thirdX - radiusSml);
                                pastedShp.Top = (float)(midY + thirdY - radiusSml);
                            }
                            else if (angle == 270)
                            {
                                pastedShp.Left = (float)(midX - radiusBg - radiusSml);
                                pastedShp.Top = (float)(midY - radiusSml);
                            }
                            else if (angle > 270 && angle < 360)
                            {
                                //fourth
                                angle = 360 - k * roteDig;
                                double angleTanFourth = System.Math.Tan(angle * (System.Math.PI / 180));
                                double fourthY = radiusBg / System.Math.Sqrt(angleTanFourth * angleTanFourth + 1);
                                double fourthX = fourthY * angleTanFourth;
                                pastedShp.Left = (float)(midX - fourthX - radiusSml);
                                pastedShp.Top = (float)(midY - fourthY - radiusSml);
                            }
                            else if (angle == 360)
                            {
                                pastedShp.Left = (float)(midX - radiusSml);
                                pastedShp.Top = (float)(midY - radiusBg - radiusSml);
                            }
                        }
                        // Only big circles that received a ring are recorded here.
                        copiedShapes[i - 1] = bgShp.Name;
                    }
                    else
                    {
                        ++countRight;
                        continue;
                    }
                }

                // If any pair had the small circle too large, only the count is reported and
                // nothing is selected. Copies already placed around other circles stay.
                if (countRight != 0)
                {
                    System.Windows.Forms.MessageBox.Show("有 " + countRight + " 个圆的尺寸有误。请先选中大圆，同时选中要复制的小圆");
                    return;
                }

                pptSlide.Shapes.Range(copiedShapes).Select();
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("请先选中大圆，同时选中要复制的小圆");
            }
        }

        /**
         * unite or split
         **/
        private Form unionText = null;
        /**
         * 文本合并
         **/
        public void TextUnite(Office.IRibbonControl ctrl)
        {
            // Single-window rule as above, for the text unite window.
            if ((unionText == null) || unionText.IsDisposed)
            {
                unionText = new TextUnite();

                NativeWindow win = NativeWindow.FromHandle(Process.GetCurrentProcess().MainWindowHandle);
                unionText.Show();
            }
        }

        /**
         * 段落拆分
         **/
        public void ParagraphSplit(Office.IRibbonControl ctrl)
        {
            // For each selected shape with more than one paragraph, makes one copy per paragraph
            // and strips the other paragraphs from it. The copies are stacked downward against the
            // original's right edge, starting level with its top, and copies left without text are
            // deleted. Messages appear per shape that has no text or only one paragraph.
            PowerPoint.Selection sel = app.ActiveWindow.Selection;
            PowerPoint.Slide pptSlide = app.ActiveWindow.View.Slide;

            //如果选种的是对象
            if (sel.Type != PowerPoint.PpSelectionType.ppSelectionShapes)
            {
                System.Windows.Forms.MessageBox.Show("请选中至少1个文本框");
                return;
            }

            PowerPoint.ShapeRange shr = sel.ShapeRange;
            if (sel.HasChildShapeRange)
            {
                shr = sel.ChildShapeRange;
            }

            List<PowerPoint.Shape> lst = new List<PowerPoint.Shape>();
            foreach (PowerPoint.Shape sp in shr)
            {
                lst.Add(sp);
            }

            for (int i = 1; i <= lst.Count; i++)
            {
                if (lst[i - 1].HasTextFrame == PowerPoint.MsoTriState.msoTrue && lst[i - 1].TextFrame2.HasText == PowerPoint.MsoTriState.msoTrue)
                {
                    // The count of the range read with -1, -1 serves as the paragraph count.
                    int iPrgphNum = lst[i - 1].TextFrame2.TextRange[-1, -1].Count;
                    float fShpTop = lst[i - 1].Top;

                    if (iPrgphNum > 1)
                    {
                        for (int ii = 1; ii <= iPrgphNum; ii++)
                        {
                            // Each round starts from a fresh copy of the untouched original.
                            // Selecting it makes sel.ShapeRange[1] refer to that copy for the rest
                            // of the round.
                            lst[i - 1].Copy();
                            pptSlide.Shapes.Paste();
                            pptSlide.Shapes.Range(pptSlide.Shapes.Count).Select();
                            // Paragraphs after ii are deleted before those before it, so the ii +
                            // 1 index is still right when used. Example: three paragraphs and ii =
                            // 2 delete [3, 1] and then [1, 1], leaving paragraph 2.
                            if (ii < iPrgphNum)
                            {
                                sel.ShapeRange[1].TextFrame2.TextRange[ii + 1, (iPrgphNum - ii)].Delete();
                            }
                            if (ii >= 2)
                            {
                                sel.ShapeRange[1].TextFrame2.TextRange[1, (ii - 1)].Delete();
                            }
                            // Every paragraph but the last still ends in its paragraph mark, and
                            // removing the final character drops it so the copy doesn't end in an
                            // empty line.
                            if (ii != iPrgphNum)
                            {
                                sel.ShapeRange[1].TextFrame2.TextRange.get_Characters(sel.ShapeRange[1].TextFrame2.TextRange.Text.Count(), 1).Delete();//清除最后一行后的结尾符
                            }
                            if (sel.ShapeRange[1].TextFrame2.HasText == PowerPoint.MsoTriState.msoTrue)
                            {
                                // Whatever the copy's settings were, it ends up fitting its text
                                // with wrapping on; wrapping is turned off only when autosize has
                                // to be switched.
                                if (sel.ShapeRange[1].TextFrame.AutoSize != PowerPoint.PpAutoSize.ppAutoSizeShapeToFitText)
                                {
                                    sel.ShapeRange[1].TextFrame.WordWrap = PowerPoint.MsoTriState.msoFalse;
                                    sel.ShapeRange[1].TextFrame.AutoSize = PowerPoint.PpAutoSize.ppAutoSizeShapeToFitText;
                                }

                                if (sel.ShapeRange[1].TextFrame.WordWrap == PowerPoint.MsoTriState.msoFalse)
                                {
                                    sel.ShapeRange[1].TextFrame.WordWrap = PowerPoint.MsoTriState.msoTrue;
                                }

                                // fShpTop grows by each kept copy's height so the stack has no
                                // gaps. Example: original Top 100 and copies 30 and 40 tall give
                                // Tops 100 and 130, with the next at 170.
                                sel.ShapeRange[1].Left = lst[i - 1].Left + lst[i - 1].Width;
                                sel.ShapeRange[1].Top = fShpTop;
                                fShpTop = fShpTop + sel.ShapeRange[1].Height;
                            }
                            else
                            {
                                sel.ShapeRange[1].Delete();
                            }
                        }
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("所选文本只有一个段落，不能拆分");
                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("所选对象中没有找到文本");
                }
            }
        }

        /**
         * 段落合并
         **/
        public void ParagraphUnite(Office.IRibbonControl ctrl)
        {
            // Gathers text into a new textbox placed off the slide's left edge (Left −200, 200 by
            // 200) that grows to fit. With slides selected, it walks every shape on each selected
            // slide; with shapes selected, it walks only those or the child range. Each text is
            // added after a line break, so the result starts with an empty line, and a shape with
            // a text frame but no text adds an empty line.
            PowerPoint.Selection sel = app.ActiveWindow.Selection;

            PowerPoint.Slide pptSlide = app.ActiveWindow.View.Slide;

            if (sel.Type == PowerPoint.PpSelectionType.ppSelectionNone)
            {
                System.Windows.Forms.MessageBox.Show("请选中要合并的文本框，或者幻灯片");
                return;
            }

            if (sel.Type == PowerPoint.PpSelectionType.ppSelectionSlides)
            {
                PowerPoint.Shape ppShp = pptSlide.Shapes.AddTextbox(PowerPoint.MsoTextOrientation.msoTextOrientationHorizontal, -200, 0, 200, 200);
                ppShp.TextFrame.AutoSize = PowerPoint.PpAutoSize.ppAutoSizeShapeToFitText;
                // The name lets the walk skip the new box when it lies on a walked slide, and any
                // other shape already named "textcount" is skipped the same way.
                ppShp.Name = "textcount";
                ppShp.TextFrame.TextRange.Text = "";

                foreach (PowerPoint.Slide sl in sel.SlideRange)
                {
                    for (int i = 1; i <= sl.Shapes.Count; i++)
                    {
                        PowerPoint.Shape shp = sl.Shapes[i];
                        // Group items are taken whenever they have a text frame, with no
                        // placeholder check.
                        if (shp.Type == PowerPoint.MsoShapeType.msoGroup)
                        {
                            for (int j = 1; j <= shp.GroupItems.Count; j++)
                            {
                                if (shp.GroupItems[j].HasTextFrame == PowerPoint.MsoTriState.msoTrue && shp.GroupItems[j].Name != "textcount")
                                {
                                    ppShp.TextFrame.TextRange.Text = ppShp.TextFrame.TextRange.Text + System.Environment.NewLine + shp.GroupItems[j].TextFrame.TextRange.Text;
                                }
                            }
                        }
                        else if (shp.HasTextFrame == PowerPoint.MsoTriState.msoTrue && shp.Name != "textcount" && (shp.Type != PowerPoint.MsoShapeType.msoPlaceholder || (shp.Type == PowerPoint.MsoShapeType.msoPlaceholder && shp.PlaceholderFormat.Type != PowerPoint.PpPlaceholderType.ppPlaceholderSlideNumber && shp.PlaceholderFormat.Type != PowerPoint.PpPlaceholderType.ppPlaceholderFooter && shp.PlaceholderFormat.Type != PowerPoint.PpPlaceholderType.ppPlaceholderDate)))
                        {
                            // Ungrouped shapes need a text frame and, if they are placeholders,
                            // must not be slide number, footer or date placeholders, so those
                            // fields are left out of the joined text.
                            ppShp.TextFrame.TextRange.Text = ppShp.TextFrame.TextRange.Text + System.Environment.NewLine + shp.TextFrame.TextRange.Text;
                        }
                    }
                    
                }

                // The new box is selected here, only in the slide branch.
                ppShp.Select();
            }
            else if (sel.Type == PowerPoint.PpSelectionType.ppSelectionShapes)
            {
                PowerPoint.Shape ppShp = pptSlide.Shapes.AddTextbox(PowerPoint.MsoTextOrientation.msoTextOrientationHorizontal, -200, 0, 200, 200);
                ppShp.TextFrame.AutoSize = PowerPoint.PpAutoSize.ppAutoSizeShapeToFitText;
                ppShp.Name = "textcount";
                ppShp.TextFrame.TextRange.Text = "";

                PowerPoint.ShapeRange shr = sel.ShapeRange;
                if (sel.HasChildShapeRange)
                {
                    shr = sel.ChildShapeRange;
                }

                // Shapes are read in range order, which sets the order of the joined text.
                for (int i = 1; i <= shr.Count; i++)
                {
                    PowerPoint.Shape shp = shr[i];
                    if (shp.Type == PowerPoint.MsoShapeType.msoGroup)
                    {
                        for (int j = 1; j <= shp.GroupItems.Count; j++)
                        {
                            if (shp.GroupItems[j].HasTextFrame == PowerPoint.MsoTriState.msoTrue && shp.GroupItems[j].Name != "textcount")
                            {
                                ppShp.TextFrame.TextRange.Text = ppShp.TextFrame.TextRange.Text + System.Environment.NewLine + shp.GroupItems[j].TextFrame.TextRange.Text;
                            }
                        }
                    }
                    else if (shp.HasTextFrame == PowerPoint.MsoTriState.msoTrue && shp.Name != "textcount" && (shp.Type != PowerPoint.MsoShapeType.msoPlaceholder || (shp.Type == PowerPoint.MsoShapeType.msoPlaceholder && shp.PlaceholderFormat.Type != PowerPoint.PpPlaceholderType.ppPlaceholderSlideNumber && shp.PlaceholderFormat.Type != PowerPoint.PpPlaceholderType.ppPlaceholderFooter && shp.PlaceholderFormat.Type != PowerPoint.PpPlaceholderType.ppPlaceholderDate)))
                    {
                        ppShp.TextFrame.TextRange.Text = ppShp.TextFrame.TextRange.Text + System.Environment.NewLine + shp.TextFrame.TextRange.Text;
                    }
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("请选中要合并的文本框");
            }
        }

        /**
         * 文字拆分
         **/
        public void WordsSplit(Office.IRibbonControl ctrl)
        {
            // For each selected shape with more than one character, makes one copy per character,
            // keeps just that character, and lays the copies out in rows to the right of the
            // original. A copy holding only a paragraph mark or no text is deleted and starts a
            // new row. Example: "ab", a paragraph mark, then "c" puts a and b in the first row and
            // c in the row below.
            PowerPoint.Selection sel = app.ActiveWindow.Selection;

            //如果选种的是对象
            if (sel.Type != PowerPoint.PpSelectionType.ppSelectionShapes)
            {
                System.Windows.Forms.MessageBox.Show("请选中至少1个文本框");
                return;
            }
            PowerPoint.Slide pptSlide = app.ActiveWindow.View.Slide;

            PowerPoint.ShapeRange shr = sel.ShapeRange;
            if (sel.HasChildShapeRange)
            {
                shr = sel.ChildShapeRange;
            }

            List<PowerPoint.Shape> lst = new List<PowerPoint.Shape>();
            foreach (PowerPoint.Shape sp in shr)
            {
                lst.Add(sp);
            }

            int iChrNum = 0;
            float fShpLeft = 0;
            float fShpTop = 0;

            for (int i = 1; i <= lst.Count; i++)
            {
                if (lst[i - 1].HasTextFrame == PowerPoint.MsoTriState.msoTrue && lst[i - 1].TextFrame2.HasText == PowerPoint.MsoTriState.msoTrue)
                {
                    // Text.Length counts UTF-16 code units and is used as the character count for
                    // get_Characters.
                    iChrNum = lst[i - 1].TextFrame2.TextRange.Text.Length;
                    // The row start and top are reset for each source shape, so every shape's
                    // copies begin at its own top-right corner.
                    fShpTop = lst[i - 1].Top;
                    fShpLeft = lst[i - 1].Left + lst[i - 1].Width;

                    if (iChrNum > 1)
                    {
                        // Each round copies the untouched original and deletes the characters
                        // after ii before those in front of it, which keeps the leading indexes
                        // valid and leaves only character ii.
                        for (int ii = 1; ii <= iChrNum; ii++)
                        {
                            lst[i - 1].Copy();
                            pptSlide.Shapes.Paste();
                            // The last shape in the slide's collection is taken as the paste.
                            PowerPoint.Shape copySp = pptSlide.Shapes[pptSlide.Shapes.Count];
                            if (ii < iChrNum)
                            {
                                copySp.TextFrame2.TextRange.get_Characters(ii + 1, (iChrNum - ii)).Delete();
                            }
                            if (ii >= 2)
                            {
                                copySp.TextFrame2.TextRange.get_Characters(1, (ii - 1)).Delete();
                            }

                            // Wrapping off and fit-to-text make each copy only as wide as its one
                            // character, so fShpLeft advances by that width.
                            copySp.TextFrame.WordWrap = PowerPoint.MsoTriState.msoFalse;
                            copySp.TextFrame.AutoSize = PowerPoint.PpAutoSize.ppAutoSizeShapeToFitText;

                            // A copy holding only "\r", the paragraph mark, moves the row down by
                            // its own height and sends the left edge back to the original's right
                            // edge before the copy is deleted.
                            if (copySp.TextFrame2.HasText == PowerPoint.MsoTriState.msoTrue && copySp.TextFrame2.TextRange.Text != "\r")
                            {
                                copySp.Left = fShpLeft;
                                copySp.Top = fShpTop;
                                fShpLeft = fShpLeft + copySp.Width;
                            }
                            else
                            {
                                fShpTop = fShpTop + copySp.Height;
                                fShpLeft = lst[i - 1].Left + lst[i - 1].Width;
                                copySp.Delete();
                            }
                        }
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("所选文本只有一个，不能拆分");
                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("所选对象中没有找到文本");
                }
            }
        }
    }
}
