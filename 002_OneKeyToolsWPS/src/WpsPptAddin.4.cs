/*
 * Spreads hue between two end colours in the current selection: the first and last of several
 * shapes, of the items in a lone group, or of the selected characters. Every item between them is
 * recoloured, with hue stepped from the first hue toward the last. Lightness and saturation come
 * from the first colour, so only hue changes. Shapes are recoloured by fill when both ends have
 * visible fills, or by line when both ends are lines or outline-only shapes. The two end items are
 * read but never written.
 */
using Microsoft.Win32;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Color = System.Drawing.Color;
using Office = Microsoft.Office.Core;
using Point = System.Drawing.Point;
using ppt = PowerPoint;


namespace OneKeyTools_WPS {
    public partial class WpsPptAddin : AddInDesignerObjects.IDTExtensibility2, AddInDesignerObjects._IDTExtensibility2, Office.IRibbonExtensibility {
        #region IRibbonExtensibility 成员
        #region 功能性按钮

        //微软系统色色块H补色
        public void WeltH(Office.IRibbonControl ctrl) {
            // Ribbon callback; ctrl is not read, and all work is done on this one snapshot of the
            // active window's selection.
            ppt.Selection sel = app.ActiveWindow.Selection;
            //判断选择的内容
            if (sel.Type == ppt.PpSelectionType.ppSelectionNone) {
                // Shown only for an empty selection; a selection that fails the later shape tests
                // ends without any message or change.
                MessageBox.Show("支持的情形有：" + Environment.NewLine +
                    "1.选中至少3个纯色形状，且第1个形状不能是组合" + Environment.NewLine +
                    "2.只选中一个组合，且组合内有三个形状" + Environment.NewLine +
                    "3.选中一个组合内三个以上形状" + Environment.NewLine +
                    "4.选中文字");
            } else if (!(sel.Type == ppt.PpSelectionType.ppSelectionShapes && sel.ShapeRange.Count == 1 && sel.ShapeRange.HasTextFrame == ppt.MsoTriState.msoTrue && sel.ShapeRange.TextFrame.HasText == ppt.MsoTriState.msoTrue || sel.Type == ppt.PpSelectionType.ppSelectionText)) {
                // Text selections and a single selected shape that holds text go to the final
                // else. Here, a shapes selection qualifies only if it is one group alone, or at
                // least three shapes whose first is a freeform, autoshape, picture or line.
                if (sel.Type == ppt.PpSelectionType.ppSelectionShapes && (sel.ShapeRange[1].Type == ppt.MsoShapeType.msoGroup && sel.ShapeRange.Count == 1 || (sel.ShapeRange[1].Type == ppt.MsoShapeType.msoFreeform || sel.ShapeRange[1].Type == ppt.MsoShapeType.msoAutoShape || sel.ShapeRange[1].Type == ppt.MsoShapeType.msoPicture || sel.ShapeRange[1].Type == ppt.MsoShapeType.msoLine) && sel.ShapeRange.Count >= 3)) {
                    ppt.ShapeRange shapes = sel.ShapeRange;
                    //选择子对象
                    if (sel.HasChildShapeRange) {
                        // When shapes inside a group are picked, the child range replaces the
                        // outer one, so n and both endpoints come from the picked shapes.
                        shapes = sel.ChildShapeRange;
                    }
                    int n = shapes.Count;
                    // A lone group is spread over its own items in GroupItems order, from item 1
                    // to item n.
                    if (n == 1 && shapes[1].Type == ppt.MsoShapeType.msoGroup) {
                        if (shapes[1].GroupItems.Count >= 3) {
                            n = shapes[1].GroupItems.Count;
                            ppt.Shape shape_left = shapes[1].GroupItems[1];
                            ppt.Shape shape_right = shapes[1].GroupItems[n];
                            int rgb1 = 0;
                            int rgb2 = 0;
                            // Fill colours are used only when both end items are autoshapes,
                            // freeforms or pictures with a visible fill. Line colours are used
                            // when both ends are lines, or when both have no fill but a visible
                            // line. If neither holds, rgb1 and rgb2 stay 0, and the write loops
                            // below set nothing because they repeat these same tests.
                            if ((shape_left.Type == ppt.MsoShapeType.msoAutoShape || shape_left.Type == ppt.MsoShapeType.msoFreeform || shape_left.Type == ppt.MsoShapeType.msoPicture) && shape_left.Fill.Visible == ppt.MsoTriState.msoTrue && (shape_right.Type == ppt.MsoShapeType.msoAutoShape || shape_right.Type == ppt.MsoShapeType.msoFreeform || shape_right.Type == ppt.MsoShapeType.msoPicture) && shape_right.Fill.Visible == ppt.MsoTriState.msoTrue) {
                                rgb1 = shape_left.Fill.ForeColor.RGB;
                                rgb2 = shape_right.Fill.ForeColor.RGB;
                            } else if (shape_left.Type == ppt.MsoShapeType.msoLine && shape_right.Type == ppt.MsoShapeType.msoLine || shape_left.Fill.Visible == ppt.MsoTriState.msoFalse && shape_left.Line.Visible == ppt.MsoTriState.msoTrue && shape_right.Fill.Visible == ppt.MsoTriState.msoFalse && shape_right.Line.Visible == ppt.MsoTriState.msoTrue) {
                                rgb1 = shape_left.Line.ForeColor.RGB;
                                rgb2 = shape_right.Line.ForeColor.RGB;
                            }
                            // The RGB integer holds red in the low byte, green in the next and
                            // blue in the third; for example, 3368703 (0x3366FF) gives R1 = 255,
                            // G1 = 102, B1 = 51.
                            int R1 = rgb1 % 256;
                            int G1 = rgb1 / 256 % 256;
                            int B1 = rgb1 / 256 / 256 % 256;
                            int R2 = rgb2 % 256;
                            int G2 = rgb2 / 256 % 256;
                            int B2 = rgb2 / 256 / 256 % 256;
                            // The value from ct.Rgb2Hsl is unpacked byte-wise in the same way: the
                            // low byte goes to H, the next to L and the third to S. Only H is
                            // taken from the last colour.
                            int hsl1 = ct.Rgb2Hsl(R1, G1, B1);
                            int hsl2 = ct.Rgb2Hsl(R2, G2, B2);
                            int H1 = hsl1 % 256;
                            int L1 = hsl1 / 256 % 256;
                            int S1 = hsl1 / 256 / 256 % 256;
                            int H2 = hsl2 % 256;
                            // Equal end hues leave no gap to spread, so the method returns before
                            // any item is changed.
                            if (H2 - H1 == 0) {
                                MessageBox.Show("所选的第一个和最后一个颜色的H值相同，不能进行H补色");
                                return;
                            } else if (Math.Abs(H2 - H1) >= n - 2) {
                                int add1 = (H2 - H1) / (n - 1);
                                // i runs from 2 to n - 1, so the first and last items are never
                                // recoloured.
                                for (int i = 2; i < n; i++) {
                                    int newH = H1 + (i - 1) * add1;
                                    // The new hue is combined with the first colour's L1 and S1,
                                    // and the packed result is written as an RGB colour.
                                    int newRGB = ct.Hsl2Rgb(newH, L1, S1);
                                    if ((shape_left.Type == ppt.MsoShapeType.msoAutoShape || shape_left.Type == ppt.MsoShapeType.msoFreeform || shape_left.Type == ppt.MsoShapeType.msoPicture) && shape_left.Fill.Visible == ppt.MsoTriState.msoTrue && (shape_right.Type == ppt.MsoShapeType.msoAutoShape || shape_right.Type == ppt.MsoShapeType.msoFreeform || shape_right.Type == ppt.MsoShapeType.msoPicture) && shape_right.Fill.Visible == ppt.MsoTriState.msoTrue) {
                                        shapes[1].GroupItems[i].Fill.ForeColor.RGB = newRGB;
                                    } else if (shape_left.Type == ppt.MsoShapeType.msoLine && shape_right.Type == ppt.MsoShapeType.msoLine || shape_left.Fill.Visible == ppt.MsoTriState.msoFalse && shape_left.Line.Visible == ppt.MsoTriState.msoTrue && shape_right.Fill.Visible == ppt.MsoTriState.msoFalse && shape_right.Line.Visible == ppt.MsoTriState.msoTrue) {
                                        shapes[1].GroupItems[i].Line.ForeColor.RGB = newRGB;
                                    }
                                }
                            } else {
                                // The gap is smaller than the number of inner items, so hue
                                // offsets repeat instead of stepping evenly. For example, H1 = 10,
                                // H2 = 12, n = 6 gives offsets 0, 1, 1, 0 for items 2 to 5, that
                                // is, hues 10, 11, 11, 10.
                                for (int i = 2; i < n; i++) {
                                    // C# remainder takes the sign of its left operand, so this
                                    // value is never negative. Negating it when H2 < H1 turns the
                                    // offset toward the lower hue.
                                    int temp1 = (i - 1) % (H2 - H1);
                                    if (H2 - H1 < 0) {
                                        temp1 = -temp1;
                                    }
                                    // For the first |H2 - H1| inner items, the offset is taken
                                    // from i rather than i - 1, which shifts the cycle by one at
                                    // the start.
                                    if (i <= Math.Abs(H2 - H1) + 1) {
                                        temp1 = i % (H2 - H1);
                                        if (H2 - H1 < 0) {
                                            temp1 = -temp1;
                                        }
                                    }
                                    int newH = H1 + temp1;
                                    int newRGB = ct.Hsl2Rgb(newH, L1, S1);
                                    if ((shape_left.Type == ppt.MsoShapeType.msoAutoShape || shape_left.Type == ppt.MsoShapeType.msoFreeform || shape_left.Type == ppt.MsoShapeType.msoPicture) && shape_left.Fill.Visible == ppt.MsoTriState.msoTrue && (shape_right.Type == ppt.MsoShapeType.msoAutoShape || shape_right.Type == ppt.MsoShapeType.msoFreeform || shape_right.Type == ppt.MsoShapeType.msoPicture) && shape_right.Fill.Visible == ppt.MsoTriState.msoTrue) {
                                        shapes[1].GroupItems[i].Fill.ForeColor.RGB = newRGB;
                                    } else if (shape_left.Type == ppt.MsoShapeType.msoLine && shape_right.Type == ppt.MsoShapeType.msoLine || shape_left.Fill.Visible == ppt.MsoTriState.msoFalse && shape_left.Line.Visible == ppt.MsoTriState.msoTrue && shape_right.Fill.Visible == ppt.MsoTriState.msoFalse && shape_right.Line.Visible == ppt.MsoTriState.msoTrue) {
                                        shapes[1].GroupItems[i].Line.ForeColor.RGB = newRGB;
                                    }
                                }
                            }
                        } else {
                            // A lone group with fewer than three items has no middle item to
                            // colour.
                            MessageBox.Show("组合内需有三个以上形状");
                            return;
                        }
                    } else {
                        // Same algorithm as the group branch, applied to the selected (or picked
                        // child) shapes in range order, writing to shapes[i] directly.
                        ppt.Shape shape_left = shapes[1];
                        ppt.Shape shape_right = shapes[n];
                        int rgb1 = 0;
                        int rgb2 = 0;
                        if ((shape_left.Type == ppt.MsoShapeType.msoAutoShape || shape_left.Type == ppt.MsoShapeType.msoFreeform || shape_left.Type == ppt.MsoShapeType.msoPicture) && shape_left.Fill.Visible == ppt.MsoTriState.msoTrue && (shape_right.Type == ppt.MsoShapeType.msoAutoShape || shape_right.Type == ppt.MsoShapeType.msoFreeform || shape_right.Type == ppt.MsoShapeType.msoPicture) && shape_right.Fill.Visible == ppt.MsoTriState.msoTrue) {
                            rgb1 = shape_left.Fill.ForeColor.RGB;
                            rgb2 = shape_right.Fill.ForeColor.RGB;
                        } else if (shape_left.Type == ppt.MsoShapeType.msoLine && shape_right.Type == ppt.MsoShapeType.msoLine || shape_left.Fill.Visible == ppt.MsoTriState.msoFalse && shape_left.Line.Visible == ppt.MsoTriState.msoTrue && shape_right.Fill.Visible == ppt.MsoTriState.msoFalse && shape_right.Line.Visible == ppt.MsoTriState.msoTrue) {
                            rgb1 = shape_left.Line.ForeColor.RGB;
                            rgb2 = shape_right.Line.ForeColor.RGB;
                        }
                        int R1 = rgb1 % 256;
                        int G1 = rgb1 / 256 % 256;
                        int B1 = rgb1 / 256 / 256 % 256;
                        int R2 = rgb2 % 256;
                        int G2 = rgb2 / 256 % 256;
                        int B2 = rgb2 / 256 / 256 % 256;
                        int hsl1 = ct.Rgb2Hsl(R1, G1, B1);
                        int hsl2 = ct.Rgb2Hsl(R2, G2, B2);
                        int H1 = hsl1 % 256;
                        int L1 = hsl1 / 256 % 256;
                        int S1 = hsl1 / 256 / 256 % 256;
                        int H2 = hsl2 % 256;
                        // Same equal-hue stop as for groups.
                        if (H2 - H1 == 0) {
                            MessageBox.Show("所选的第一个和最后一个颜色的H值相同，不能进行H补色");
                            return;
                        } else if (Math.Abs(H2 - H1) >= n - 2) {
                            int add1 = (H2 - H1) / (n - 1);
                            for (int i = 2; i < n; i++) {
                                int newH = H1 + (i - 1) * add1;
                                int newRGB = ct.Hsl2Rgb(newH, L1, S1);
                                if ((shape_left.Type == ppt.MsoShapeType.msoAutoShape || shape_left.Type == ppt.MsoShapeType.msoFreeform || shape_left.Type == ppt.MsoShapeType.msoPicture) && shape_left.Fill.Visible == ppt.MsoTriState.msoTrue && (shape_right.Type == ppt.MsoShapeType.msoAutoShape || shape_right.Type == ppt.MsoShapeType.msoFreeform || shape_right.Type == ppt.MsoShapeType.msoPicture) && shape_right.Fill.Visible == ppt.MsoTriState.msoTrue) {
                                    shapes[i].Fill.ForeColor.RGB = newRGB;
                                } else if (shape_left.Type == ppt.MsoShapeType.msoLine && shape_right.Type == ppt.MsoShapeType.msoLine || shape_left.Fill.Visible == ppt.MsoTriState.msoFalse && shape_left.Line.Visible == ppt.MsoTriState.msoTrue && shape_right.Fill.Visible == ppt.MsoTriState.msoFalse && shape_right.Line.Visible == ppt.MsoTriState.msoTrue) {
                                    shapes[i].Line.ForeColor.RGB = newRGB;
                                }
                            }
                        } else {
                            // Cycling mode for a hue gap narrower than the number of inner shapes,
                            // as traced in the group branch above.
                            for (int i = 2; i < n; i++) {
                                int temp1 = (i - 1) % (H2 - H1);
                                if (H2 - H1 < 0) {
                                    temp1 = -temp1;
                                }
                                if (i <= Math.Abs(H2 - H1) + 1) {
                                    temp1 = i % (H2 - H1);
                                    if (H2 - H1 < 0) {
                                        temp1 = -temp1;
                                    }
                                }
                                int newH = H1 + temp1;
                                int newRGB = ct.Hsl2Rgb(newH, L1, S1);
                                if ((shape_left.Type == ppt.MsoShapeType.msoAutoShape || shape_left.Type == ppt.MsoShapeType.msoFreeform || shape_left.Type == ppt.MsoShapeType.msoPicture) && shape_left.Fill.Visible == ppt.MsoTriState.msoTrue && (shape_right.Type == ppt.MsoShapeType.msoAutoShape || shape_right.Type == ppt.MsoShapeType.msoFreeform || shape_right.Type == ppt.MsoShapeType.msoPicture) && shape_right.Fill.Visible == ppt.MsoTriState.msoTrue) {
                                    shapes[i].Fill.ForeColor.RGB = newRGB;
                                } else if (shape_left.Type == ppt.MsoShapeType.msoLine && shape_right.Type == ppt.MsoShapeType.msoLine || shape_left.Fill.Visible == ppt.MsoTriState.msoFalse && shape_left.Line.Visible == ppt.MsoTriState.msoTrue && shape_right.Fill.Visible == ppt.MsoTriState.msoFalse && shape_right.Line.Visible == ppt.MsoTriState.msoTrue) {
                                    shapes[i].Line.ForeColor.RGB = newRGB;
                                }
                            }
                        }
                    }
                }
            } else {
                //选择文字框
                ppt.TextRange textRange = sel.TextRange;
                // n is the character count of the selected text, so positions 1 and n are the
                // characters whose colours bound the spread.
                int n = textRange.Text.Count();
                //获取所选文字的第一个字符的字体颜色
                int rgb1 = textRange.Characters(1, -1).Font.Color.RGB;
                //获取所选文字的最后一个字符的字体颜色
                int rgb2 = textRange.Characters(n, -1).Font.Color.RGB;
                //分别计算RGB的R分量
                int R1 = rgb1 % 256;
                //分别计算RGB的G分量
                int G1 = rgb1 / 256 % 256;
                //分别计算RGB的B分量
                int B1 = rgb1 / 256 / 256 % 256;
                //分别计算RGB的R分量
                int R2 = rgb2 % 256;
                //分别计算RGB的G分量
                int G2 = rgb2 / 256 % 256;
                //分别计算RGB的B分量
                int B2 = rgb2 / 256 / 256 % 256;
                //RGB转HSL
                int hsl1 = ct.Rgb2Hsl(R1, G1, B1);
                // As with shapes, only H is unpacked from the last character's colour.
                int hsl2 = ct.Rgb2Hsl(R2, G2, B2);
                //分别计算HSL的H分量
                int H1 = hsl1 % 256;
                // The first character's L1 and S1 are reused for every inner character, so only
                // hue varies across the text.
                int L1 = hsl1 / 256 % 256;
                int S1 = hsl1 / 256 / 256 % 256;
                //分别计算HSL的H分量
                int H2 = hsl2 % 256;
                // Identical end hues stop the method before any character changes.
                if (H2 - H1 == 0) {
                    MessageBox.Show("所选的第一个和最后一个颜色的H值相同，不能进行H补色");
                    return;
                }
                // Same two modes as for shapes, over character positions 2 to n - 1; each inner
                // character is recoloured on its own. For example, 5 characters with hues 0 and 40
                // step by 40 / 4 = 10, giving 10, 20, 30.
                if (Math.Abs(H2 - H1) >= n - 2) {
                    int add1 = (H2 - H1) / (n - 1);
                    //数值渐变填充
                    for (int i = 2; i < n; i++) {
                        int newH = H1 + (i - 1) * add1;
                        int newRGB = ct.Hsl2Rgb(newH, L1, S1);
                        // Recolours only the character at position i, leaving its neighbours as
                        // they are.
                        textRange.Characters(i, -1).Font.Color.RGB = newRGB;
                    }
                } else {
                    // The hue gap is smaller than the number of inner characters, so offsets cycle
                    // as in the shape branches.
                    for (int i = 2; i < n; i++) {
                        //余数渐变填充
                        int temp1 = (i - 1) % (H2 - H1);
                        if (H2 - H1 < 0) {
                            temp1 = -temp1;
                        }
                        if (i <= Math.Abs(H2 - H1) + 1) {
                            temp1 = i % (H2 - H1);
                            if (H2 - H1 < 0) {
                                temp1 = -temp1;
                            }
                        }
                        int newH = H1 + temp1;
                        int newRGB = ct.Hsl2Rgb(newH, L1, S1);
                        // Each inner character's font colour is set individually.
                        textRange.Characters(i, -1).Font.Color.RGB = newRGB;
                    }
                }
            }
        }



        #endregion
        #endregion

    }
}
