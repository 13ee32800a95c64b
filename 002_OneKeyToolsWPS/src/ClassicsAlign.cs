using System.Windows.Forms;

namespace OneKeyTools_WPS
{
    /**
     * 传统对齐
     **/
    class ClassicsAlign : Form
    {
        public ClassicsAlign()
        {
            ToolWindow.Layout(this, "传统对齐");
            ToolWindow.AlignButtons(this, Align);
        }

        // Several shapes are aligned to each other; one shape alone is aligned to the slide, as
        // LeftTopAlign and MiddleAlign treat a lone shape.
        private void Align(PowerPoint.MsoAlignCmd cmd)
        {
            PowerPoint.ShapeRange shr = ToolWindow.Selected(1, "请选中图形");
            if (shr != null)
            {
                shr.Align(cmd, shr.Count == 1 ? PowerPoint.MsoTriState.msoTrue : PowerPoint.MsoTriState.msoFalse);
            }
        }
    }
}
