using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace CyteNor.Common.Windows.Controls
{
    /// <summary>
    /// This control displays the panel with the defined header
    /// </summary>
    public class ButtonDisplayHeader : System.Windows.Forms.UserControl
    {
        #region Properties
        /// <summary>
        /// Gets of sets the height of the panel linked to the control
        /// </summary>
        public int IntPanelOriginalHeight
        {
            get { return _intPanelOriginalHeight; }
            set
            {
                // Reapplied at once only while the panel is open; a closed panel keeps its
                // collapsed height and takes the new value on the next open.
                _intPanelOriginalHeight = value;
                if (_panel != null && PanelVisible)
                {
                    _panel.Height = _intPanelOriginalHeight;
                }
            }
        }

        /// <summary>
        /// Gets or sets the animation speed of the panel
        /// </summary>
        public int IntOpenCloseSpeed
        {
            get { return _intOpenCloseSpeed; }
            set 
            { 
                _intOpenCloseSpeed = value;
                // Zero or negative steps would stop the animation loops from ever reaching their
                // end, so any value below 1 becomes 1.
                if(!(_intOpenCloseSpeed>0))
                {
                    _intOpenCloseSpeed = 1;    
                }
            }
        }

        /// <summary>
        /// Gets or sets the color of the title of the header
        /// </summary>
        public System.Drawing.Color LabelColor
        {
            get { return label1.ForeColor; }
            set { label1.ForeColor = value; }
        }

        /// <summary>
        /// Gets or sets the location of the header
        /// </summary>
        public System.Drawing.Point LabelLocation
        {
            get { return label1.Location; }
            set { label1.Location = value; }
        }

        /// <summary>
        /// Gets or sets the title of the header
        /// </summary>
        public string LabelTitle
        {
            get { return label1.Text; }
            set { label1.Text = value; }
        }

        /// <summary>
        /// Gets or sets the font of the header
        /// </summary>
        public System.Drawing.Font LabelFont
        {
            get { return label1.Font; }
            set { label1.Font = value; }
        }

        /// <summary>
        /// Gets or sets whether the panel are visible or not
        /// </summary>
        public bool PanelVisible
        {
            // The open/closed state lives in the toggle button, so this and the button's own state
            // can never disagree; setting it opens or closes the linked panel as a click does.
            get { return buttonDisplay1.BolOpened; }
            set 
            { 
                buttonDisplay1.BolOpened = value; 
                OpenClosePanel();
            }
        }

        /// <summary>
        /// Gets or sets whether the header line are visible or not
        /// </summary>
        public bool ShowLine
        {
            get
            {
                bool returnValue = false;
                // Only FixedSingle counts as a visible line; Fixed3D reads back as false even
                // though a border is drawn.
                switch (panelLine.BorderStyle)
                {
                    case System.Windows.Forms.BorderStyle.None:
                        returnValue = false;
                        break;
                    case System.Windows.Forms.BorderStyle.Fixed3D:    
                        returnValue = false;
                        break;
                    case System.Windows.Forms.BorderStyle.FixedSingle:    
                        returnValue = true;
                        break;
                }
                return returnValue;
            }
            set
            {
                if (value)
                {
                    panelLine.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                }
                else
                {
                    panelLine.BorderStyle = System.Windows.Forms.BorderStyle.None;
                }
            }
        }

        /// <summary>
        /// Gets or sets the Panel to be linked to the control
        /// </summary>
        public System.Windows.Forms.Panel LinkedPanel
        {
            get { return _panel; }
            set 
            {
                // The setter is reapplied on every move and resize of the header, so it must stay
                // repeatable with the same panel.
                _panel = value;

                if (_panel != null)
                {
                    _panel.Top = this.Bottom;
                    // Places the panel right of the toggle button plus a 9 pixel gap, e.g. 17 wide
                    // gives an offset of 26 from the header's left edge.
                    _panel.Left = this.Left + buttonDisplay1.Width + 9 ;
                    _panel.Width = panelLine.Width;
                    if(PanelVisible)
                    {
                        // The height is captured only while open; a collapsed panel is 0 or 1 high
                        // and would otherwise be saved as its open height.
                        _intPanelOriginalHeight = _panel.Height;
                    }

                    if (_panel.BorderStyle != System.Windows.Forms.BorderStyle.None)
                    {
                        // A bordered panel already shows an edge, so the header line is turned
                        // off; it is never turned back on here.
                        ShowLine = false;
                    }

                    // This runs each time LinkedPanel is assigned, and OnLocationChanged and
                    // OnResize assign it again, so the same handler is attached once per call and
                    // fires that many times.
                    _panel.Resize += new EventHandler(_panel_Resize);
                }
            }
        }

        /// <summary>
        /// Gets or sets the button display linked
        /// </summary>
        public CyteNor.Common.Windows.Controls.ButtonDisplayHeader LinkedButtonDisplay
        {
            get { return _btDisplayLinked; }
            set { _btDisplayLinked = value;   
                if(_btDisplayLinked!=null) 
                {
                    if (_panel != null)
                    {
                        // Stacks the next header 10 pixels below the linked panel, or below this
                        // header when there is no panel.
                        _btDisplayLinked.Top = _panel.Top+_panel.Height+10;
                    }
                    else
                    {
                        _btDisplayLinked.Top = this.Top + this.Height + 10;
                    }
                    _btDisplayLinked.Left = this.Left;
                }
            }
        }

        /// <summary>
        /// Gets or sets whether the panel opens and closes directly, without animation
        /// </summary>
        public bool BolOpenCloseDirectly
        {
            get { return _bolOpenCloseDirectly; }
            set { _bolOpenCloseDirectly = value; }
        }
        private bool _bolOpenCloseDirectly=false;

        /// <summary>
        /// Gets or sets whether the whole panel or only the title is displayed during animation of the closing-procedure
        /// </summary>
        public bool BolHidePanelWhenMinimized
        {
            get { return _bolHidePanelWhenMinimized; }
            set { _bolHidePanelWhenMinimized = value; }
        }
        private bool _bolHidePanelWhenMinimized = false;

        /// <summary>
        /// Gets the current maximizing- or minimzing-state
        /// </summary>
        public bool BolIsMinimizingOrMaximizing
        {
            get { return _bolIsMinimizingOrMaximizing; }
        }
        private bool _bolIsMinimizingOrMaximizing=false;

        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public ButtonDisplayHeader()
        {
            InitializeComponent();
        }

        #region Control events
        void buttonDisplay1_Click(object sender, EventArgs e)
        {
            OpenClosePanel();
            OnClick(e);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            _ptOldLocation = new Point(this.Left,this.Top);
        }
        #endregion

        protected override void OnLocationChanged(EventArgs e)
        {
            base.OnLocationChanged(e);
            // Re-runs both setters so the linked panel and the next header follow this header when
            // it moves.
            LinkedPanel = _panel;
            LinkedButtonDisplay = _btDisplayLinked;
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            LinkedPanel = _panel;
        }

        void _panel_Resize(object sender, EventArgs e)
        {
            // A change in panel height moves the next header so the stack stays packed.
            LinkedButtonDisplay = _btDisplayLinked;
            // While animating, resizes come from the steps themselves; outside animation an open
            // panel's new height becomes the height to restore.
            if (PanelVisible && !_bolIsMinimizingOrMaximizing)
            {
                _intPanelOriginalHeight = _panel.Height;
            }
        }

        #region Methods to handle the animation
        /// <summary>
        /// Opens or closes the panel
        /// </summary>
        public void OpenClosePanel()
        {
            // Set for the whole open or close so callers can tell animation resizes from user
            // resizes; the loops run on the UI thread, so no painting happens between steps.
            _bolIsMinimizingOrMaximizing = true;
            if (_panel != null)
            {
                // BolOpened is read after the button has flipped it, so false means the user just
                // asked to close.
                if (!buttonDisplay1.BolOpened)
                { UpMinimizePanel(); }
                else
                { UpMaximizePanel(); }
                if(_btDisplayLinked!=null && _btDisplayLinked.Visible) 
                { UpdateChildPanel();}
            }
            _bolIsMinimizingOrMaximizing = false;
        }

        /// <summary>
        /// Initiates the closing-procedure for the panel
        /// </summary>
        private void UpMinimizePanel()
        {
            if (!_bolOpenCloseDirectly)
            {
                // The step can overshoot below 1, and a step large enough to go under 0 would make
                // the setter fail; the final assignment after the loop fixes the end height.
                while (_panel.Height > 1)
                {
                    _panel.Height -= _intOpenCloseSpeed;
                }
            }
            // Left at 1 pixel unless hiding is requested, so the panel keeps a visible edge when
            // closed.
            _panel.Height = _bolHidePanelWhenMinimized ? 0 : 1;
        }

        /// <summary>
        /// Initiates the opening-procedure for the panel
        /// </summary>
        private void UpMaximizePanel()
        {
            if (!_bolOpenCloseDirectly)
            {
                // The last step may overshoot, so the height is set exactly to the saved value
                // afterwards.
                while (_panel.Height < _intPanelOriginalHeight)
                {
                    _panel.Height += _intOpenCloseSpeed;
                }
            }
            _panel.Height = _intPanelOriginalHeight ;
        }

        private void UpdateChildPanel()
        {
        }
        #endregion

        #region Attributes

        protected System.Windows.Forms.Panel _panel;
        protected CyteNor.Common.Windows.Controls.ButtonDisplayHeader _btDisplayLinked;
        private int _intPanelOriginalHeight;
        private int _intOpenCloseSpeed = 1;
        private Point _ptOldLocation;

        #endregion

        #region Dispose

        /// <summary>
        /// Dispose of the Widgets Panel/Region
	    /// </summary>
        /// <param name="disposing">True if managed resources should be disposed; otherwise, false</param>
	    protected override void Dispose(bool disposing)
	    {
		    if (disposing && (components != null))
		    {
			    components.Dispose();
		    }
		    base.Dispose(disposing);
	    }

	    #endregion

        #region Component Designer generated code
        /// <summary>
        /// Method required for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelLine = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonDisplay1 = new CyteNor.Common.Windows.Controls.ButtonDisplay();
            this.SuspendLayout();
            // 
            // panelLine
            // 
            this.panelLine.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelLine.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelLine.Location = new System.Drawing.Point(26, 16);
            this.panelLine.Name = "panelLine";
            this.panelLine.Size = new System.Drawing.Size(230, 1);
            this.panelLine.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label1.Location = new System.Drawing.Point(24, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(33, 14);
            this.label1.TabIndex = 2;
            this.label1.Text = "Label";
            // 
            // buttonDisplay1
            // 
            this.buttonDisplay1.BackColor = System.Drawing.Color.Transparent;
            this.buttonDisplay1.BolOpened = false;
            this.buttonDisplay1.Location = new System.Drawing.Point(3, 0);
            this.buttonDisplay1.MaximumSize = new System.Drawing.Size(17, 17);
            this.buttonDisplay1.MinimumSize = new System.Drawing.Size(17, 17);
            this.buttonDisplay1.Name = "buttonDisplay1";
            this.buttonDisplay1.Size = new System.Drawing.Size(17, 17);
            this.buttonDisplay1.TabIndex = 0;
            this.buttonDisplay1.Click += new System.EventHandler(this.buttonDisplay1_Click);
            // 
            // ButtonDisplayHeader
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panelLine);
            this.Controls.Add(this.buttonDisplay1);
            this.MaximumSize = new System.Drawing.Size(3000, 17);
            this.MinimumSize = new System.Drawing.Size(10, 17);
            this.Name = "ButtonDisplayHeader";
            this.Size = new System.Drawing.Size(253, 17);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private CyteNor.Common.Windows.Controls.ButtonDisplay buttonDisplay1;
        private System.Windows.Forms.Panel panelLine;
        protected System.Windows.Forms.Label label1;
        #endregion
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
    }
}
