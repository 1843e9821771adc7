/*
 * Shows a tray icon for one log file: the constructor puts the file name in the tooltip and shows
 * a balloon with the full path, and a double-click on the icon or a click on the balloon opens the
 * file. The form itself is a small tool window kept out of the taskbar; InitializeComponent
 * creates the icon, so it must run before the constructor sets the icon's text.
 */
namespace CyteNor.Common.Forms
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.IO;

    public class frmLogViewer : Form
    {
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private IContainer components = null;
        private string _strFilePath = string.Empty;

        public frmLogViewer(string pStrFilePath)
        {
            InitializeComponent();
            _strFilePath = pStrFilePath;
            // NotifyIcon rejects tooltip text longer than 63 characters, so a longer file name
            // is cut to that length.
            string strFileName = Path.GetFileName(pStrFilePath);
            notifyIcon1.Text = (strFileName != null && strFileName.Length > 63) ? strFileName.Substring(0, 63) : strFileName;
            notifyIcon1.BalloonTipTitle = notifyIcon1.Text;
            notifyIcon1.BalloonTipText = pStrFilePath;
            notifyIcon1.ShowBalloonTip(5000);

        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Composite Designer Generated Code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLogViewer));
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.SuspendLayout();
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "notifyIcon1";
            this.notifyIcon1.Visible = true;
            this.notifyIcon1.BalloonTipClicked += new System.EventHandler(this.notifyIcon1_BalloonTipClicked);
            this.notifyIcon1.DoubleClick += new System.EventHandler(this.notifyIcon1_DoubleClick);
            // 
            // frmLogViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(100, 18);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "frmLogViewer";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "frmLogViewer";
            this.ResumeLayout(false);

        }
        #endregion

        private void notifyIcon1_DoubleClick(object sender, EventArgs e)
        {
            openfile();
        }

        private void openfile()
        {
            // The path is started through the shell, so the file opens in the program associated
            // with its extension.
            System.Diagnostics.Process Fichier = new System.Diagnostics.Process();
            Fichier.StartInfo.FileName = _strFilePath;
            Fichier.Start();
        }

        private void notifyIcon1_BalloonTipClicked(object sender, EventArgs e)
        {
            openfile();
        }
    }
}
