using System.Collections.Generic;
using System.Windows.Forms;

namespace OneKeyTools_WPS
{
    /**
     * 矩形复制
     **/
    class RectangleCopy : Form
    {
        private readonly NumericUpDown rows, columns, gapX, gapY;

        public RectangleCopy()
        {
            ToolWindow.Layout(this, "矩形复制");
            rows = ToolWindow.Number(this, "Rows", "行数", 1, 100, 2, 0);
            columns = ToolWindow.Number(this, "Columns", "列数", 1, 100, 2, 0);
            gapX = ToolWindow.Number(this, "GapX", "水平间距", -1000, 1000, 10, 1);
            gapY = ToolWindow.Number(this, "GapY", "垂直间距", -1000, 1000, 10, 1);
            ToolWindow.Button(this, "Copy", "复制", (s, e) => Copy());
        }

        // The first selected shape fills a grid of rows x columns from its own place: cell (r, c),
        // counted from 0, at Left + c * (Width + gapX), Top + r * (Height + gapY). The original is
        // the first cell, and all end selected.
        private void Copy()
        {
            PowerPoint.ShapeRange shr = ToolWindow.Selected(1, "请选中要复制的形状");
            if (shr == null)
            {
                return;
            }

            PowerPoint.Shape sp = shr[1];
            List<string> names = new List<string> { sp.Name };
            for (int r = 0; r < rows.Value; r++)
            {
                for (int c = 0; c < columns.Value; c++)
                {
                    if (r > 0 || c > 0)
                    {
                        names.Add(ToolWindow.Copy(sp, sp.Left + c * (sp.Width + (float)gapX.Value), sp.Top + r * (sp.Height + (float)gapY.Value)).Name);
                    }
                }
            }
            ToolWindow.Select(names);
        }
    }
}
