/*
 * Shows a small tool window with a separator box and a button, and on a click merges the text of
 * the selected shapes into one of them. The selection is read when the button is pressed, not when
 * the window opens.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace OneKeyTools_WPS
{
    /**
     * 文本合并
     **/
    class TextUnite : Form
    {
        private readonly TextBox separator;

        public TextUnite()
        {
            ToolWindow.Layout(this, "文本合并");
            separator = ToolWindow.Input(this, "分隔符", new TextBox { Name = "Separator" });
            ToolWindow.Button(this, "Unite", "合并", (s, e) => Unite());
        }

        // The texts of the selected shapes that have text, in selection order, are joined by the
        // separator into the first of them, and the others are deleted.
        private void Unite()
        {
            // The shape count asked of Selected here is only one; the need for two is checked
            // after the shapes without text are filtered out.
            PowerPoint.ShapeRange shr = ToolWindow.Selected(1, "请选中至少两个文本框");
            if (shr == null)
            {
                return;
            }

            List<PowerPoint.Shape> lst = new List<PowerPoint.Shape>();
            foreach (PowerPoint.Shape sp in shr)
            {
                // A shape with a text frame that holds no text is skipped, so it is neither merged
                // nor deleted.
                if (sp.HasTextFrame == PowerPoint.MsoTriState.msoTrue && sp.TextFrame.HasText == PowerPoint.MsoTriState.msoTrue)
                {
                    lst.Add(sp);
                }
            }
            if (lst.Count < 2)
            {
                System.Windows.Forms.MessageBox.Show("请选中至少两个文本框");
                return;
            }

            // Every text is read before any shape is deleted. The first shape's own text comes
            // first, so "A" and "B" with separator "、" give "A、B". An empty separator joins them
            // with nothing between.
            lst[0].TextFrame.TextRange.Text = string.Join(separator.Text, lst.ConvertAll(sp => sp.TextFrame.TextRange.Text));
            // The count starts at 1 so the shape that received the merged text survives.
            for (int i = 1; i < lst.Count; i++)
            {
                lst[i].Delete();
            }
        }
    }
}
