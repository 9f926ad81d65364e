/*
 * 热键说明：从本地热键表（HotKeyTable，主界面热键 KeyType "1"）列出每个功能和它的快捷键，
 * 由主界面的帮助图标打开。热键在“系统设置-热键设置”中修改。
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ClassLibrary.TableStructure;
using ClientBusinessBLL;

namespace WindowsFormsUI2.MainForm
{
    public partial class hotkeyexample : FFormStyle.fForm
    {
        public hotkeyexample()
        {
            InitializeComponent();

            ClientBLLBaseOp clientBLLBaseOp = new ClientBLLBaseOp();
            // Only hotkeys of key type "1" are listed; a null result leaves the grid with no rows.
            List<HotKeyTable> listHotKeyTable = clientBLLBaseOp.GetHotKeyTableByKeyType("1");
            if (listHotKeyTable != null)
            {
                foreach (HotKeyTable hotkey in listHotKeyTable)
                {
                    // Falls back to KeyName when KeyDesc is null or empty.
                    string desc = string.IsNullOrEmpty(hotkey.KeyDesc) ? hotkey.KeyName : hotkey.KeyDesc;
                    // Values go in column order: the function text first, then the key.
                    dataGridView1.Rows.Add(desc, hotkey.KeyValue);
                }
            }
        }

        private void hotkeyexample_Load(object sender, EventArgs e)
        {
            // Centers the form on the full primary-screen bounds with integer division, e.g. a
            // screen height of 1080 and a form height of 550 give Top = 540 - 275 = 265.
            this.Top = Screen.PrimaryScreen.Bounds.Height / 2 - this.Height / 2;
            this.Left = Screen.PrimaryScreen.Bounds.Width / 2 - this.Width / 2;
        }

        private void BT_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
