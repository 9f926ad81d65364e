/*
 * Declares four private void delegate types inside the partial main form class. Two take no
 * arguments and two take a single list, so only form code can create or hold instances of them.
 */
using ClassLibrary.BusinessShell;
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
using ThoughtWorks.QRCode.Codec.Data;
using WindowsFormsUI2.AbnormityFlow;
using WindowsFormsUI2.AddForm;
using WindowsFormsUI2.Balance;
using WindowsFormsUI2.COM.GDD4000;
using WindowsFormsUI2.ControlUC;
using WindowsFormsUI2.GenerateForms;
using WindowsFormsUI2.ImgFaceRecognitionForm;
using WindowsFormsUI2.LoginForms;
using WindowsFormsUI2.Other;
using WindowsFormsUI2.PrintForm.Ticket;
using WindowsFormsUI2.Properties;
using WindowsFormsUI2.QueryForm;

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
