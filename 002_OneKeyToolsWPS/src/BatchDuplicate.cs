using System.Collections.Generic;
using System.Windows.Forms;

namespace OneKeyTools_WPS
{
    /**
     * 批量复制
     **/
    class BatchDuplicate : Form
    {
        private readonly NumericUpDown copyCount, offsetX, offsetY;

        public BatchDuplicate()
        {
            ToolWindow.Layout(this, "批量复制");
            copyCount = ToolWindow.Number(this, "CopyCount", "数量", 1, 100, 1, 0);
            offsetX = ToolWindow.Number(this, "OffsetX", "水平偏移", -1000, 1000, 10, 1);
            offsetY = ToolWindow.Number(this, "OffsetY", "垂直偏移", -1000, 1000, 10, 1);
            ToolWindow.Button(this, "Copy", "复制", (s, e) => Copy());
        }

        // Each selected shape gets copyCount copies, copy k at Left + k * dx, Top + k * dy. The
        // copies end selected.
        private void Copy()
        {
            PowerPoint.ShapeRange shr = ToolWindow.Selected(1, "请选中要复制的形状");
            if (shr == null)
            {
                return;
            }

            // The shapes are copied into a list first, because pasting adds shapes to the slide.
            List<PowerPoint.Shape> lst = new List<PowerPoint.Shape>();
            foreach (PowerPoint.Shape sp in shr)
            {
                lst.Add(sp);
            }

            List<string> names = new List<string>();
            foreach (PowerPoint.Shape sp in lst)
            {
                for (int k = 1; k <= copyCount.Value; k++)
                {
                    names.Add(ToolWindow.Copy(sp, sp.Left + k * (float)offsetX.Value, sp.Top + k * (float)offsetY.Value).Name);
                }
            }
            ToolWindow.Select(names);
        }
    }
}
