/*
 * 窗口自适应本地分辨率：InitControlsInfo 记下窗体客户区大小和各控件（含子控件）当时的位置与大小，
 * 作为按分辨率调整的基准。
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace WindowsFormsUI2.KeyboardInput
{
    public class AutoAdaptWindowsSize
    {
        private readonly Form form;

        /// <summary>
        /// 记录时窗体客户区大小
        /// </summary>
        public Size formSize;

        /// <summary>
        /// 各控件记录时的位置与大小
        /// </summary>
        public Dictionary<Control, Rectangle> controlsInfo = new Dictionary<Control, Rectangle>();

        public AutoAdaptWindowsSize(Form form)
        {
            this.form = form;
        }

        public void InitControlsInfo(Control control)
        {
            formSize = form.ClientSize;
            controlsInfo[control] = control.Bounds;
            foreach (Control child in control.Controls)
            {
                InitControlsInfo(child);
            }
        }
    }
}
