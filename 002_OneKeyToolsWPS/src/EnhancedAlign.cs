using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace OneKeyTools_WPS
{
    /**
     * 增强对齐
     **/
    class EnhancedAlign : Form
    {
        public EnhancedAlign()
        {
            ToolWindow.Layout(this, "增强对齐");
            ToolWindow.AlignButtons(this, Align);
        }

        // Shapes 2..n line up with the first selected shape, which stays where it is.
        private void Align(PowerPoint.MsoAlignCmd cmd)
        {
            PowerPoint.ShapeRange shr = ToolWindow.Selected(2, "请选中至少两个图形");
            if (shr == null)
            {
                return;
            }

            PowerPoint.Shape first = shr[1];
            for (int i = 2; i <= shr.Count; i++)
            {
                PowerPoint.Shape sp = shr[i];
                switch (cmd)
                {
                    case PowerPoint.MsoAlignCmd.msoAlignLefts: sp.Left = first.Left; break;
                    case PowerPoint.MsoAlignCmd.msoAlignCenters: sp.Left = first.Left + first.Width / 2 - sp.Width / 2; break;
                    case PowerPoint.MsoAlignCmd.msoAlignRights: sp.Left = first.Left + first.Width - sp.Width; break;
                    case PowerPoint.MsoAlignCmd.msoAlignTops: sp.Top = first.Top; break;
                    case PowerPoint.MsoAlignCmd.msoAlignMiddles: sp.Top = first.Top + first.Height / 2 - sp.Height / 2; break;
                    case PowerPoint.MsoAlignCmd.msoAlignBottoms: sp.Top = first.Top + first.Height - sp.Height; break;
                }
            }
        }
    }

    /// <summary>
    /// What the tool windows share: a panel that lays out label and input pairs one a row and
    /// buttons three a row, and the selection they work on.
    /// </summary>
    internal static class ToolWindow
    {
        internal static void Layout(Form form, string title)
        {
            form.Text = title;
            form.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            form.StartPosition = FormStartPosition.CenterScreen;
            form.ClientSize = new Size(300, 300);
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, Padding = new Padding(6) };
            form.Controls.Add(panel);
            // The height follows the last control when the form loads: Mono doesn't size an auto-sized panel.
            form.Load += (s, e) =>
            {
                Control last = panel.Controls[panel.Controls.Count - 1];
                form.ClientSize = new Size(form.ClientSize.Width, last.Bottom + last.Margin.Bottom + panel.Padding.Bottom);
            };
        }

        internal static T Input<T>(Form form, string label, T input) where T : Control
        {
            form.Controls[0].Controls.Add(new Label { Text = label, Width = 130, TextAlign = ContentAlignment.MiddleLeft });
            input.Width = 140;
            form.Controls[0].Controls.Add(input);
            return input;
        }

        internal static NumericUpDown Number(Form form, string name, string label, decimal min, decimal max, decimal value, int decimals)
        {
            return Input(form, label, new NumericUpDown { Name = name, Minimum = min, Maximum = max, Value = value, DecimalPlaces = decimals });
        }

        internal static void Button(Form form, string name, string text, EventHandler click)
        {
            Button button = new Button { Name = name, Text = text, Width = 90 };
            button.Click += click;
            form.Controls[0].Controls.Add(button);
        }

        // The six buttons of the two align windows, in the order of MsoAlignCmd.
        internal static void AlignButtons(Form form, Action<PowerPoint.MsoAlignCmd> align)
        {
            string[] names = { "AlignLeft", "AlignCenter", "AlignRight", "AlignTop", "AlignMiddle", "AlignBottom" };
            string[] texts = { "左对齐", "水平居中", "右对齐", "顶端对齐", "垂直居中", "底端对齐" };
            PowerPoint.MsoAlignCmd[] cmds = { PowerPoint.MsoAlignCmd.msoAlignLefts, PowerPoint.MsoAlignCmd.msoAlignCenters, PowerPoint.MsoAlignCmd.msoAlignRights,
                PowerPoint.MsoAlignCmd.msoAlignTops, PowerPoint.MsoAlignCmd.msoAlignMiddles, PowerPoint.MsoAlignCmd.msoAlignBottoms };
            for (int i = 0; i < names.Length; i++)
            {
                PowerPoint.MsoAlignCmd cmd = cmds[i];
                Button(form, names[i], texts[i], (s, e) => align(cmd));
            }
        }

        // The selected shapes, or the selected group members, as the ribbon callbacks take them.
        // Fewer than min shapes shows the message and gives null.
        internal static PowerPoint.ShapeRange Selected(int min, string message)
        {
            PowerPoint.Selection sel = WpsPptAddin.app.ActiveWindow.Selection;
            PowerPoint.ShapeRange shr = null;
            if (sel.Type == PowerPoint.PpSelectionType.ppSelectionShapes)
            {
                shr = sel.HasChildShapeRange ? sel.ChildShapeRange : sel.ShapeRange;
            }
            if (shr == null || shr.Count < min)
            {
                System.Windows.Forms.MessageBox.Show(message);
                return null;
            }
            return shr;
        }

        // A copy made as Duplicate makes it: Copy, then Paste on the slide shown, where the copy is
        // the last shape.
        internal static PowerPoint.Shape Copy(PowerPoint.Shape sp, float left, float top)
        {
            PowerPoint.Slide pptSlide = WpsPptAddin.app.ActiveWindow.View.Slide;
            sp.Copy();
            pptSlide.Shapes.Paste();
            PowerPoint.Shape copy = pptSlide.Shapes[pptSlide.Shapes.Count];
            copy.Left = left;
            copy.Top = top;
            return copy;
        }

        internal static void Select(List<string> names)
        {
            WpsPptAddin.app.ActiveWindow.View.Slide.Shapes.Range(names.ToArray()).Select();
        }
    }
}
