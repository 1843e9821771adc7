/*
 * Shows one ucPrintableLabel field typed IMMEUBLE_CADASTRE, with an empty title and a read-only
 * state fixed by the constructor. StrCadastre pushes the value into the field and its tooltip, and
 * OnSerializing writes that field into the block's node. The relay methods forward a field's text
 * and delete events unchanged to the block's own events, keeping the original sender.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

using CyteNor.Common.Xml;

using CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques;
using CyteNor.Teleacte.Base.BAL.Enums;

namespace CyteNor.Teleacte.Base.Controls.ActeLibre
{
    public class ucCadastre : cSerializableControl
    {
        #region Delegates
        public delegate void TextEnterHandler(Object sender, CyteNor.Teleacte.Base.BAL.Enums.ComplexDataTypeID fieldType, String text);
        public delegate void ClickLabelHandler(object sender, EventArgs e);
        public delegate void ClickArrowHandler(object sender, EventArgs e);
        public delegate void DeleteValueHandler(ucPrintableLabel sender, CyteNor.Teleacte.Base.BAL.Enums.ComplexDataTypeID pTypeField);


        public event TextEnterHandler OnCadastreEnter;
        public event ClickLabelHandler OnCadastreLabelClick;
        public event ClickArrowHandler OnCadastreArrowClick;
        public event DeleteValueHandler OnDeleteValueLine;
        #endregion

        /// <summary>
        /// Set once by the constructor and passed on to the field's BolIsReadOnly.
        /// </summary>
        bool _bolIsReadonly = false;
        private System.ComponentModel.IContainer components = null;
        private ucPrintableLabel lblCadastre;
        /// <summary>
        /// Starts null; the getter returns this stored value, not the field's text.
        /// </summary>
        private String _strCadastre = null;
        private ToolTip toolTip1;

        /// <summary>
        /// The field is configured right after InitializeComponent creates it; this is the only
        /// constructor, so every instance gets the IMMEUBLE_CADASTRE type.
        /// </summary>
        public ucCadastre(bool pBolIsreadonly)
        {
            InitializeComponent();

            _bolIsReadonly = pBolIsreadonly;
            lblCadastre.ComplexDataType = ComplexDataTypeID.IMMEUBLE_CADASTRE;

            lblCadastre.LabelTitre.Text = string.Empty;

            // Assigning null inside the class drops any handler of OnCadastreEnter; none can be
            // attached yet during construction.
            OnCadastreEnter = null;
            // With false, the field stays editable, as the designer set it.
            lblCadastre.BolIsReadOnly = _bolIsReadonly;
        }

        #region Event methods
        /// <summary>
        /// Forwards the text with the sender and field type it received, so listeners see the field
        /// that raised it.
        /// </summary>
        void composantTextEnter(object sender, ComplexDataTypeID fieldType, String text)
        {
            if (OnCadastreEnter != null)
            {
                OnCadastreEnter(sender, fieldType, text);
            }
        }

        /// <summary>
        /// Passes the field and its ComplexDataType on unchanged to OnDeleteValueLine.
        /// </summary>
        void OnDeleteValue(ucPrintableLabel sender, CyteNor.Teleacte.Base.BAL.Enums.ComplexDataTypeID pDataType)
        {
            if (OnDeleteValueLine != null)
            {
                OnDeleteValueLine(sender, pDataType);
            }
        }
        #endregion

        public String StrCadastre
        {
            get { return _strCadastre; }
            set
            {
                // Stores the value, shows it in the field and repeats it as the tooltip of the
                // field's value label.
                _strCadastre = value;
                lblCadastre.LabelValueText = _strCadastre;
                this.toolTip1.SetToolTip(this.lblCadastre.LabelValue, StrCadastre);
            }
        }

        #region Serializable Control
        public override string TagName
        {
            get
            {
                return "blocWithoutBorder";
            }
        }

        protected override void OnSerializing(XmlNode pSerialisedNode)
        {
            // Writes the single field into the node, whatever its read-only state.
            lblCadastre.Serialize(pSerialisedNode);
        }
        #endregion 

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns toolTip1, created inside it by InitializeComponent, so disposing the
            // container disposes the tooltip too.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur de composants

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblCadastre = new CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques.ucPrintableLabel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // lblCadastre
            // 
            this.lblCadastre.AllowDrop = true;
            this.lblCadastre.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCadastre.BackColor = System.Drawing.Color.Transparent;
            this.lblCadastre.BolIsReadOnly = false;
            this.lblCadastre.bolIsRequired = true;
            this.lblCadastre.BolReadOnly = false;
            this.lblCadastre.ComplexDataType = CyteNor.Teleacte.Base.BAL.Enums.ComplexDataTypeID.NULL;
            this.lblCadastre.DataState = CyteNor.Common.Xml.cDataState.Undefine;
            this.lblCadastre.Location = new System.Drawing.Point(0, 2);
            this.lblCadastre.Margin = new System.Windows.Forms.Padding(0);
            this.lblCadastre.Name = "lblCadastre";
            this.lblCadastre.Size = new System.Drawing.Size(292, 19);
            this.lblCadastre.TabIndex = 14;
            // 
            // ucCadastre
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.lblCadastre);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ucCadastre";
            this.Size = new System.Drawing.Size(292, 24);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
