/*
 * Ribbon handler that fills in colours between the first and last item of a selection: the
 * characters of a text range, the items of one selected group, or three or more selected shapes.
 * WeltHSL reads the RGB colours of the two end items and splits each into three bytes. It passes
 * those bytes to ct.Rgb2Hsl and unpacks that result into three channels with the same byte
 * arithmetic. Each middle item gets channel values that either step evenly from the first item's
 * values or cycle through small offsets from them, packed back through ct.Hsl2Rgb; the two end
 * items keep their colours. An empty selection shows a message listing the supported cases, and
 * selections that match no case change nothing.
 */
using System;
using System.Linq;
using Office = Microsoft.Office.Core;
using System.Windows.Forms;
using System.Drawing;

namespace OneKeyTools_WPS
{
    public partial class WpsPptAddin : AddInDesignerObjects.IDTExtensibility2, Office.IRibbonExtensibility
    {
        #region 图形穿线
        /// <summary>
        /// Called from a ribbon control; ctrl is not read. Works on app.ActiveWindow.Selection and
        /// branches on its type: text first, then shapes, with a single group and a multi-shape
        /// range handled in separate but parallel blocks that repeat the same colour arithmetic.
        /// </summary>
        public void WeltHSL(Office.IRibbonControl ctrl)
        {
            PowerPoint.Selection selection = app.ActiveWindow.Selection;
            if (selection.Type == PowerPoint.PpSelectionType.ppSelectionNone)    //当未选中任何对象时，弹窗提示
            {
                MessageBox.Show("支持的情形有：" + Environment.NewLine +
                    "1.选中至少3个纯色形状，且第1个形状不能是组合" + Environment.NewLine +
                    "2.只选中一个组合，且组合内有三个形状" + Environment.NewLine +
                    "3.选中一个组合内三个以上形状" + Environment.NewLine +
                    "4.选中文字");
                return;
            }
            // This test runs before the shape branch, so one selected shape with text in its frame
            // is coloured character by character rather than as a shape, the same as a plain text
            // selection.
            if ((selection.Type == PowerPoint.PpSelectionType.ppSelectionShapes && selection.ShapeRange.Count == 1 && selection.ShapeRange.HasTextFrame == PowerPoint.MsoTriState.msoTrue && selection.ShapeRange.TextFrame.HasText == PowerPoint.MsoTriState.msoTrue) || selection.Type == PowerPoint.PpSelectionType.ppSelectionText)
            {
                //第一种情形：选中文字
                PowerPoint.TextRange tr = selection.TextRange;
                // TextLen is the LINQ count of the range's Text string; it gives the index of the
                // last character read and the number of steps between the two ends.
                int TextLen = tr.Text.Count();        //文字个数
                int FirstStr_Color = tr.Characters(1, -1).Font.Color.RGB;      //第一个文字颜色
                int LastStr_Color = tr.Characters(TextLen, -1).Font.Color.RGB;  //最后一个文字颜色
                // Office packs RGB as red + green*256 + blue*65536, so these lines take red, green
                // and blue from the low, middle and high bytes. Example: 12615744 gives 64, 128,
                // 192.
                int FirstStr_0 = FirstStr_Color % 256;
                int FirstStr_1 = (FirstStr_Color / 256) % 256;
                int FirstStr_2 = (FirstStr_Color / 256 / 256) % 256;
                int LastStr_0 = LastStr_Color % 256;
                int LastStr_1 = (LastStr_Color / 256) % 256;
                int LastStr_2 = (LastStr_Color / 256 / 256) % 256;

                // The packed result of ct.Rgb2Hsl is split with the same byte arithmetic into
                // channels _0, _1 and _2; all the arithmetic below works on these three values per
                // end.
                int FirstStrHSL = ct.Rgb2Hsl(FirstStr_0, FirstStr_1, FirstStr_2);
                int LastStrHSL = ct.Rgb2Hsl(LastStr_0, LastStr_1, LastStr_2);
                int FirstStrHSL_0 = FirstStrHSL % 256;
                int FirstStrHSL_1 = (FirstStrHSL / 256) % 256;
                int FirstStrHSL_2 = (FirstStrHSL / 256 / 256) % 256;
                int LastStrHSL_0 = LastStrHSL % 256;
                int LastStrHSL_1 = (LastStrHSL / 256) % 256;
                int LastStrHSL_2 = (LastStrHSL / 256 / 256) % 256;

                // With identical end values in all three channels there is nothing to interpolate.
                // A one-character text reads the same character for both ends and lands here.
                if (LastStrHSL_0 == FirstStrHSL_0 && LastStrHSL_1 == FirstStrHSL_1 && LastStrHSL_2 == FirstStrHSL_2)
                {
                    MessageBox.Show("所选的第一个和最后一个颜色的HSL值相同，不能进行HSL补色");
                    return;
                }

                // Picks the method by the largest channel gap. If it is at least TextLen - 2, the
                // number of middle characters, evenly spaced steps are used; otherwise the cyclic
                // offsets in the else block. Example: 5 characters with a largest gap of 20 gives
                // 20 ≥ 3, so steps; 10 characters with gaps 3, 0, 1 gives 3 < 8, so cycling.
                if (Math.Max(Math.Abs(LastStrHSL_0 - FirstStrHSL_0), Math.Max(Math.Abs(LastStrHSL_1 - FirstStrHSL_1), Math.Abs(LastStrHSL_2 - FirstStrHSL_2))) >= TextLen - 2)      //颜色通道中色差最大的值≥文字个数-2
                {
                    // Integer division truncates toward zero and keeps the sign of the gap.
                    // Example: first channel 10, last 30, 5 characters gives a step of 20 / 4 = 5.
                    // A gap of 2 over 4 steps gives 0, so that channel keeps the first character's
                    // value for every middle character.
                    int Add_HSL_0 = (LastStrHSL_0 - FirstStrHSL_0) / (TextLen - 1);
                    int Add_HSL_1 = (LastStrHSL_1 - FirstStrHSL_1) / (TextLen - 1);
                    int Add_HSL_2 = (LastStrHSL_2 - FirstStrHSL_2) / (TextLen - 1);
                    // Only characters 2 to TextLen - 1 are written. Continuing the example,
                    // characters 2, 3 and 4 get 15, 20 and 25 while character 5 stays 30; when the
                    // step is truncated, the jump to the last character is larger than the others.
                    for (int i = 2; i < TextLen; i++)     //文字个数依次自增
                    {
                        int HSL_0, HSL_1, HSL_2;
                        HSL_0 = FirstStrHSL_0 + (i - 1) * Add_HSL_0;
                        HSL_1 = FirstStrHSL_1 + (i - 1) * Add_HSL_1;
                        HSL_2 = FirstStrHSL_2 + (i - 1) * Add_HSL_2;
                        // The three channels are packed back through ct.Hsl2Rgb, and the returned
                        // int goes straight into the character's font colour.
                        int StStr_Color = ct.Hsl2Rgb(HSL_0, HSL_1, HSL_2);
                        tr.Characters(i, -1).Font.Color.RGB = StStr_Color;
                    }
                }

                else        //当文字个数-2＞颜色通道中色差最大的值，此时HSL每个颜色通道末值不动，增量为1
                {
                    // Each channel's offset from the first character stays below the absolute gap
                    // in size and takes the gap's sign, so middle characters cycle through values
                    // from the first value toward, but never reaching, the last value.
                    for (int i = 2; i < TextLen; i++)     //文字个数依次自增
                    {
                        int AutoMatic_0, AutoMatic_1, AutoMatic_2;
                        // A channel with no gap gets offset 0, and the modulo by that gap is
                        // skipped.
                        if (LastStrHSL_0 == FirstStrHSL_0)
                        {
                            AutoMatic_0 = 0;
                        }
                        else
                        {
                            // C# % keeps the sign of the dividend, and i - 1 is positive, so this
                            // is a non-negative value below the absolute gap; the sign is applied
                            // afterwards.
                            AutoMatic_0 = (i - 1) % (LastStrHSL_0 - FirstStrHSL_0);
                        }
                        if (LastStrHSL_1 == FirstStrHSL_1)
                        {
                            AutoMatic_1 = 0;
                        }
                        else
                        {
                            AutoMatic_1 = (i - 1) % (LastStrHSL_1 - FirstStrHSL_1);
                        }
                        if (LastStrHSL_2 == FirstStrHSL_2)
                        {
                            AutoMatic_2 = 0;
                        }
                        else
                        {
                            AutoMatic_2 = (i - 1) % (LastStrHSL_2 - FirstStrHSL_2);
                        }        //颜色在HSL的0、1、2值中，取余数会让数字变化不均匀，按照数字趋势设计增量
                        // For a falling channel the offset is negated so the colour moves toward
                        // the last value instead of away from it.
                        if ((LastStrHSL_0 - FirstStrHSL_0) < 0)
                        {
                            AutoMatic_0 = -AutoMatic_0;
                        }
                        // For the first |gap| + 1 positions the offset is taken from i instead of
                        // i - 1. With a zero gap this test is never true, because i starts at 2,
                        // so i % 0 cannot run. Example: first 10, last 13, 10 characters:
                        // characters 2 to 9 get offsets 2, 0, 1, 1, 2, 0, 1, 2, that is 12, 10,
                        // 11, 11, 12, 10, 11, 12, and character 10 stays 13.
                        if (i <= Math.Abs(LastStrHSL_0 - FirstStrHSL_0) + 1)    //数字在最初次循环时，可以使用增量为取余
                        {
                            AutoMatic_0 = i % (LastStrHSL_0 - FirstStrHSL_0);
                            // Because i is positive, i % gap is non-negative even for a negative
                            // gap, so the sign is applied again. Example: first 20, last 17: 2 %
                            // -3 = 2, negated to -2, and character 2 gets 18.
                            if ((LastStrHSL_0 - FirstStrHSL_0) < 0)
                            {
                                AutoMatic_0 = -AutoMatic_0;
                            }
                        }
                        // Channel 1 gets the same sign rule as channel 0.
                        if ((LastStrHSL_1 - FirstStrHSL_1) < 0)
                        {
                            AutoMatic_1 = -AutoMatic_1;
                        }
                        // Same early-position rule for channel 1, guarded against a zero gap in
                        // the same way.
                        if (i <= Math.Abs(LastStrHSL_1 - FirstStrHSL_1) + 1)
                        {
                            AutoMatic_1 = i % (LastStrHSL_1 - FirstStrHSL_1);
                            if ((LastStrHSL_1 - FirstStrHSL_1) < 0)
                            {
                                AutoMatic_1 = -AutoMatic_1;
                            }
                        }
                        // Channel 2 gets the same sign rule.
                        if ((LastStrHSL_2 - FirstStrHSL_2) < 0)
                        {
                            AutoMatic_2 = -AutoMatic_2;
                        }
                        // Same early-position rule for channel 2.
                        if (i <= Math.Abs(LastStrHSL_2 - FirstStrHSL_2) + 1)
                        {
                            AutoMatic_2 = i % (LastStrHSL_2 - FirstStrHSL_2);
                            if ((LastStrHSL_2 - FirstStrHSL_2) < 0)
                            {
                                AutoMatic_2 = -AutoMatic_2;
                            }
                        }
                        int HSL_0, HSL_1, HSL_2;
                        // Offsets are added to the first character's channels; the last character
                        // is never in the loop, so it keeps its own colour.
                        HSL_0 = FirstStrHSL_0 + AutoMatic_0;
                        HSL_1 = FirstStrHSL_1 + AutoMatic_1;
                        HSL_2 = FirstStrHSL_2 + AutoMatic_2;
                        int StStr_Color = ct.Hsl2Rgb(HSL_0, HSL_1, HSL_2);
                        tr.Characters(i, -1).Font.Color.RGB = StStr_Color;
                    }
                }
            }
            else if (selection.Type == PowerPoint.PpSelectionType.ppSelectionShapes  //第二种情形：选中形状
                && (selection.ShapeRange[1].Type == PowerPoint.MsoShapeType.msoGroup   && selection.ShapeRange.Count == 1     //选中一个组合
                || (selection.ShapeRange[1].Type == PowerPoint.MsoShapeType.msoFreeform || selection.ShapeRange[1].Type == PowerPoint.MsoShapeType.msoAutoShape || selection.ShapeRange[1].Type == PowerPoint.MsoShapeType.msoPicture || selection.ShapeRange[1].Type == PowerPoint.MsoShapeType.msoLine)   && selection.ShapeRange.Count >= 3))      //选中3个及以上形状
            {
                // Reached for a shape selection whose first shape is either the only shape and a
                // group, or a freeform, autoshape, picture or line with at least three shapes
                // selected.
                PowerPoint.ShapeRange shapes = selection.ShapeRange;
                // When shapes inside a group are selected, the child range replaces the outer
                // range, so every count and index below refers to those chosen child shapes.
                if (selection.HasChildShapeRange)        //更加严谨
                {
                    shapes = selection.ChildShapeRange;
                }
                int ShapesCount = shapes.Count;
                // A range holding one group is coloured through its GroupItems; any other range
                // goes to the else block at the end and is indexed directly.
                if (ShapesCount == 1 && shapes[1].Type == PowerPoint.MsoShapeType.msoGroup)   //选中1个组合，且组合内有3个及以上的形状
                {
                    // At least three items are needed so that a middle item exists; fewer items
                    // show a message and change nothing.
                    if (shapes[1].GroupItems.Count >= 3)
                    {
                        // From here ShapesCount is the group's item count, so item 1 and item
                        // ShapesCount are the fixed ends.
                        ShapesCount = shapes[1].GroupItems.Count;

                        //图形颜色HSL十进制变量值
                        PowerPoint.Shape ShapeFirst = shapes[1].GroupItems[1];
                        // Both ends start at 0, and only the colour-source tests below overwrite
                        // them.
                        PowerPoint.Shape ShapeLast = shapes[1].GroupItems[ShapesCount];
                        int FirstShapeColor = 0;
                        int LastShapeColor = 0;
                        // Both ends must use the same colour source: fill-capable types
                        // (autoshape, freeform, picture) with visible fill use Fill.ForeColor;
                        // both lines, or both with hidden fill and visible outline, use
                        // Line.ForeColor. Mixed ends match neither, both colours stay 0, and the
                        // later writes match neither branch either, so no item is recoloured.
                        if ((ShapeFirst.Type == PowerPoint.MsoShapeType.msoAutoShape || ShapeFirst.Type == PowerPoint.MsoShapeType.msoFreeform || ShapeFirst.Type == PowerPoint.MsoShapeType.msoPicture) && ShapeFirst.Fill.Visible == PowerPoint.MsoTriState.msoTrue && (ShapeLast.Type == PowerPoint.MsoShapeType.msoAutoShape || ShapeLast.Type == PowerPoint.MsoShapeType.msoFreeform || ShapeLast.Type == PowerPoint.MsoShapeType.msoPicture) && ShapeLast.Fill.Visible == PowerPoint.MsoTriState.msoTrue)
                        {
                            FirstShapeColor = ShapeFirst.Fill.ForeColor.RGB;
                            LastShapeColor = ShapeLast.Fill.ForeColor.RGB;
                        }
                        else if ((ShapeFirst.Type == PowerPoint.MsoShapeType.msoLine && ShapeLast.Type == PowerPoint.MsoShapeType.msoLine) || ((ShapeFirst.Fill.Visible == PowerPoint.MsoTriState.msoFalse) && ShapeFirst.Line.Visible == PowerPoint.MsoTriState.msoTrue && (ShapeLast.Fill.Visible == PowerPoint.MsoTriState.msoFalse) && ShapeLast.Line.Visible == PowerPoint.MsoTriState.msoTrue))     //选中的形状均为线条
                        {
                            FirstShapeColor = ShapeFirst.Line.ForeColor.RGB;
                            LastShapeColor = ShapeLast.Line.ForeColor.RGB;
                        }

                        // Same byte split as for text, applied to the fill or line colours of the
                        // two end items.
                        int Shape0 = FirstShapeColor % 256;
                        int Shape1 = (FirstShapeColor / 256) % 256;
                        int Shape2 = (FirstShapeColor / 256 / 256) % 256;
                        int Shape3 = LastShapeColor % 256;
                        int Shape4 = (LastShapeColor / 256) % 256;
                        int Shape5 = (LastShapeColor / 256 / 256) % 256;
                        // Same ct.Rgb2Hsl call and three-channel unpacking as in the text case.
                        int FirstShapeHSL = ct.Rgb2Hsl(Shape0, Shape1, Shape2);
                        int LastShapeHSL = ct.Rgb2Hsl(Shape3, Shape4, Shape5);
                        int FirstShapeHSL_0 = FirstShapeHSL % 256;
                        int FirstShapeHSL_1 = (FirstShapeHSL / 256) % 256;
                        int FirstShapeHSL_2 = (FirstShapeHSL / 256 / 256) % 256;
                        int LastShapeHSL_0 = LastShapeHSL % 256;
                        int LastShapeHSL_1 = (LastShapeHSL / 256) % 256;
                        int LastShapeHSL_2 = (LastShapeHSL / 256 / 256) % 256;
                        // Identical end values stop here with the same message as for text.
                        if (LastShapeHSL_0 == FirstShapeHSL_0 && LastShapeHSL_1 == FirstShapeHSL_1 && LastShapeHSL_2 == FirstShapeHSL_2)
                        {
                            MessageBox.Show("所选的第一个和最后一个颜色的HSL值相同，不能进行HSL补色");
                            return;
                        }

                        // Same choice as for text, with ShapesCount - 2 middle items: 5 items and
                        // a largest gap of 40 take the stepped path.
                        if (Math.Max(Math.Abs(LastShapeHSL_0 - FirstShapeHSL_0), Math.Max(Math.Abs(LastShapeHSL_1 - FirstShapeHSL_1), Math.Abs(LastShapeHSL_2 - FirstShapeHSL_2))) >= ShapesCount - 2)      //颜色通道中色差最大的值≥形状个数-2
                        {
                            //HSL形状每个颜色通道差值除以形状个数-1的结果
                            int Add_HSL_0 = (LastShapeHSL_0 - FirstShapeHSL_0) / (ShapesCount - 1);
                            // Channels 1 and 2 get the same truncated step as channel 0.
                            int Add_HSL_1 = (LastShapeHSL_1 - FirstShapeHSL_1) / (ShapesCount - 1);
                            int Add_HSL_2 = (LastShapeHSL_2 - FirstShapeHSL_2) / (ShapesCount - 1);
                            // The end test picks Fill or Line again; the middle items' own types
                            // are not checked, and each is written through the property the ends
                            // use.
                            if ((ShapeFirst.Type == PowerPoint.MsoShapeType.msoAutoShape || ShapeFirst.Type == PowerPoint.MsoShapeType.msoFreeform || ShapeFirst.Type == PowerPoint.MsoShapeType.msoPicture) && ShapeFirst.Fill.Visible == PowerPoint.MsoTriState.msoTrue && (ShapeLast.Type == PowerPoint.MsoShapeType.msoAutoShape || ShapeLast.Type == PowerPoint.MsoShapeType.msoFreeform || ShapeLast.Type == PowerPoint.MsoShapeType.msoPicture) && ShapeLast.Fill.Visible == PowerPoint.MsoTriState.msoTrue)
                            {
                                // Example: 4 items, first channel 100, last 130: step 30 / 3 = 10,
                                // so items 2 and 3 get 110 and 120 while item 4 keeps 130.
                                for (int i = 2; i < ShapesCount; i++)     //图形个数依次自增
                                {
                                    int HSL_0, HSL_1, HSL_2;
                                    HSL_0 = FirstShapeHSL_0 + (i - 1) * Add_HSL_0;
                                    HSL_1 = FirstShapeHSL_1 + (i - 1) * Add_HSL_1;
                                    HSL_2 = FirstShapeHSL_2 + (i - 1) * Add_HSL_2;
                                    int ScColor = ct.Hsl2Rgb(HSL_0, HSL_1, HSL_2);
                                    // Items are reached by position in shapes[1].GroupItems, so
                                    // the gradient follows the group's item order.
                                    shapes[1].GroupItems[i].Fill.ForeColor.RGB = ScColor;
                                }
                            }
                            else if ((ShapeFirst.Type == PowerPoint.MsoShapeType.msoLine && ShapeLast.Type == PowerPoint.MsoShapeType.msoLine) || ((ShapeFirst.Fill.Visible == PowerPoint.MsoTriState.msoFalse) && ShapeFirst.Line.Visible == PowerPoint.MsoTriState.msoTrue && (ShapeLast.Fill.Visible == PowerPoint.MsoTriState.msoFalse) && ShapeLast.Line.Visible == PowerPoint.MsoTriState.msoTrue))     //选中的形状均为线条
                            {
                                // Outline path: same steps, written to Line.ForeColor of each
                                // middle item.
                                for (int i = 2; i < ShapesCount; i++)     //图形个数依次自增
                                {
                                    int HSL_0, HSL_1, HSL_2;
                                    HSL_0 = FirstShapeHSL_0 + (i - 1) * Add_HSL_0;
                                    HSL_1 = FirstShapeHSL_1 + (i - 1) * Add_HSL_1;
                                    HSL_2 = FirstShapeHSL_2 + (i - 1) * Add_HSL_2;
                                    int ScColor = ct.Hsl2Rgb(HSL_0, HSL_1, HSL_2);
                                    shapes[1].GroupItems[i].Line.ForeColor.RGB = ScColor;
                                }

                            }
                        }

                        else        //当形状个数-2＞颜色通道中色差最大的值，此时HSL每个颜色通道末值不动，增量为1
                        {
                            // Cyclic offsets as in the text case, with ShapesCount in place of
                            // TextLen; each item's colour is computed once and then written to
                            // Fill or Line by the same end test.
                            for (int i = 2; i < ShapesCount; i++)     //图形个数依次自增
                            {
                                //HSL形状每个颜色通道差值除以形状个数-1的余数
                                int AutoMatic_0, AutoMatic_1, AutoMatic_2;
                                // A zero gap gives offset 0, and since i starts at 2 the i % gap
                                // below is never reached for it.
                                if (LastShapeHSL_0 == FirstShapeHSL_0)
                                {
                                    AutoMatic_0 = 0;
                                }
                                else
                                {
                                    AutoMatic_0 = (i - 1) % (LastShapeHSL_0 - FirstShapeHSL_0);
                                }
                                if (LastShapeHSL_1 == FirstShapeHSL_1)
                                {
                                    AutoMatic_1 = 0;
                                }
                                else
                                {
                                    AutoMatic_1 = (i - 1) % (LastShapeHSL_1 - FirstShapeHSL_1);
                                }
                                if (LastShapeHSL_2 == FirstShapeHSL_2)
                                {
                                    AutoMatic_2 = 0;
                                }
                                else
                                {
                                    AutoMatic_2 = (i - 1) % (LastShapeHSL_2 - FirstShapeHSL_2);
                                }        //颜色在HSL的0、1、2值中，取余数会让数字变化不均匀，按照数字趋势设计增量
                                // Negation makes falling channels move toward the last item's
                                // value, as for text.
                                if ((LastShapeHSL_0 - FirstShapeHSL_0) < 0)
                                {
                                    AutoMatic_0 = -AutoMatic_0;
                                }
                                // Early positions use i % gap, sign-corrected; with first 10, last
                                // 13, items 2, 3 and 4 get 12, 10 and 11.
                                if (i <= Math.Abs(LastShapeHSL_0 - FirstShapeHSL_0) + 1)    //数字在最初次循环时，可以使用增量为取余
                                {
                                    AutoMatic_0 = i % (LastShapeHSL_0 - FirstShapeHSL_0);
                                    if ((LastShapeHSL_0 - FirstShapeHSL_0) < 0)
                                    {
                                        AutoMatic_0 = -AutoMatic_0;
                                    }
                                }
                                if ((LastShapeHSL_1 - FirstShapeHSL_1) < 0)
                                {
                                    AutoMatic_1 = -AutoMatic_1;
                                }
                                if (i <= Math.Abs(LastShapeHSL_1 - FirstShapeHSL_1) + 1)    
                                {
                                    AutoMatic_1 = i % (LastShapeHSL_1 - FirstShapeHSL_1);
                                    if ((LastShapeHSL_1 - FirstShapeHSL_1) < 0)
                                    {
                                        AutoMatic_1 = -AutoMatic_1;
                                    }
                                }
                                if ((LastShapeHSL_2 - FirstShapeHSL_2) < 0)
                                {
                                    AutoMatic_2 = -AutoMatic_2;
                                }
                                if (i <= Math.Abs(LastShapeHSL_2 - FirstShapeHSL_2) + 1)
                                {
                                    AutoMatic_2 = i % (LastShapeHSL_2 - FirstShapeHSL_2);
                                    if ((LastShapeHSL_2 - FirstShapeHSL_2) < 0)
                                    {
                                        AutoMatic_2 = -AutoMatic_2;
                                    }
                                }
                                int HSL_0, HSL_1, HSL_2;
                                HSL_0 = FirstShapeHSL_0 + AutoMatic_0;
                                HSL_1 = FirstShapeHSL_1 + AutoMatic_1;
                                HSL_2 = FirstShapeHSL_2 + AutoMatic_2;
                                // Packed back through ct.Hsl2Rgb before the end test decides where
                                // it is written.
                                int ScColor = ct.Hsl2Rgb(HSL_0, HSL_1, HSL_2);
                                // The end test is repeated for every item; mixed ends match
                                // neither branch and nothing is written.
                                if ((ShapeFirst.Type == PowerPoint.MsoShapeType.msoAutoShape || ShapeFirst.Type == PowerPoint.MsoShapeType.msoFreeform || ShapeFirst.Type == PowerPoint.MsoShapeType.msoPicture) && ShapeFirst.Fill.Visible == PowerPoint.MsoTriState.msoTrue && (ShapeLast.Type == PowerPoint.MsoShapeType.msoAutoShape || ShapeLast.Type == PowerPoint.MsoShapeType.msoFreeform || ShapeLast.Type == PowerPoint.MsoShapeType.msoPicture) && ShapeLast.Fill.Visible == PowerPoint.MsoTriState.msoTrue)
                                {
                                    shapes[1].GroupItems[i].Fill.ForeColor.RGB = ScColor;
                                }
                                else if ((ShapeFirst.Type == PowerPoint.MsoShapeType.msoLine && ShapeLast.Type == PowerPoint.MsoShapeType.msoLine) || ((ShapeFirst.Fill.Visible == PowerPoint.MsoTriState.msoFalse) && ShapeFirst.Line.Visible == PowerPoint.MsoTriState.msoTrue && (ShapeLast.Fill.Visible == PowerPoint.MsoTriState.msoFalse) && ShapeLast.Line.Visible == PowerPoint.MsoTriState.msoTrue))     //选中的形状均为线条
                                {
                                    shapes[1].GroupItems[i].Line.ForeColor.RGB = ScColor;
                                }
                            }
                        }
                    }
                    else
                    {
                        // A group with fewer than three items gets this message and no change.
                        MessageBox.Show("组合内需有三个以上形状");
                        return;
                    }
                }
                else    //选中3个及以上形状
                {
                    // Multi-shape path: the first and last shapes of the range are the ends and
                    // shapes[i] is written directly. A child range of two shapes has no middle
                    // shape, so the loops write nothing; a single shape is its own first and last.
                    PowerPoint.Shape ShapeFirst = shapes[1];
                    PowerPoint.Shape ShapeLast = shapes[ShapesCount];
                    int FirstShapeColor = 0;
                    int LastShapeColor = 0;
                    // Same colour-source rule as for group items: fills for fill-capable ends with
                    // visible fill, outlines for line or outline-only ends.
                    if ((ShapeFirst.Type == PowerPoint.MsoShapeType.msoAutoShape || ShapeFirst.Type == PowerPoint.MsoShapeType.msoFreeform || ShapeFirst.Type == PowerPoint.MsoShapeType.msoPicture) && ShapeFirst.Fill.Visible == PowerPoint.MsoTriState.msoTrue && (ShapeLast.Type == PowerPoint.MsoShapeType.msoAutoShape || ShapeLast.Type == PowerPoint.MsoShapeType.msoFreeform || ShapeLast.Type == PowerPoint.MsoShapeType.msoPicture) && ShapeLast.Fill.Visible == PowerPoint.MsoTriState.msoTrue)
                    {
                        FirstShapeColor = ShapeFirst.Fill.ForeColor.RGB;
                        LastShapeColor = ShapeLast.Fill.ForeColor.RGB;
                    }
                    else if ((ShapeFirst.Type == PowerPoint.MsoShapeType.msoLine && ShapeLast.Type == PowerPoint.MsoShapeType.msoLine) || ((ShapeFirst.Fill.Visible == PowerPoint.MsoTriState.msoFalse) && ShapeFirst.Line.Visible == PowerPoint.MsoTriState.msoTrue && (ShapeLast.Fill.Visible == PowerPoint.MsoTriState.msoFalse) && ShapeLast.Line.Visible == PowerPoint.MsoTriState.msoTrue))     //选中的形状均为线条
                    {
                        FirstShapeColor = ShapeFirst.Line.ForeColor.RGB;
                        LastShapeColor = ShapeLast.Line.ForeColor.RGB;
                    }

                    // Same byte split and channel unpacking as in the other two cases.
                    int Shape0 = FirstShapeColor % 256;
                    int Shape1 = (FirstShapeColor / 256) % 256;
                    int Shape2 = (FirstShapeColor / 256 / 256) % 256;
                    int Shape3 = LastShapeColor % 256;
                    int Shape4 = (LastShapeColor / 256) % 256;
                    int Shape5 = (LastShapeColor / 256 / 256) % 256;
                    int FirstShapeHSL = ct.Rgb2Hsl(Shape0, Shape1, Shape2);
                    int LastShapeHSL = ct.Rgb2Hsl(Shape3, Shape4, Shape5);
                    int FirstShapeHSL_0 = FirstShapeHSL % 256;
                    int FirstShapeHSL_1 = (FirstShapeHSL / 256) % 256;
                    int FirstShapeHSL_2 = (FirstShapeHSL / 256 / 256) % 256;
                    int LastShapeHSL_0 = LastShapeHSL % 256;
                    int LastShapeHSL_1 = (LastShapeHSL / 256) % 256;
                    int LastShapeHSL_2 = (LastShapeHSL / 256 / 256) % 256;
                    // Identical end values end here with a message.
                    if (LastShapeHSL_0 == FirstShapeHSL_0 && LastShapeHSL_1 == FirstShapeHSL_1 && LastShapeHSL_2 == FirstShapeHSL_2)
                    {
                        MessageBox.Show("所选的第一个和最后一个颜色的HSL值相同，不能进行HSL补色");
                        return;
                    }

                    // Stepped when the largest gap covers the ShapesCount - 2 middle shapes,
                    // cyclic otherwise.
                    if (Math.Max(Math.Abs(LastShapeHSL_0 - FirstShapeHSL_0), Math.Max(Math.Abs(LastShapeHSL_1 - FirstShapeHSL_1), Math.Abs(LastShapeHSL_2 - FirstShapeHSL_2))) >= ShapesCount - 2)      //颜色通道中色差最大的值≥形状个数-2
                    {
                        //HSL形状每个颜色通道差值除以形状个数-1的结果
                        int Add_HSL_0 = (LastShapeHSL_0 - FirstShapeHSL_0) / (ShapesCount - 1);
                        // Truncated per-channel steps, so small gaps over many shapes can give a
                        // step of 0.
                        int Add_HSL_1 = (LastShapeHSL_1 - FirstShapeHSL_1) / (ShapesCount - 1);
                        int Add_HSL_2 = (LastShapeHSL_2 - FirstShapeHSL_2) / (ShapesCount - 1);
                        // Fill path: each middle shape's fill colour is set, whatever that shape's
                        // own type.
                        if ((ShapeFirst.Type == PowerPoint.MsoShapeType.msoAutoShape || ShapeFirst.Type == PowerPoint.MsoShapeType.msoFreeform || ShapeFirst.Type == PowerPoint.MsoShapeType.msoPicture) && ShapeFirst.Fill.Visible == PowerPoint.MsoTriState.msoTrue && (ShapeLast.Type == PowerPoint.MsoShapeType.msoAutoShape || ShapeLast.Type == PowerPoint.MsoShapeType.msoFreeform || ShapeLast.Type == PowerPoint.MsoShapeType.msoPicture) && ShapeLast.Fill.Visible == PowerPoint.MsoTriState.msoTrue)
                        {
                            for (int i = 2; i < ShapesCount; i++)     //图形个数依次自增
                            {
                                int HSL_0, HSL_1, HSL_2;
                                HSL_0 = FirstShapeHSL_0 + (i - 1) * Add_HSL_0;
                                HSL_1 = FirstShapeHSL_1 + (i - 1) * Add_HSL_1;
                                HSL_2 = FirstShapeHSL_2 + (i - 1) * Add_HSL_2;
                                int ScColor = ct.Hsl2Rgb(HSL_0, HSL_1, HSL_2);
                                // Example: 3 shapes, first channel 50, last 90: step 40 / 2 = 20,
                                // so shape 2 gets 70.
                                shapes[i].Fill.ForeColor.RGB = ScColor;
                            }
                        }
                        else if((ShapeFirst.Type == PowerPoint.MsoShapeType.msoLine && ShapeLast.Type == PowerPoint.MsoShapeType.msoLine)||((ShapeFirst.Fill.Visible == PowerPoint.MsoTriState.msoFalse) && ShapeFirst.Line.Visible == PowerPoint.MsoTriState.msoTrue && (ShapeLast.Fill.Visible == PowerPoint.MsoTriState.msoFalse) && ShapeLast.Line.Visible == PowerPoint.MsoTriState.msoTrue))     //选中的形状均为线条
                        {
                            // Outline path: same steps written to Line.ForeColor.
                            for (int i = 2; i < ShapesCount; i++)     //图形个数依次自增
                            {
                                int HSL_0, HSL_1, HSL_2;
                                HSL_0 = FirstShapeHSL_0 + (i - 1) * Add_HSL_0;
                                HSL_1 = FirstShapeHSL_1 + (i - 1) * Add_HSL_1;
                                HSL_2 = FirstShapeHSL_2 + (i - 1) * Add_HSL_2;
                                int ScColor = ct.Hsl2Rgb(HSL_0, HSL_1, HSL_2);
                                shapes[i].Line.ForeColor.RGB = ScColor;
                            }

                        }
                    }
                    else        //当形状个数-2＞颜色通道中色差最大的值，此时HSL每个颜色通道末值不动，增量为1
                    {
                        // Cyclic offsets for the multi-shape case, computed exactly as for text
                        // and group items.
                        for (int i = 2; i < ShapesCount; i++)     //图形个数依次自增
                        {
                            //HSL形状每个颜色通道差值除以形状个数-1的余数
                            int AutoMatic_0, AutoMatic_1, AutoMatic_2;
                            // Zero gap gives offset 0 and skips the modulo by that gap.
                            if (LastShapeHSL_0 == FirstShapeHSL_0)
                            {
                                AutoMatic_0 = 0;
                            }
                            else
                            {
                                AutoMatic_0 = (i - 1) % (LastShapeHSL_0 - FirstShapeHSL_0);
                            }
                            if (LastShapeHSL_1 == FirstShapeHSL_1)
                            {
                                AutoMatic_1 = 0;
                            }
                            else
                            {
                                AutoMatic_1 = (i - 1) % (LastShapeHSL_1 - FirstShapeHSL_1);
                            }
                            if (LastShapeHSL_2 == FirstShapeHSL_2)
                            {
                                AutoMatic_2 = 0;
                            }
                            else
                            {
                                AutoMatic_2 = (i - 1) % (LastShapeHSL_2 - FirstShapeHSL_2);
                            }        //颜色在HSL的0、1、2值中，取余数会让数字变化不均匀，按照数字趋势设计增量
                            // Sign rules for each channel follow the text case: negate for a
                            // falling gap, and reapply after the early-position recomputation.
                            if ((LastShapeHSL_0 - FirstShapeHSL_0) < 0)
                            {
                                AutoMatic_0 = -AutoMatic_0;
                            }
                            // i % gap for the first |gap| + 1 positions, never reached when the
                            // gap is 0.
                            if (i <= Math.Abs(LastShapeHSL_0 - FirstShapeHSL_0) + 1)    //数字在最初次循环时，可以使用增量为取余
                            {
                                AutoMatic_0 = i % (LastShapeHSL_0 - FirstShapeHSL_0);
                                if ((LastShapeHSL_0 - FirstShapeHSL_0) < 0)
                                {
                                    AutoMatic_0 = -AutoMatic_0;
                                }
                            }
                            if ((LastShapeHSL_1 - FirstShapeHSL_1) < 0)
                            {
                                AutoMatic_1 = -AutoMatic_1;
                            }
                            if (i <= Math.Abs(LastShapeHSL_1 - FirstShapeHSL_1) + 1)
                            {
                                AutoMatic_1 = i % (LastShapeHSL_1 - FirstShapeHSL_1);
                                if ((LastShapeHSL_1 - FirstShapeHSL_1) < 0)
                                {
                                    AutoMatic_1 = -AutoMatic_1;
                                }
                            }
                            if ((LastShapeHSL_2 - FirstShapeHSL_2) < 0)
                            {
                                AutoMatic_2 = -AutoMatic_2;
                            }
                            if (i <= Math.Abs(LastShapeHSL_2 - FirstShapeHSL_2) + 1)
                            {
                                AutoMatic_2 = i % (LastShapeHSL_2 - FirstShapeHSL_2);
                                if ((LastShapeHSL_2 - FirstShapeHSL_2) < 0)
                                {
                                    AutoMatic_2 = -AutoMatic_2;
                                }
                            }
                            // Offsets are added to the first shape's channel values; the last
                            // shape is outside the loop and keeps its colour.
                            int HSL_0, HSL_1, HSL_2;
                            HSL_0 = FirstShapeHSL_0 + AutoMatic_0;
                            HSL_1 = FirstShapeHSL_1 + AutoMatic_1;
                            HSL_2 = FirstShapeHSL_2 + AutoMatic_2;
                            int ScColor = ct.Hsl2Rgb(HSL_0, HSL_1, HSL_2);
                            // Same end test as before chooses whether the shape's fill or outline
                            // receives the colour.
                            if ((ShapeFirst.Type == PowerPoint.MsoShapeType.msoAutoShape || ShapeFirst.Type == PowerPoint.MsoShapeType.msoFreeform || ShapeFirst.Type == PowerPoint.MsoShapeType.msoPicture) && ShapeFirst.Fill.Visible == PowerPoint.MsoTriState.msoTrue && (ShapeLast.Type == PowerPoint.MsoShapeType.msoAutoShape || ShapeLast.Type == PowerPoint.MsoShapeType.msoFreeform || ShapeLast.Type == PowerPoint.MsoShapeType.msoPicture) && ShapeLast.Fill.Visible == PowerPoint.MsoTriState.msoTrue)
                            {
                                shapes[i].Fill.ForeColor.RGB = ScColor;
                            }
                            else if ((ShapeFirst.Type == PowerPoint.MsoShapeType.msoLine && ShapeLast.Type == PowerPoint.MsoShapeType.msoLine) || ((ShapeFirst.Fill.Visible == PowerPoint.MsoTriState.msoFalse) && ShapeFirst.Line.Visible == PowerPoint.MsoTriState.msoTrue && (ShapeLast.Fill.Visible == PowerPoint.MsoTriState.msoFalse) && ShapeLast.Line.Visible == PowerPoint.MsoTriState.msoTrue))     //选中的形状均为线条
                            {
                                // Outline-only or line ends: each middle shape's line colour is
                                // set; mixed ends reach neither write.
                                shapes[i].Line.ForeColor.RGB = ScColor;
                            }
                        }
                    }
                }
            }
        }
        #endregion
    }
}
