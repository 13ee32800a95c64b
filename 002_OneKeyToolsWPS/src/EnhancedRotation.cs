/*
 * A tool window with a start angle, an angle step and an Apply button. Apply takes the selection
 * through ToolWindow and writes a rotation to each shape, or to each member of a lone group.
 */
using System.Windows.Forms;

namespace OneKeyTools_WPS
{
    /**
     * 增强旋转
     **/
    class EnhancedRotation : Form
    {
        private readonly NumericUpDown startAngle, stepAngle;

        public EnhancedRotation()
        {
            ToolWindow.Layout(this, "增强旋转");
            startAngle = ToolWindow.Number(this, "StartAngle", "起始角度", -360, 360, 0, 1);
            stepAngle = ToolWindow.Number(this, "StepAngle", "递增角度", -360, 360, 15, 1);
            ToolWindow.Button(this, "Apply", "应用", (s, e) => Apply());
        }

        // Shape i gets start + (i - 1) * step, which the host keeps within 0..360. A single group
        // works on its GroupItems, as SameRotation does.
        private void Apply()
        {
            PowerPoint.ShapeRange shr = ToolWindow.Selected(1, "请选中一个组合或至少1个形状");
            if (shr == null)
            {
                return;
            }

            if (shr.Count == 1 && shr[1].Type == PowerPoint.MsoShapeType.msoGroup)
            {
                shr = shr[1].GroupItems;
            }
            for (int i = 1; i <= shr.Count; i++)
            {
                // Example: a start of 10 and a step of 15 on three shapes gives 10, 25 and 40. The
                // sum is computed in decimal and then cast to float.
                shr[i].Rotation = (float)(startAngle.Value + (i - 1) * stepAngle.Value);
            }
        }
    }
}
