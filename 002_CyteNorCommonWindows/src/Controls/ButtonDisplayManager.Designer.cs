using System.Drawing;

using CyteNor.Common.Windows.Properties;


namespace CyteNor.Common.Windows.Controls
{
    /// <summary>
    /// Provide a control with a custom picture layout to make easier access to the different Category of the base. 
    /// </summary>
    partial class ButtonDisplayManager
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ButtonDisplayManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::CyteNor.Common.Windows.Properties.Resources.icone_grandir;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.DoubleBuffered = true;
            this.MaximumSize = new System.Drawing.Size(17, 17);
            this.Name = "ButtonDisplayManager";
            this.Size = new System.Drawing.Size(17, 17);
            this.Load += new System.EventHandler(this.ButtonDisplayManager_Load);
            this.ResumeLayout(false);
        }

        #endregion

        #region Attributes
        /// <summary>
        /// List of the ButtonDisplayHeader linked to the ButtonDisplayManager.
        /// </summary>
        private System.Collections.Generic.List<ButtonDisplayHeaderWithSize> _lstButtons = new System.Collections.Generic.List<ButtonDisplayHeaderWithSize>();

        /// <summary>
        /// The size of the panels combined in a heap composed by the panels linked with the ButtonDisplayManager.
        /// </summary>
        private int _intGlobalHeight = 0;
        #endregion

        #region Properties
        /// <summary>
        /// Count the number of pannel is currently display.
        /// </summary>
        private int _intCountPanelVisible = 0;

        /// <summary>
        /// Access to the size of the heap composed by all the linked panel.
        /// </summary>
        public int IntGlobalHeight
        {
            get
            {
                return _intGlobalHeight;
            }
            set
            {
                _intGlobalHeight = value;
            }
        }
        #endregion
    }
}
