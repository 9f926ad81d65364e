/*
 * Declares four private void delegate types inside the partial main form class. Two take no
 * arguments and two take a single list, so only form code can create or hold instances of them.
 */
using ClassLibrary.Entities;
using ClassLibrary.TableStructure;
using ClientBusinessBLL;
using FFormStyle;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Diagnostics.CodeAnalysis;
using System.Drawing.Design;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using ThoughtWorks.QRCode.Codec;
using WindowsFormsUI2.Properties;

namespace WindowsFormsUI2.MainForm
{
    /// <summary>
    /// 收银机主窗口
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>
        /// Receives the whole list of message groups in one call rather than a single group.
        /// </summary>
        private delegate void ReSetPriceComparisonInfo(List<ClientMessageGroup> listClientMessageGroup);
        private delegate void ScanningPayQueryDelegate();
        private delegate void ShowTransDelegate();
        /// <summary>
        /// Returns void, so whoever invokes it gets no result back through the delegate itself.
        /// </summary>
        private delegate void UploadTransDelegate(List<TransChgRecord> List_TransChgRecord);
    }
}
