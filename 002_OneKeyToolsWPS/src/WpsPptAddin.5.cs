/*
 * Two ribbon button callbacks recolor the items that lie between a first and a last item of the
 * current PowerPoint selection, using the colors of those two end items as anchors. The items can
 * be the characters of a text range, several selected shapes, the members of one selected group,
 * or shapes selected inside a group. WeltL keeps the first item's h and s and steps or cycles the
 * l component toward the last item's l. RandomColor draws h, s and l for each item at random
 * between the values of the two ends. Both read the selection through the app field, pass colors
 * through ct.Rgb2Hsl and ct.Hsl2Rgb, and leave the first and last items unchanged.
 */
using AddInDesignerObjects;
using Office = Microsoft.Office.Core;
using System;
using System.Windows.Forms;
using System.Linq;

namespace OneKeyTools_WPS

{
    public partial class WpsPptAddin : IDTExtensibility2, Office.IRibbonExtensibility

    {
        #region Ribbon Callbacks  
        //The Callback for each button.  


        public void WeltL(Office.IRibbonControl ctrl)
        {
            // The selection is read once, and the if/else-if chain below acts on it. The first
            // branch that matches is the only one that runs, so a single selected shape that holds
            // text goes to the text branch, not the shape branch.
            var s = app.ActiveWindow.Selection;
            
            // With nothing selected, the message lists the selections the button supports and the
            // method stops: at least three solid shapes with a first shape that is not a group,
            // one group of three or more shapes, three or more shapes inside a group, or text.
            if (s.Type == PowerPoint.PpSelectionType.ppSelectionNone)
            {
                System.Windows.Forms.MessageBox.Show("支持的情形有："+Environment.NewLine+"1.选中至少3个纯色形状，且第1个形状不能是组合"+Environment.NewLine
                    +"2.只选中一个组合，且组合内有三个形状"+ Environment.NewLine + "3.选中一个组合内三个以上形状" + Environment.NewLine + "4.选中文字");
                return;
            }
            else if ((s.Type == PowerPoint.PpSelectionType.ppSelectionShapes && s.ShapeRange.Count == 1 && s.ShapeRange.HasTextFrame == PowerPoint.MsoTriState.msoTrue && s.ShapeRange.TextFrame.HasText == PowerPoint.MsoTriState.msoTrue) || s.Type == PowerPoint.PpSelectionType.ppSelectionText)
            {
                // The text branch runs for a text selection, or for exactly one selected shape
                // whose text frame holds text. Both cases read s.TextRange.
                var unew = s.TextRange;
                // Count() on the string counts characters, so numword is the index of the last
                // character and the loops touch only characters 2 through numword - 1. With one
                // character, the first and last colors come from the same character. Their l
                // values then match, so the equal-l message appears before any division by numword
                // - 1.
                var numword = unew.Text.Count();
                // Only the font colors of the first and last characters act as anchors. Every
                // character between them is overwritten, whatever color it had.
                var firstcolor = unew.Characters(1, -1).Font.Color.RGB;
                var lastcolor = unew.Characters(numword, -1).Font.Color.RGB;
                // The RGB int keeps red in the low byte, green in the next and blue in the third,
                // so % 256 and / 256 take them off in that order. For example, 0x3C8000 gives r 0,
                // g 128 and b 60.
                int r1 = firstcolor % 256; int g1 = (firstcolor / 256) % 256; int b1 = (firstcolor / 256 / 256) % 256; int r2 = lastcolor % 256; int g2 = (lastcolor / 256) % 256; int b2 = (lastcolor / 256 / 256) % 256;
                int fcolor1 = ct.Rgb2Hsl(r1, g1, b1);
                int fcolor2 = ct.Rgb2Hsl(r2, g2, b2);
                // The packed value from ct.Rgb2Hsl is split the same way: lowest byte h, middle
                // byte s, third byte l.
                int h1 = (fcolor1) % 256;
                int s1 = (fcolor1 / 256) % 256;
                int l1 = (fcolor1 / 256 / 256) % 256;
                int h2 = (fcolor2) % 256;
                int s2 = (fcolor2 / 256) % 256;
                int l2 = (fcolor2 / 256 / 256) % 256;
                // A zero l gap leaves nothing to step through. This check also keeps the later
                // division and % by l2 - l1 from ever running with a zero divisor.
                if (l2 - l1 == 0)
                {
                    // Nothing is recolored on this path. The method simply ends after the message.
                    System.Windows.Forms.MessageBox.Show("所选的第一个和最后一个颜色的L值相同，不能进行L补色");
                }
                else if (Math.Abs(l2 - l1) >= numword - 2)
                {
                    // This branch runs when the l gap is at least the number of interior
                    // characters (numword - 2). shang divides the gap by numword - 1, with C#
                    // truncation toward zero. For example, l1 40, l2 100 and numword 5 give shang
                    // 15 and interior l values 55, 70 and 85. With a gap of 10 over 4 characters,
                    // shang is 3, so the interior values are l1 + 3 and l1 + 6.
                    int shang = (l2 - l1) / (numword - 1);
                    for (var i = 2; i < numword; i++)
                    {
                        // Character i is i - 1 steps from the first character. A negative gap
                        // makes shang negative, so the values fall from l1 toward l2.
                        int restrict = l1 + (i - 1) * (shang);
                        // h1 and s1 from the first character are reused for every interior
                        // character, so only the l component varies along the text.
                        var newcolor = ct.Hsl2Rgb(h1, s1, restrict);
                        // The new color is written to the character at index i, using the same
                        // Characters call that read the two end colors.
                        unew.Characters(i, -1).Font.Color.RGB = newcolor;
                    }
                }
                else
                {
                    // Here the gap is smaller than the number of interior characters. Offsets are
                    // taken modulo the gap, so l values repeat along the text instead of stepping
                    // once.
                    for (var i = 2; i < numword; i++)
                    {
                        // C# % takes the sign of the dividend, so (i - 1) % (l2 - l1) is never
                        // negative here. Negating it when the gap is negative makes the offset
                        // point from l1 toward l2.
                        var restrict = ((i - 1) % (l2 - l1));
                        if (l2 - l1 < 0)
                        {
                            restrict = -restrict;
                        }
                        // For the first |gap| interior characters, the offset is i % gap instead
                        // of (i - 1) % gap. Trace l1 50, l2 53, numword 8: i 2 to 4 give offsets
                        // 2, 0, 1, and i 5 to 7 give 1, 2, 0, so l runs 52, 50, 51, 51, 52, 50.
                        // With l1 53 and l2 50, the offsets are negated and l runs 51, 53, 52, 52,
                        // 51, 53.
                        if (i <= Math.Abs(l2 - l1) + 1)
                        {
                            restrict = i % (l2 - l1);
                            if (l2 - l1 < 0)
                            {
                                restrict = -restrict;
                            }
                        }
                        // Every offset is smaller in size than the gap, so the result lies between
                        // l1 and one short of l2.
                        var resString = l1 + restrict;
                        var newcolor = ct.Hsl2Rgb(h1, s1, resString);
                        unew.Characters(i, -1).Font.Color.RGB = newcolor;
                    }
                }
            }
            else if (s.Type == PowerPoint.PpSelectionType.ppSelectionShapes && (s.ShapeRange[1].Type == PowerPoint.MsoShapeType.msoGroup && s.ShapeRange.Count == 1 || ((s.ShapeRange[1].Type == PowerPoint.MsoShapeType.msoFreeform || s.ShapeRange[1].Type == PowerPoint.MsoShapeType.msoAutoShape || s.ShapeRange[1].Type == PowerPoint.MsoShapeType.msoPicture || s.ShapeRange[1].Type == PowerPoint.MsoShapeType.msoLine) && s.ShapeRange.Count >= 3)))
            {
                
                // The shape branch runs when one group alone is selected, or when at least three
                // shapes are selected and the first is a freeform, autoshape, picture or line. If
                // shapes are selected inside a group, the child range replaces the top-level
                // range, so those children are recolored rather than the group itself.
                var shapes = s.ShapeRange;
                if (s.HasChildShapeRange)
                {
                    shapes = s.ChildShapeRange;
                }
                        // With a child selection, lengthshape can be below three. A single child
                        // that is not a group makes the first and last item the same shape, which
                        // ends at the equal-l message.
                        var lengthshape = shapes.Count;
                        // When one group is selected on its own, its members in GroupItems order
                        // are the items to color, and lengthshape becomes the member count.
                        if (lengthshape == 1 && shapes[1].Type == PowerPoint.MsoShapeType.msoGroup)
                        {
                            // Fewer than three members leaves no interior member. The else branch
                            // below shows a message and returns in that case.
                            if (shapes[1].GroupItems.Count >= 3)
                            {
                                lengthshape = shapes[1].GroupItems.Count;
                                // The members at GroupItems index 1 and at the last index are the
                                // anchors. Members 2 through count - 1 receive new colors.
                                var firshape = shapes[1].GroupItems[1];
                                var lastshape = shapes[1].GroupItems[lengthshape];

                                // If neither the fill rule nor the line rule below matches, both
                                // anchors stay 0. The two colors are then equal, so the method
                                // reaches the equal-l message instead of recoloring.
                                int acolor = 0;
                                int bcolor = 0;
                                // Fill colors are used only when both ends are autoshapes,
                                // freeforms or pictures with a visible fill.
                                if ((firshape.Type == PowerPoint.MsoShapeType.msoAutoShape || firshape.Type == PowerPoint.MsoShapeType.msoFreeform || firshape.Type == PowerPoint.MsoShapeType.msoPicture)
                                    && firshape.Fill.Visible == PowerPoint.MsoTriState.msoTrue
                                    && (lastshape.Type == PowerPoint.MsoShapeType.msoAutoShape || lastshape.Type == PowerPoint.MsoShapeType.msoFreeform || lastshape.Type == PowerPoint.MsoShapeType.msoPicture)
                                    && lastshape.Fill.Visible == PowerPoint.MsoTriState.msoTrue)
                                {
                                    acolor = firshape.Fill.ForeColor.RGB;
                                    bcolor = lastshape.Fill.ForeColor.RGB;
                                }
                                else if (firshape.Type == PowerPoint.MsoShapeType.msoLine && lastshape.Type == PowerPoint.MsoShapeType.msoLine || (firshape.Fill.Visible == PowerPoint.MsoTriState.msoFalse && firshape.Line.Visible == PowerPoint.MsoTriState.msoTrue && lastshape.Fill.Visible == PowerPoint.MsoTriState.msoFalse && lastshape.Line.Visible == PowerPoint.MsoTriState.msoTrue))
                                {
                                    // Otherwise, line colors are used when both ends are lines, or
                                    // when neither end shows a fill but both show a line.
                                    acolor = firshape.Line.ForeColor.RGB;
                                    bcolor = lastshape.Line.ForeColor.RGB;
                                }
                                // The split into bytes and then into h, s and l is the same as in
                                // the text branch, applied to the two anchor colors.
                                int r1 = acolor % 256; int g1 = (acolor / 256) % 256; int b1 = (acolor / 256 / 256) % 256; int r2 = bcolor % 256; int g2 = (bcolor / 256) % 256; int b2 = (bcolor / 256 / 256) % 256;
                                int fcolor1 = ct.Rgb2Hsl(r1, g1, b1);
                                int fcolor2 = ct.Rgb2Hsl(r2, g2, b2);
                                int h1 = (fcolor1) % 256;
                                int s1 = (fcolor1 / 256) % 256;
                                int l1 = (fcolor1 / 256 / 256) % 256;
                                int h2 = (fcolor2) % 256;
                                int s2 = (fcolor2 / 256) % 256;
                                int l2 = (fcolor2 / 256 / 256) % 256;
                                // As in the text branch, a zero l gap stops the method here and
                                // protects the division and % that follow.
                                if (l2 - l1 == 0)
                                {
                                    System.Windows.Forms.MessageBox.Show("所选的第一个和最后一个颜色的L值相同，不能进行L补色");
                                }
                                else if (Math.Abs(l2 - l1) >= lengthshape - 2)
                                {
                                    // The stepping matches the text branch, with lengthshape - 1
                                    // as the divisor. For example, five members with l 20 and 80
                                    // give shang 15 and interior l values of 35, 50 and 65.
                                    int shang = (l2 - l1) / (lengthshape - 1);
                                    // Fills are rewritten only when every nested check below
                                    // passes: the type tests on each end and a visible fill on
                                    // both ends.
                                    if (firshape.Type == PowerPoint.MsoShapeType.msoAutoShape || firshape.Type == PowerPoint.MsoShapeType.msoFreeform || lastshape.Type == PowerPoint.MsoShapeType.msoPicture || firshape.Type == PowerPoint.MsoShapeType.msoPicture)
                                    {
                                        if (firshape.Fill.Visible == PowerPoint.MsoTriState.msoTrue)
                                        {
                                            if (lastshape.Type == PowerPoint.MsoShapeType.msoAutoShape || lastshape.Type == PowerPoint.MsoShapeType.msoFreeform || lastshape.Type == PowerPoint.MsoShapeType.msoPicture)
                                            {
                                                if (lastshape.Fill.Visible == PowerPoint.MsoTriState.msoTrue)
                                                {
                                                    for (var i = 2; i < lengthshape; i++)
                                                    {
                                                        int restrict = l1 + (i - 1) * (shang);
                                                        var newcolor = ct.Hsl2Rgb(h1, s1, restrict);
                                                        // Only Fill.ForeColor is set on each interior
                                                        // member, whatever that member's own type is.
                                                        shapes[1].GroupItems[i].Fill.ForeColor.RGB = newcolor;
                                                    }
                                                    // Returning after the fill pass stops the line pass
                                                    // below from running on the same group.
                                                    return;
                                                }
                                            }
                                        }
                                    }
                                    // The line pass runs when the fill checks did not all pass. It
                                    // sets Line.ForeColor on the interior members. If neither pass
                                    // matches, nothing is recolored.
                                    if (firshape.Type == PowerPoint.MsoShapeType.msoLine && lastshape.Type == PowerPoint.MsoShapeType.msoLine || (firshape.Fill.Visible == PowerPoint.MsoTriState.msoFalse && firshape.Line.Visible == PowerPoint.MsoTriState.msoTrue && lastshape.Fill.Visible == PowerPoint.MsoTriState.msoFalse && lastshape.Line.Visible == PowerPoint.MsoTriState.msoTrue))
                                    {
                                        for (var i = 2; i < lengthshape; i++)
                                        {
                                            int restrict = l1 + (i - 1) * (shang);
                                            var newcolor = ct.Hsl2Rgb(h1, s1, restrict);

                                            shapes[1].GroupItems[i].Line.ForeColor.RGB = newcolor;
                                        }
                                    }
                                }
                                else
                                {
                                    // This is the modulo path for a group. It uses the same
                                    // fill-then-line order as the stepping path above.
                                    if (firshape.Type == PowerPoint.MsoShapeType.msoAutoShape || firshape.Type == PowerPoint.MsoShapeType.msoFreeform || firshape.Type == PowerPoint.MsoShapeType.msoPicture)
                                    {
                                        if (firshape.Fill.Visible == PowerPoint.MsoTriState.msoTrue)
                                        {
                                            if (lastshape.Type == PowerPoint.MsoShapeType.msoAutoShape || lastshape.Type == PowerPoint.MsoShapeType.msoFreeform || lastshape.Type == PowerPoint.MsoShapeType.msoPicture)
                                            {
                                                if (lastshape.Fill.Visible == PowerPoint.MsoTriState.msoTrue)
                                                {
                                                    for (var i = 2; i < lengthshape; i++)
                                                    {
                                                        // The offsets are the same as in the text branch: (i
                                                        // - 1) % gap, replaced by i % gap for the first
                                                        // |gap| interior members, and negated when l falls
                                                        // toward the last member.
                                                        var restrict = ((i - 1) % (l2 - l1));
                                                        if (l2 - l1 < 0)
                                                        {
                                                            restrict = -restrict;
                                                        }
                                                        if (i <= Math.Abs(l2 - l1) + 1)
                                                        {
                                                            restrict = i % (l2 - l1);
                                                            if (l2 - l1 < 0)
                                                            {
                                                                restrict = -restrict;
                                                            }
                                                        }
                                                        var resString = l1 + restrict;
                                                        var newcolor = ct.Hsl2Rgb(h1, s1, resString);
                                                        // Each interior member's fill gets h1 and s1 from
                                                        // the first member, with the cycled l value.
                                                        shapes[1].GroupItems[i].Fill.ForeColor.RGB = newcolor;
                                                    }
                                                    // Returning here keeps the line loop from
                                                    // overwriting the fill result.
                                                    return;
                                                }
                                            }
                                        }
                                    }
                                    if (firshape.Type == PowerPoint.MsoShapeType.msoLine && lastshape.Type == PowerPoint.MsoShapeType.msoLine || (firshape.Fill.Visible == PowerPoint.MsoTriState.msoFalse && firshape.Line.Visible == PowerPoint.MsoTriState.msoTrue && lastshape.Fill.Visible == PowerPoint.MsoTriState.msoFalse && lastshape.Line.Visible == PowerPoint.MsoTriState.msoTrue))
                                    {
                                        // This line variant of the modulo loop writes
                                        // Line.ForeColor, using the same offsets as the fill
                                        // variant.
                                        for (var i = 2; i < lengthshape; i++)
                                        {
                                            var restrict = ((i - 1) % (l2 - l1));
                                            if (l2 - l1 < 0)
                                            {
                                                restrict = -restrict;
                                            }
                                            if (i <= Math.Abs(l2 - l1) + 1)
                                            {
                                                restrict = i % (l2 - l1);
                                                if (l2 - l1 < 0)
                                                {
                                                    restrict = -restrict;
                                                }
                                            }
                                            var resString = l1 + restrict;
                                            var newcolor = ct.Hsl2Rgb(h1, s1, resString);
                                            shapes[1].GroupItems[i].Line.ForeColor.RGB = newcolor;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // This message says the group needs three or more shapes. The
                                // method returns without changing anything.
                                System.Windows.Forms.MessageBox.Show("组合内需有三个以上形状");
                                return;
                            }

                        }
                        else
                        {
                            
                            // For several selected shapes, or shapes selected inside a group, the
                            // anchors are the range entries at index 1 and at index Count.
                            var firshape = shapes[1];
                            var lastshape = shapes[lengthshape];

                            // As in the group branch, anchors that match neither rule stay 0.
                            // Equal anchors end at the equal-l message.
                            int acolor = 0;
                            int bcolor = 0;
                            if ((firshape.Type == PowerPoint.MsoShapeType.msoAutoShape || firshape.Type == PowerPoint.MsoShapeType.msoFreeform || firshape.Type == PowerPoint.MsoShapeType.msoPicture)
                                && firshape.Fill.Visible == PowerPoint.MsoTriState.msoTrue
                                && (lastshape.Type == PowerPoint.MsoShapeType.msoAutoShape || lastshape.Type == PowerPoint.MsoShapeType.msoFreeform || lastshape.Type == PowerPoint.MsoShapeType.msoPicture)
                                && lastshape.Fill.Visible == PowerPoint.MsoTriState.msoTrue)
                            {
                                acolor = firshape.Fill.ForeColor.RGB;
                                bcolor = lastshape.Fill.ForeColor.RGB;
                            }
                            else if (firshape.Type == PowerPoint.MsoShapeType.msoLine && lastshape.Type == PowerPoint.MsoShapeType.msoLine || (firshape.Fill.Visible == PowerPoint.MsoTriState.msoFalse && firshape.Line.Visible == PowerPoint.MsoTriState.msoTrue && lastshape.Fill.Visible == PowerPoint.MsoTriState.msoFalse && lastshape.Line.Visible == PowerPoint.MsoTriState.msoTrue))
                            {
                                acolor = firshape.Line.ForeColor.RGB;
                                bcolor = lastshape.Line.ForeColor.RGB;
                            }
                            // The unpacking is the same as in the other branches, applied to the
                            // first and last entries of the range.
                            int r1 = acolor % 256; int g1 = (acolor / 256) % 256; int b1 = (acolor / 256 / 256) % 256; int r2 = bcolor % 256; int g2 = (bcolor / 256) % 256; int b2 = (bcolor / 256 / 256) % 256;
                            int fcolor1 = ct.Rgb2Hsl(r1, g1, b1);
                            int fcolor2 = ct.Rgb2Hsl(r2, g2, b2);
                            int h1 = (fcolor1) % 256;
                            int s1 = (fcolor1 / 256) % 256;
                            int l1 = (fcolor1 / 256 / 256) % 256;
                            int h2 = (fcolor2) % 256;
                            int s2 = (fcolor2 / 256) % 256;
                            int l2 = (fcolor2 / 256 / 256) % 256;
                            // A zero l gap, such as from a single entry or from two 0 anchors,
                            // stops the method here.
                            if (l2 - l1 == 0)
                            {
                                System.Windows.Forms.MessageBox.Show("所选的第一个和最后一个颜色的L值相同，不能进行L补色");
                            }
                            else if (Math.Abs(l2 - l1) >= lengthshape - 2)
                            {
                                // For example, four shapes with l 30 and 90 give shang 20, so the
                                // two interior shapes get l 50 and 70.
                                int shang = (l2 - l1) / (lengthshape - 1);
                                if (firshape.Type == PowerPoint.MsoShapeType.msoAutoShape || firshape.Type == PowerPoint.MsoShapeType.msoFreeform || firshape.Type == PowerPoint.MsoShapeType.msoPicture)
                                {
                                    if (firshape.Fill.Visible == PowerPoint.MsoTriState.msoTrue)
                                    {
                                        if (lastshape.Type == PowerPoint.MsoShapeType.msoAutoShape || lastshape.Type == PowerPoint.MsoShapeType.msoFreeform || lastshape.Type == PowerPoint.MsoShapeType.msoPicture)
                                        {
                                            if (lastshape.Fill.Visible == PowerPoint.MsoTriState.msoTrue)
                                            {
                                                for (var i = 2; i < lengthshape; i++)
                                                {
                                                    int restrict = l1 + (i - 1) * (shang);
                                                    var newcolor = ct.Hsl2Rgb(h1, s1, restrict);
                                                    // shapes[i] indexes the selection range directly
                                                    // here, where the group case goes through
                                                    // GroupItems.
                                                    shapes[i].Fill.ForeColor.RGB = newcolor;
                                                }
                                                // Returning after the fill loop keeps the line loop
                                                // below from also running.
                                                return;
                                            }
                                        }
                                    }
                                }
                                if (firshape.Type == PowerPoint.MsoShapeType.msoLine && lastshape.Type == PowerPoint.MsoShapeType.msoLine || (firshape.Fill.Visible == PowerPoint.MsoTriState.msoFalse && firshape.Line.Visible == PowerPoint.MsoTriState.msoTrue && lastshape.Fill.Visible == PowerPoint.MsoTriState.msoFalse && lastshape.Line.Visible == PowerPoint.MsoTriState.msoTrue))
                                {
                                    for (var i = 2; i < lengthshape; i++)
                                    {
                                        int restrict = l1 + (i - 1) * (shang);
                                        var newcolor = ct.Hsl2Rgb(h1, s1, restrict);
                                        // Shapes that do not qualify for the fill path get their
                                        // line color stepped instead.
                                        shapes[i].Line.ForeColor.RGB = newcolor;
                                    }
                                }
                            }
                            else
                            {
                                if (firshape.Type == PowerPoint.MsoShapeType.msoAutoShape || firshape.Type == PowerPoint.MsoShapeType.msoFreeform || firshape.Type == PowerPoint.MsoShapeType.msoPicture)
                                {
                                    if (firshape.Fill.Visible == PowerPoint.MsoTriState.msoTrue)
                                    {
                                        if (lastshape.Type == PowerPoint.MsoShapeType.msoAutoShape || lastshape.Type == PowerPoint.MsoShapeType.msoFreeform || lastshape.Type == PowerPoint.MsoShapeType.msoPicture)
                                        {
                                            if (lastshape.Fill.Visible == PowerPoint.MsoTriState.msoTrue)
                                            {
                                                // This modulo fill loop for a range of shapes
                                                // matches the group version entry for entry.
                                                for (var i = 2; i < lengthshape; i++)
                                                {
                                                    var restrict = ((i - 1) % (l2 - l1));
                                                    if (l2 - l1 < 0)
                                                    {
                                                        restrict = -restrict;
                                                    }
                                                    if (i <= Math.Abs(l2 - l1) + 1)
                                                    {
                                                        restrict = i % (l2 - l1);
                                                        if (l2 - l1 < 0)
                                                        {
                                                            restrict = -restrict;
                                                        }
                                                    }
                                                    var resString = l1 + restrict;
                                                    var newcolor = ct.Hsl2Rgb(h1, s1, resString);
                                                    shapes[i].Fill.ForeColor.RGB = newcolor;
                                                }
                                                // The method ends here once the fills are set.
                                                return;
                                            }
                                        }
                                    }
                                }
                                if (firshape.Type == PowerPoint.MsoShapeType.msoLine && lastshape.Type == PowerPoint.MsoShapeType.msoLine || (firshape.Fill.Visible == PowerPoint.MsoTriState.msoFalse && firshape.Line.Visible == PowerPoint.MsoTriState.msoTrue && lastshape.Fill.Visible == PowerPoint.MsoTriState.msoFalse && lastshape.Line.Visible == PowerPoint.MsoTriState.msoTrue))
                                {
                                    // The line colors of the interior shapes cycle through the
                                    // same offsets that the fill loop would use.
                                    for (var i = 2; i < lengthshape; i++)
                                    {
                                        var restrict = ((i - 1) % (l2 - l1));
                                        if (l2 - l1 < 0)
                                        {
                                            restrict = -restrict;
                                        }
                                        if (i <= Math.Abs(l2 - l1) + 1)
                                        {
                                            restrict = i % (l2 - l1);
                                            if (l2 - l1 < 0)
                                            {
                                                restrict = -restrict;
                                            }
                                        }
                                        var resString = l1 + restrict;
                                        var newcolor = ct.Hsl2Rgb(h1, s1, resString);
                                        shapes[i].Line.ForeColor.RGB = newcolor;
                                    }
                                }
                            }

                        }

            }
            

        }

        /// <summary>
        /// This ribbon callback gives each interior item a random color bounded by the h, s and l
        /// values of the two end colors. Its selection handling mirrors WeltL, except that its
        /// shape test does not list a picture as an accepted first shape.
        /// </summary>
        public void RandomColor(Office.IRibbonControl ctrl)
        {
            var s = app.ActiveWindow.Selection;
            // With nothing selected, it shows the same list of supported selections as WeltL and
            // returns.
            if (s.Type == PowerPoint.PpSelectionType.ppSelectionNone)
            {
                System.Windows.Forms.MessageBox.Show("支持的情形有：" + Environment.NewLine + "1.选中至少3个纯色形状，且第1个形状不能是组合" + Environment.NewLine
                    + "2.只选中一个组合，且组合内有三个形状" + Environment.NewLine + "3.选中一个组合内三个以上形状" + Environment.NewLine + "4.选中文字");

                return;
            }
            else if ((s.Type == PowerPoint.PpSelectionType.ppSelectionShapes && s.ShapeRange.Count == 1 && s.ShapeRange.HasTextFrame == PowerPoint.MsoTriState.msoTrue && s.ShapeRange.TextFrame.HasText == PowerPoint.MsoTriState.msoTrue) || s.Type == PowerPoint.PpSelectionType.ppSelectionText)
            {
                // The text rules match WeltL: a text selection, or one shape whose frame holds
                // text, read through s.TextRange.
                var unew = s.TextRange;
                // numword is the character count, so only characters 2 through numword - 1 receive
                // random colors.
                var numword = unew.Text.Count();
                var firstcolor = unew.Characters(1, -1).Font.Color.RGB;
                var lastcolor = unew.Characters(numword, -1).Font.Color.RGB;
                // Equal raw RGB values at both ends are rejected. Ends that differ in RGB are
                // accepted even if some of their h, s or l bytes match; a matching byte then stays
                // fixed for every interior character.
                if (firstcolor != lastcolor)
                {
                    int r1 = firstcolor % 256; int g1 = (firstcolor / 256) % 256; int b1 = (firstcolor / 256 / 256) % 256; int r2 = lastcolor % 256; int g2 = (lastcolor / 256) % 256; int b2 = (lastcolor / 256 / 256) % 256;
                    int fcolor1 = ct.Rgb2Hsl(r1, g1, b1);
                    int fcolor2 = ct.Rgb2Hsl(r2, g2, b2);
                    int h1 = (fcolor1) % 256;
                    int s1 = (fcolor1 / 256) % 256;
                    int l1 = (fcolor1 / 256 / 256) % 256;
                    int h2 = (fcolor2) % 256;
                    int s2 = (fcolor2 / 256) % 256;
                    int l2 = (fcolor2 / 256 / 256) % 256;

                    // One Random is created per click and shared by all draws in this call.
                    System.Random ro = new Random();
                    // The bounds are set per component, so h, s and l vary independently.
                    // Random.Next(min, max) excludes max and returns min when the two are equal.
                    // For example, h values of 10 and 30 give hues 10 through 29.
                    int hmin = Math.Min(h1, h2);
                    int smin = Math.Min(s1, s2);
                    int lmin = Math.Min(l1, l2);
                    int hmax = Math.Max(h1, h2);
                    int smax = Math.Max(s1, s2);
                    int lmax = Math.Max(l1, l2);
                    for (var i = 2; i < numword; i++)
                    {
                        // Each interior character gets its own three draws, so neighboring
                        // characters can differ in all three components.
                        var restricth = ro.Next(hmin, hmax);
                        var restricts = ro.Next(smin, smax);
                        var restrictl = ro.Next(lmin, lmax);
                        // The three random bytes go to ct.Hsl2Rgb, and the result is written as
                        // that character's font color.
                        var newcolor = ct.Hsl2Rgb(restricth, restricts, restrictl);
                        unew.Characters(i, -1).Font.Color.RGB = newcolor;
                    }
                }
                else
                {
                    // This message says the first and last colors share the same RGB value.
                    // Nothing is changed.
                    System.Windows.Forms.MessageBox.Show("所选的第一个和最后一个颜色的RGB值相同，不能进行随机补色");
                }
            }
            else if (s.Type == PowerPoint.PpSelectionType.ppSelectionShapes && (s.ShapeRange[1].Type == PowerPoint.MsoShapeType.msoGroup && s.ShapeRange.Count == 1 || ((s.ShapeRange[1].Type == PowerPoint.MsoShapeType.msoFreeform || s.ShapeRange[1].Type == PowerPoint.MsoShapeType.msoAutoShape || s.ShapeRange[1].Type == PowerPoint.MsoShapeType.msoLine) && s.ShapeRange.Count >= 3)))
            {
                // The child range replaces the top-level range when shapes are picked inside a
                // group, as in WeltL.
                var shapes = s.ShapeRange;
                if (s.HasChildShapeRange)
                {
                    shapes = s.ChildShapeRange;
                }
                var lengthshape = shapes.Count;
                // When one group is selected alone, its members are the items to color, provided
                // it has at least three.
                if (lengthshape == 1 && shapes[1].Type == PowerPoint.MsoShapeType.msoGroup)
                {
                    if (shapes[1].GroupItems.Count >= 3)
                    {
                        // lengthshape becomes the member count, and the first and last members
                        // become the anchors.
                        lengthshape = shapes[1].GroupItems.Count;
                        var firshape = shapes[1].GroupItems[1];
                        var lastshape = shapes[1].GroupItems[lengthshape];

                        // Both anchors stay 0 if no fill or line rule matches. The equal-RGB test
                        // below then rejects the selection.
                        int acolor = 0; int bcolor = 0;
                        if ((firshape.Type == PowerPoint.MsoShapeType.msoAutoShape || firshape.Type == PowerPoint.MsoShapeType.msoFreeform || firshape.Type == PowerPoint.MsoShapeType.msoPicture)
                            && firshape.Fill.Visible == PowerPoint.MsoTriState.msoTrue
                            && (lastshape.Type == PowerPoint.MsoShapeType.msoAutoShape || lastshape.Type == PowerPoint.MsoShapeType.msoFreeform || lastshape.Type == PowerPoint.MsoShapeType.msoPicture)
                            && lastshape.Fill.Visible == PowerPoint.MsoTriState.msoTrue)
                        {
                            acolor = firshape.Fill.ForeColor.RGB;
                            bcolor = lastshape.Fill.ForeColor.RGB;
                        }
                        else if (firshape.Type == PowerPoint.MsoShapeType.msoLine && lastshape.Type == PowerPoint.MsoShapeType.msoLine || (firshape.Fill.Visible == PowerPoint.MsoTriState.msoFalse && firshape.Line.Visible == PowerPoint.MsoTriState.msoTrue && lastshape.Fill.Visible == PowerPoint.MsoTriState.msoFalse && lastshape.Line.Visible == PowerPoint.MsoTriState.msoTrue))
                        {
                            acolor = firshape.Line.ForeColor.RGB;
                            bcolor = lastshape.Line.ForeColor.RGB;
                        }
                        
                        // The comparison uses the raw anchor colors, before any split into h, s
                        // and l.
                        if (bcolor != acolor)
                        {
                            int r1 = acolor % 256; int g1 = (acolor / 256) % 256; int b1 = (acolor / 256 / 256) % 256; int r2 = bcolor % 256; int g2 = (bcolor / 256) % 256; int b2 = (bcolor / 256 / 256) % 256;
                            int fcolor1 = ct.Rgb2Hsl(r1, g1, b1);
                            int fcolor2 = ct.Rgb2Hsl(r2, g2, b2);
                            int h1 = (fcolor1) % 256;
                            int s1 = (fcolor1 / 256) % 256;
                            int l1 = (fcolor1 / 256 / 256) % 256;
                            int h2 = (fcolor2) % 256;
                            int s2 = (fcolor2 / 256) % 256;
                            int l2 = (fcolor2 / 256 / 256) % 256;
                            // A single Random serves every member, and the h, s and l bounds come
                            // from the two end members.
                            System.Random ro = new Random();
                            int hmin = Math.Min(h1, h2);
                            int smin = Math.Min(s1, s2);
                            int lmin = Math.Min(l1, l2);
                            int hmax = Math.Max(h1, h2);
                            int smax = Math.Max(s1, s2);
                            int lmax = Math.Max(l1, l2);
                            // Fills are drawn at random only when both ends pass the fill-type and
                            // visible-fill checks.
                            if (firshape.Type == PowerPoint.MsoShapeType.msoAutoShape || firshape.Type == PowerPoint.MsoShapeType.msoFreeform || firshape.Type == PowerPoint.MsoShapeType.msoPicture)
                            {
                                if (firshape.Fill.Visible == PowerPoint.MsoTriState.msoTrue)
                                {
                                    if (lastshape.Type == PowerPoint.MsoShapeType.msoAutoShape || lastshape.Type == PowerPoint.MsoShapeType.msoFreeform || lastshape.Type == PowerPoint.MsoShapeType.msoPicture)
                                    {
                                        if (lastshape.Fill.Visible == PowerPoint.MsoTriState.msoTrue)
                                        {
                                            for (var i = 2; i < lengthshape; i++)
                                            {
                                                var restricth = ro.Next(hmin, hmax);
                                                var restricts = ro.Next(smin, smax);
                                                var restrictl = ro.Next(lmin, lmax);
                                                var newcolor = ct.Hsl2Rgb(restricth, restricts, restrictl);
                                                // Only the fill color of each interior member
                                                // changes. The first and last members keep their
                                                // colors.
                                                shapes[1].GroupItems[i].Fill.ForeColor.RGB = newcolor;
                                            }
                                            // Returning here prevents the line loop from also
                                            // running after fills are set.
                                            return;
                                        }
                                    }
                                }
                            }
                            // The line path uses the same rule as when the anchor colors were
                            // read: both ends are lines, or both show a line and no fill.
                            if (firshape.Type == PowerPoint.MsoShapeType.msoLine && lastshape.Type == PowerPoint.MsoShapeType.msoLine || (firshape.Fill.Visible == PowerPoint.MsoTriState.msoFalse && firshape.Line.Visible == PowerPoint.MsoTriState.msoTrue && lastshape.Fill.Visible == PowerPoint.MsoTriState.msoFalse && lastshape.Line.Visible == PowerPoint.MsoTriState.msoTrue))
                            {
                                for (var i = 2; i < lengthshape; i++)
                                {
                                    var restricth = ro.Next(hmin, hmax);
                                    var restricts = ro.Next(smin, smax);
                                    var restrictl = ro.Next(lmin, lmax);
                                    var newcolor = ct.Hsl2Rgb(restricth, restricts, restrictl);
                                    // Each interior member's line color gets fresh random h, s and
                                    // l within the anchor bounds.
                                    shapes[1].GroupItems[i].Line.ForeColor.RGB = newcolor;
                                }
                            }
                        }
                        else { System.Windows.Forms.MessageBox.Show("所选的第一个和最后一个颜色的RGB值相同，不能进行随机补色"); }
                    }
                    else
                    {
                        // This message asks for three or more shapes in the group, and the method
                        // returns.
                        System.Windows.Forms.MessageBox.Show("组合内需有三个以上形状");
                        return;
                    }
                }
                else
                {
                    // Several selected shapes, or shapes selected inside a group, use range index
                    // 1 and index Count as anchors.
                    var firshape = shapes[1];
                    var lastshape = shapes[lengthshape];

                    // Anchors that match neither rule stay 0 and are rejected by the equal-RGB
                    // check below.
                    int acolor = 0; int bcolor = 0;
                    if ((firshape.Type == PowerPoint.MsoShapeType.msoAutoShape || firshape.Type == PowerPoint.MsoShapeType.msoFreeform || firshape.Type == PowerPoint.MsoShapeType.msoPicture)
                        && firshape.Fill.Visible == PowerPoint.MsoTriState.msoTrue
                        && (lastshape.Type == PowerPoint.MsoShapeType.msoAutoShape || lastshape.Type == PowerPoint.MsoShapeType.msoFreeform || lastshape.Type == PowerPoint.MsoShapeType.msoPicture)
                        && lastshape.Fill.Visible == PowerPoint.MsoTriState.msoTrue)
                    {
                        acolor = firshape.Fill.ForeColor.RGB;
                        bcolor = lastshape.Fill.ForeColor.RGB;
                    }
                    else if (firshape.Type == PowerPoint.MsoShapeType.msoLine && lastshape.Type == PowerPoint.MsoShapeType.msoLine || (firshape.Fill.Visible == PowerPoint.MsoTriState.msoFalse && firshape.Line.Visible == PowerPoint.MsoTriState.msoTrue && lastshape.Fill.Visible == PowerPoint.MsoTriState.msoFalse && lastshape.Line.Visible == PowerPoint.MsoTriState.msoTrue))
                    {
                        acolor = firshape.Line.ForeColor.RGB;
                        bcolor = lastshape.Line.ForeColor.RGB;
                    }

                    // A single shape in the range makes both anchors the same color, so it ends at
                    // this check's message.
                    if (bcolor != acolor)
                    {
                        int r1 = acolor % 256; int g1 = (acolor / 256) % 256; int b1 = (acolor / 256 / 256) % 256; int r2 = bcolor % 256; int g2 = (bcolor / 256) % 256; int b2 = (bcolor / 256 / 256) % 256;
                        int fcolor1 = ct.Rgb2Hsl(r1, g1, b1);
                        int fcolor2 = ct.Rgb2Hsl(r2, g2, b2);
                        int h1 = (fcolor1) % 256;
                        int s1 = (fcolor1 / 256) % 256;
                        int l1 = (fcolor1 / 256 / 256) % 256;
                        int h2 = (fcolor2) % 256;
                        int s2 = (fcolor2 / 256) % 256;
                        int l2 = (fcolor2 / 256 / 256) % 256;
                        // The bounds are set the same way as in the group branch, so each interior
                        // shape draws independently within them.
                        System.Random ro = new Random();
                        int hmin = Math.Min(h1, h2);
                        int smin = Math.Min(s1, s2);
                        int lmin = Math.Min(l1, l2);
                        int hmax = Math.Max(h1, h2);
                        int smax = Math.Max(s1, s2);
                        int lmax = Math.Max(l1, l2);

                        // The checks on type and visible fill decide whether fills or lines
                        // receive the random colors.
                        if (firshape.Type == PowerPoint.MsoShapeType.msoAutoShape || firshape.Type == PowerPoint.MsoShapeType.msoFreeform || firshape.Type == PowerPoint.MsoShapeType.msoPicture)
                        {
                            if (firshape.Fill.Visible == PowerPoint.MsoTriState.msoTrue)
                            {
                                if (lastshape.Type == PowerPoint.MsoShapeType.msoAutoShape || lastshape.Type == PowerPoint.MsoShapeType.msoFreeform || lastshape.Type == PowerPoint.MsoShapeType.msoPicture)
                                {
                                    if (lastshape.Fill.Visible == PowerPoint.MsoTriState.msoTrue)
                                    {
                                        for (var i = 2; i < lengthshape; i++)
                                        {
                                            var restricth = ro.Next(hmin, hmax);
                                            var restricts = ro.Next(smin, smax);
                                            var restrictl = ro.Next(lmin, lmax);
                                            var newcolor = ct.Hsl2Rgb(restricth, restricts, restrictl);
                                            // shapes[i] indexes the selection range directly, so
                                            // range order determines which shapes count as
                                            // interior.
                                            shapes[i].Fill.ForeColor.RGB = newcolor;
                                        }
                                        // The fill result stands because the method ends before
                                        // the line loop.
                                        return;
                                    }
                                }
                            }
                        }
                        // If neither the fill checks nor this line rule passes, no shape is
                        // recolored.
                        if (firshape.Type == PowerPoint.MsoShapeType.msoLine && lastshape.Type == PowerPoint.MsoShapeType.msoLine || (firshape.Fill.Visible == PowerPoint.MsoTriState.msoFalse && firshape.Line.Visible == PowerPoint.MsoTriState.msoTrue && lastshape.Fill.Visible == PowerPoint.MsoTriState.msoFalse && lastshape.Line.Visible == PowerPoint.MsoTriState.msoTrue))
                        {
                            for (var i = 2; i < lengthshape; i++)
                            {
                                var restricth = ro.Next(hmin, hmax);
                                var restricts = ro.Next(smin, smax);
                                var restrictl = ro.Next(lmin, lmax);
                                var newcolor = ct.Hsl2Rgb(restricth, restricts, restrictl);
                                // The random colors go to the line color of each interior shape.
                                shapes[i].Line.ForeColor.RGB = newcolor;
                            }
                        }
                    }
                    else { System.Windows.Forms.MessageBox.Show("所选的第一个和最后一个颜色的RGB值相同，不能进行随机补色"); }

                }
            }
             
        }
        #endregion





    }
}
