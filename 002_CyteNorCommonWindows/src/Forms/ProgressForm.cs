/*
 * Shows a small top-most progress window that a long-running task drives through the
 * IProgressionDisplayer methods: the caller resets the bar to a range, advances it and updates
 * title and step text, and each of those updates pumps the message queue with Application.DoEvents
 * so the window repaints while the work continues on the same thread. The wait cursor set at
 * construction is put back to the default when the form is disposed. Message prompts go to the
 * application's message manager when one is current, otherwise to a new message-box manager.
 */
using System;
using System.Windows.Forms;

using CyteNor.Common.Core;

using CyteNor.Common.Windows;
using CyteNor.Common.Windows.BAL;

namespace CyteNor.Common.Windows.Forms
{
    /// <summary>
    /// Classe de gestion d'affichage de préchargement 
    /// </summary>
    public class ProgressForm
        :Form
        ,IProgressionDisplayer
    {
        /// <summary>
        /// Smallest step the bar moves by; IncreaseProgression raises any smaller or negative
        /// increment to this value.
        /// </summary>
        private const int MIN_INCREMENT = 1;

        public enum SCREEN_POSITION
        {
            TOP_LEFT,
            TOP_RIGHT,
            BOTTOM_LEFT,
            BOTTOM_RIGHT
        }

        #region ProgressForm - Private members

        private Timer _timer = new Timer();
        private DateTime _dtFormCreationTime = DateTime.Now;
        private System.Windows.Forms.ProgressBar pbrExtraction;
        private System.Windows.Forms.Label lblStep;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region ProgressForm() Constructeur de la classe ProgressForm
        public ProgressForm()
        {
            InitializeComponent();
            this.Cursor         = Cursors.WaitCursor;
            this.StartPosition  = FormStartPosition.CenterScreen;
        }

        /// <summary>
        /// Constructeur de la classe ProgressForm
        /// </summary>
        /// <param name="pPosition">Position de l'écran</param>
        public ProgressForm(SCREEN_POSITION pPosition)
            : this()
        {
            // Manual start position is needed for the Top and Left values below to be used instead
            // of the centring set by the parameterless constructor.
            this.StartPosition  = FormStartPosition.Manual;
            switch (pPosition)
            {
                case (SCREEN_POSITION.TOP_LEFT)     : this.Top = 0;
                                                      this.Left = 0;
                                                    break;
                case (SCREEN_POSITION.TOP_RIGHT)    : this.Top = 0;
                                                      // Right-aligns the form against the primary screen's
                                                      // working area, e.g. a working area 1920 pixels wide
                                                      // and a form 471 pixels wide give Left = 1449.
                                                      this.Left = Screen.PrimaryScreen.WorkingArea.Width - this.Width;
                                                    break;
                case (SCREEN_POSITION.BOTTOM_LEFT)  : this.Top = Screen.PrimaryScreen.WorkingArea.Height - this.Height;
                                                      this.Left = 0;
                                                    break;
                case (SCREEN_POSITION.BOTTOM_RIGHT) : this.Top = Screen.PrimaryScreen.WorkingArea.Height - this.Height;
                                                      this.Left = Screen.PrimaryScreen.WorkingArea.Width - this.Width;
                                                    break;
            }
        }
        #endregion

        #region iProgressDisplayer Membres
        #region Pèrmet d'afficher une boite de dialogue avec message d'information de l'application
        public MessageResult ShowMessageBox(string pMessage
                                            , string pTitre
                                            , MessageUserActions pButton
                                            , MessageUserImageType pIcon)
        {
            // Uses the message manager of the current application object when one exists; without
            // it a standalone message-box manager is created for this single call.
            if (cApplicationBoFolderBase.Current != null)
            {
                return cApplicationBoFolderBase.Current.MessageManager.PromptMessageToUser(pMessage
                                                                                            , pTitre
                                                                                            , pButton
                                                                                            , pIcon);
            }
            else
            {
                cMessageBoxMessageManager mgrMessage = new cMessageBoxMessageManager();
                return mgrMessage.PromptMessageToUser(pMessage
                                                        , pTitre
                                                        , pButton
                                                        , pIcon);
            }
        }
        #endregion

        #region Mise à jour du titre
        /// <summary>
        /// Pèrmet de mettre à jour le titre du programme
        /// </summary>
        /// <param name="pStrTitle">Le titre</param>
        public void SetTitleText(string pStrTitle)
        {
            if (string.IsNullOrEmpty(pStrTitle))
                pStrTitle = "Travail en cours...";
            this.Text = pStrTitle;
            // Processes pending window messages so the new title is painted even if the caller
            // keeps the UI thread busy right after.
            Application.DoEvents();
        }
        #endregion

        #region Mise à jour du nom de l'étape
        public void SetStepId(int pIntStepId)
        {
        }
        /// <summary>
        /// Pèrmet de mettre à jour la description de l'étape
        /// </summary>
        /// <param name="pStrTextLabel">Texte de l'étape</param>
        public void SetStepTextLabel(string pStrTextLabel)
        {
            if (string.IsNullOrEmpty(pStrTextLabel))
                    pStrTextLabel = "Travail en cours...";
            this.lblStep.Text = pStrTextLabel;
            Application.DoEvents();
        }
        #endregion

        #region Pèrmet d'effectuer un reset de l'affichage de la barre
        /// <summary>
        /// Pèrmet d'effectuer un reset de l'affichage de la barre
        /// </summary>
        /// <param name="pI32StartValue">Valeur de départ</param>
        /// <param name="pI32MaxValue">Valeur maxi</param>
        public void ResetProgression(int pI32StartValue, int pI32MaxValue)
        {
            // The two bounds are ordered and clamped at zero, so swapped or negative arguments
            // still give a valid range: (10, 3) gives Minimum 3 and Maximum 10, (-5, 20) gives 0
            // and 20, and the bar then starts at Minimum.
            pbrExtraction.Minimum = Math.Max(0, Math.Min(pI32StartValue, pI32MaxValue));
            pbrExtraction.Maximum = Math.Max(0, Math.Max(pI32StartValue, pI32MaxValue));
            pbrExtraction.Step    = 1;
            pbrExtraction.Value   = pbrExtraction.Minimum;
            pbrExtraction.Refresh();

            Application.DoEvents();
        }
        #endregion

        #region Pèrmet d'incrémenter la valeur de la ProgressBar
        public void IncreaseProgression()
        {
            IncreaseProgression(MIN_INCREMENT);
        }
        /// <summary>
        /// Pèrmet d'incrémenter la valeur de la ProgressBar
        /// </summary>
        public void IncreaseProgression(int pI32Increment)
        {
            // On ne dépasse pas le maximum
            pbrExtraction.Value = Math.Min(pbrExtraction.Maximum, pbrExtraction.Value + Math.Max(MIN_INCREMENT, pI32Increment));
            // The value assigned above was raised by at least MIN_INCREMENT and capped: from 8
            // with Maximum 10, an increment of 5 lands on 10 and an increment of 0 on 9.
            pbrExtraction.Refresh();
            Application.DoEvents();
        }
        #endregion

        #region Pèrmet d'afficher ou non la ProgressBar
        public void ProgressionVisible(bool pBolVisible)
        {
            this.pbrExtraction.Visible = pBolVisible;
            pbrExtraction.Refresh();
            Application.DoEvents();
        }
        #endregion

        #region Pèrmet d'afficher le displayer
        /// <summary>
        /// Show is modeless, so the caller keeps running and drives the updates itself; the
        /// overload below also sets an owner window.
        /// </summary>
        public void showDisplayer()
        {
            this.Show();
        }
        /// <summary>
        /// Pèrmet d'afficher le displayer
        /// </summary>
        /// <param name="pOwner">la fenêtre propriétaire</param>
        public void showDisplayer(Form pOwner)
        {
            this.Show(pOwner);
        }
        #endregion

        #region Pèrmet de cacher le displayer
        /// <summary>
        /// Pèrmet de cacher le displayer
        /// </summary>
        public void hideDisplayer()
        {
            this.Hide();
        }
        #endregion

        #region Le parent de cette form
        /// <summary>
        /// Returns the form itself as the window to use as owner.
        /// </summary>
        public IWin32Window owner
        {
            get
            {
                return this;
            }
        }
        #endregion
        #endregion

        #region iProgressDisplayer Membres

        /// <summary>
        /// Always empty; assignments are discarded.
        /// </summary>
        public string StrSubText
        {
            get
            {
                return string.Empty;
            }
            set
            {
            }
        }

        #endregion

        #region Windows Form Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Restores the default cursor that the constructor replaced with the wait cursor,
            // before the base class releases the window.
            this.Cursor = Cursors.Default;

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProgressForm));
            this.pbrExtraction = new System.Windows.Forms.ProgressBar();
            this.lblStep = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pbrExtraction
            // 
            this.pbrExtraction.ForeColor = System.Drawing.Color.SteelBlue;
            this.pbrExtraction.Location = new System.Drawing.Point(12, 33);
            this.pbrExtraction.Name = "pbrExtraction";
            this.pbrExtraction.Size = new System.Drawing.Size(439, 23);
            this.pbrExtraction.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.pbrExtraction.TabIndex = 0;
            // 
            // lblStep
            // 
            this.lblStep.AutoSize = true;
            this.lblStep.BackColor = System.Drawing.Color.Transparent;
            this.lblStep.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStep.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblStep.Location = new System.Drawing.Point(122, 9);
            this.lblStep.Name = "lblStep";
            this.lblStep.Size = new System.Drawing.Size(79, 13);
            this.lblStep.TabIndex = 1;
            this.lblStep.Text = "étape en cours";
            this.lblStep.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            this.pictureBox1.Image = global::CyteNor.Common.Windows.Properties.Resources.loop;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(28, 31);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            // 
            // ProgressForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(463, 59);
            this.Controls.Add(this.lblStep);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.pbrExtraction);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "ProgressForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Extraction en cours...";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
