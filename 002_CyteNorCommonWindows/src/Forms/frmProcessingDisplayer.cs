/*
 * A wait screen shown while long work runs, with a main and a secondary message, an optional
 * progress bar, a logo and a background photo picked at random from a folder. It can be driven in
 * two ways. The static StartWait, SetNewMessage and StopWait calls share one instance and the
 * thread that runs it. The instance calls (ShowDisplayer, the progression methods and the
 * interface members) act on a form the caller holds, and ShowDisplayer runs ShowDialog on a new
 * thread. The picture folder and logo path must be set before the form loads, since Load reads
 * them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


using System.IO;

using System.Threading;

using System.Diagnostics;

using CyteNor.Common.Core ;
using CyteNor.Common.Windows.BAL;

namespace CyteNor.Common.Windows.Forms
{
    public partial class frmProcessingDisplayer : Form, IWaitDisplay, IProgressionDisplayer
    {
        #region Field Membes

        /// <summary>
        /// Restarted in Load and stopped when the form closes.
        /// </summary>
        private System.Diagnostics.Stopwatch debugWatch = new Stopwatch();
        /// <summary>
        /// An empty value means no background photos are loaded and the change-picture link stays
        /// hidden.
        /// </summary>
        private string _strPicturesDirectory = string.Empty;
        /// <summary>
        /// Set by the ShowDisplayer overloads and read by ShowMe; null shows an unowned dialog.
        /// </summary>
        private System.Windows.Forms.Form _owner = null;

        private string _strAppLogoFilePath = string.Empty;

        #endregion

        #region Static Members

        /// <summary>
        /// Instance and thread for the static StartWait/StopWait calls; the thread's IsAlive state
        /// decides whether StartWait creates a new form.
        /// </summary>
        private static frmProcessingDisplayer _frmWait = null;
        private static Thread _thread = null;

        #endregion

        #region Constructors

        public frmProcessingDisplayer()
        {
            InitializeComponent();
            // This static setting turns off cross-thread checks for every control in the process,
            // so setters such as StrText work from threads other than the one running the dialog.
            Control.CheckForIllegalCrossThreadCalls = false;
            // The designer gives the sub text a default, so it is cleared to show nothing until
            // StrSubText is set.
            this.lblSubText.Text = string.Empty;
        }

        #endregion

        #region Events to be set

        private void frmProcessingDisplayer_Load(object sender, EventArgs e)
        {
            debugWatch.Reset();
            debugWatch.Start();

            // Only an empty path hides the link; a path that does not exist still shows it, and
            // clicking it then changes nothing.
            lnkChangePicture.Visible = (!string.IsNullOrEmpty(_strPicturesDirectory));

            // A missing file, or one that fails to load (the error is swallowed), keeps the
            // built-in logo.
            if (File.Exists(_strAppLogoFilePath))
            {
                try
                {
                    picAppLogo.Image = Image.FromFile(_strAppLogoFilePath);
                    Application.DoEvents();
                }
                catch
                {
                }
            }
            LoadRandomPicture();
        }

        private void LoadRandomPicture()
        {
            string strPhotoFileName = string.Empty;

            try
            {
                if (!string.IsNullOrEmpty(_strPicturesDirectory))
                {
                    if (Directory.Exists(_strPicturesDirectory))
                    {
                        // Only .jpg files directly in the folder are used; subfolders are not
                        // searched.
                        string[] pictFilesPaths = Directory.GetFiles(_strPicturesDirectory
                            , "*.jpg");

                        Random rndGenerator = new Random();
                        // Next(0, Length) returns an index from 0 to Length - 1; with 3 files it
                        // picks 0, 1 or 2. An empty folder gives index 0, so the array access
                        // throws, the catch below logs it and the background is left unchanged.
                        int randomImageIndex = rndGenerator.Next(0, pictFilesPaths.Length);

                        strPhotoFileName = pictFilesPaths[randomImageIndex];

                        if (File.Exists(strPhotoFileName))
                        {

                            splitContainer1.Panel2.BackgroundImage =
                              Image.FromFile(strPhotoFileName, true);

                            Application.DoEvents();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure is traced with the chosen file name and the exception, and the
                // current background stays.
                cLogFile.Current.Trace("frmProcessingWaitForm.Load failed on applying background {0} with error {1} "
                            , strPhotoFileName, ex);
            }

        }

        private void frmProcessingDisplayer_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                debugWatch.Stop();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Each click draws again, so the same photo can come back.
        /// </summary>
        private void lnkChangePicture_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.LoadRandomPicture();
        }

        #endregion

        #region Display controls

        /// <summary>
        /// Runs on the thread that ShowDisplayer starts; ShowDialog blocks that thread until the
        /// form closes or is hidden.
        /// </summary>
        private void ShowMe()
        {
            if (_owner != null)
            {
                ShowDialog(_owner);
            }
            else
            {
                ShowDialog();
            }
        }

        /// <summary>
        /// Thread entry for StartWait; the thread lives as long as the modal dialog.
        /// </summary>
        private static void showwait()
        {
            if (_frmWait != null)
            {
                _frmWait.ShowDialog();
            }

        }

        /// <summary>
        /// Manage Static visualization operations on the frmWait
        /// These operations are synchronized on the current thread.
        /// </summary>
        public static void StartWait()
        {
            // Only the first call, or a call after the wait thread has ended, makes a new form;
            // repeated calls while it is shown do nothing.
            if (_thread == null || !_thread.IsAlive)
            {
                _frmWait = new frmProcessingDisplayer();
                // Mono's X11 driver shares one display connection between UI threads and hangs
                // when a second one pumps messages: there the window shows on the calling thread.
                if (Type.GetType("Mono.Runtime") != null)
                {
                    // Storing the caller's thread keeps the IsAlive test true, so later StartWait
                    // calls do nothing until StopWait clears it.
                    _thread = Thread.CurrentThread;
                    _frmWait.Show();
                    _frmWait.Refresh();
                    return;
                }
                // The form is built on the calling thread but its dialog loop runs on this new
                // one.
                _thread = new Thread(showwait);
                _thread.Start();
            }
        }

        /// <summary>
        /// Close errors are swallowed and both fields are cleared either way, so the next StartWait
        /// always creates a fresh form.
        /// </summary>
        public static void StopWait()
        {

            if (_frmWait != null)
            {
                try
                {
                    _frmWait.Close();
                }
                catch { }

                _frmWait = null;
                _thread = null;
            }
        }

        /// <summary>
        /// Ignored when no static wait form exists; only the main label changes.
        /// </summary>
        public static void SetNewMessage(string pStrMessage)
        {
            if (_frmWait != null)
            {
                _frmWait.StrText = pStrMessage;
            }
        }

        #endregion

        #region Exposed properties to programmer


        /// <summary>
        /// Gets or sets the window title.
        /// </summary>
        /// <value>The window title.</value>
        public string StrTitle
        {
            get { return this.Text; }
            set { this.Text = value; }
        }

        /// <summary>
        /// Gets or sets the msg window message to be displayed to user.
        /// </summary>
        public string StrText
        {
            get { return lblText.Text; }
            set { lblText.Text = value; }
        }

        /// <summary>
        /// Gets or sets the msg window secondary message to be displayed to user.
        /// </summary>
        public string StrSubText
        {
            get { return lblSubText.Text; }
            set { lblSubText.Text = value; }
        }



        /// <summary>
        /// Gets or sets the maximize background picture directory.
        /// </summary>
        /// <value>The maximize background picture directory.</value>
        public string StrBackgroundPicturesDirectory
        {
            get { return _strPicturesDirectory; }
            set { _strPicturesDirectory = value; }
        }


        public string StrApplicationLogoFilePath
        {
            get { return _strAppLogoFilePath; }
            set { _strAppLogoFilePath = value; }
        }

        /// <summary>
        /// Uses the application's message manager when one exists and a plain message-box manager
        /// otherwise; in both cases this form is passed as owner so the prompt is parented to it.
        /// </summary>
        public MessageResult ShowMessageBox(string pStrMsgBoxText, string pStrMsgBoxTitle,
        MessageUserActions pMsgBoxButtons, MessageUserImageType pMsgBoxIcons)
        {
            if (cApplicationBoFolderBase.Current != null)
            {
                return cApplicationBoFolderBase.Current.MessageManager.PromptMessageToUser(pStrMsgBoxText, pStrMsgBoxTitle, pMsgBoxButtons, pMsgBoxIcons, this.Owner);
            }
            else
            {
                cMessageBoxMessageManager msgBoxMsgMgr = new cMessageBoxMessageManager();
                return msgBoxMsgMgr.PromptMessageToUser(pStrMsgBoxText, pStrMsgBoxTitle, pMsgBoxButtons, pMsgBoxIcons, this.Owner);
            }

        }

        /// <summary>
        /// The parent of the display form.
        /// </summary>
        public IWin32Window Owner
        {
            get { return this; }
        }

        public void ActivateDisplayer()
        {
            Focus();
        }

        /// <summary>
        /// Every overload ends in the four-argument one, defaulting to no owner and full screen.
        /// </summary>
        public void ShowDisplayer(bool pBolDisplayState)
        {
            ShowDisplayer(pBolDisplayState, true);
        }

        public void ShowDisplayer(Form pOwner, bool pBolDisplayState)
        {
            ShowDisplayer(pOwner, pBolDisplayState, true);
        }

        public void ShowDisplayer(bool pBolDisplayState, bool pBolFullScreen)
        {
            ShowDisplayer(null, pBolDisplayState, pBolFullScreen);
        }

        public void ShowDisplayer(Form pOwner, bool pBolDisplayState, bool pBolFullScreen)
        {
            // The owner is stored even when hiding, and ShowMe uses it on the next show.
            _owner = pOwner;

            if (!pBolDisplayState)
            {
                Hide();
                return;
            }

            // The window state is applied before the visibility check, so a form already shown can
            // still switch between maximized and normal.
            WindowState = pBolFullScreen ? FormWindowState.Maximized : FormWindowState.Normal;

            // A hidden form gets a new thread that runs ShowDialog. A form already shown keeps its
            // dialog, since ShowDialog would throw on that thread.
            if (Visible)
            {
                return;
            }
            Thread thread = new Thread(ShowMe);
            thread.Start();
        }

        public void CloseDisplayer()
        {
            Close();
        }

        public void SetTitleText(string pStrTitle)
        {
            this.Text = pStrTitle;
        }

        public void SetStepTextLabel(string pStrTextLabel)
        {
            this.StrText = pStrTextLabel;
        }

        public void ProgressionVisible(bool pBolVisible)
        {
            this.progressBarProcess.Visible = pBolVisible;
        }

        /// <summary>
        /// For example, ResetProgression(0, 10) gives a bar from 0 to 10 showing 0, and ten steps
        /// fill it.
        /// </summary>
        public void ResetProgression(int pI32StartValue, int pI32MaxValue)
        {
            // The bar restarts at its start value, the lowest value it accepts.
            this.progressBarProcess.Minimum = pI32StartValue;
            this.progressBarProcess.Maximum = pI32MaxValue;
            this.progressBarProcess.Value = pI32StartValue;
        }

        public void IncreaseProgression()
        {
            // Extra steps are ignored at Maximum; DoEvents pumps messages on the calling thread so
            // the bar repaints during the work.
            if (this.progressBarProcess.Value < this.progressBarProcess.Maximum)
            {
                this.progressBarProcess.Value = this.progressBarProcess.Value + 1;
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Calls the single step pInc times; from 8 of 10 an increment of 5 reaches 10 and the last
        /// three steps do nothing. Zero or a negative count does nothing.
        /// </summary>
        public void IncreaseProgression(int pI32Increment)
        {
            for (int intIndex = 0; intIndex < pI32Increment; intIndex++)
            {
                this.IncreaseProgression();
            }
        }

        #endregion

        #region IProgressDisplayer Members

        /// <summary>
        /// Shows the form modelessly on the calling thread, unlike ShowDisplayer, which starts a
        /// thread running ShowDialog.
        /// </summary>
        public void showDisplayer()
        {
            base.Show();
        }

        public void showDisplayer(Form pOwner)
        {
            base.Show(pOwner);
        }

        public void hideDisplayer()
        {
            this.Hide();
        }

        #endregion

        #region IProgressDisplayer Members


        /// <summary>
        /// Returns the form itself, the same as Owner.
        /// </summary>
        public IWin32Window owner
        {
            get { return this; }
        }

        #endregion
    }
}
