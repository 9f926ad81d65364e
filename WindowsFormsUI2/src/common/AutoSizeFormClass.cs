/*
 * 窗体自适应：Initialize 记下窗体及其全部子控件当前的位置和大小（MainForm 在 Load 和每次 Resize 时调用）。
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace WindowsFormsUI2.common
{
    public class AutoSizeFormClass
    {
        public Dictionary<Control, Rectangle> oldCtrl = new Dictionary<Control, Rectangle>();

        /// <summary>
        /// Records the bounds of form and every nested child, recursively. Assigning through the
        /// indexer overwrites earlier entries, so repeated calls refresh them instead of adding
        /// duplicates.
        /// </summary>
        public void Initialize(Control form)
        {
            oldCtrl[form] = form.Bounds;
            foreach (Control c in form.Controls)
            {
                Initialize(c);
            }
        }
    }
}
