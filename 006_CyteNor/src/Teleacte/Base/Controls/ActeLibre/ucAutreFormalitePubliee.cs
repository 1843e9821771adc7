/*
 * Shows a reference to another published formality as up to three ucPrintableLabel fields. Their
 * titles, read-only state and visibility depend on the TypeRef given to the constructor. The text,
 * label-click, arrow-click and delete events of each editable field are relayed unchanged, sender
 * included, to this block's own events, so listeners attach to the block rather than to the
 * fields. The StrDonnee properties push values into the fields and their tooltips. OnSerializing
 * writes field 1 and, unless the type is REF3, fields 2 and 3 into the block's node.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Xml;

using CyteNor.Common.Windows.Forms;
using CyteNor.Common.Xml;

using CyteNor.Teleacte.Base.BAL.Enums;
using CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques;

namespace CyteNor.Teleacte.Base.Controls.ActeLibre
{
    public class ucAutreFormalitePubliee : cSerializableControl
    {        
        #region struct Field

        /// <summary>
        /// Title texts set before each field by the constructor; STRING is the title REF3 gives its
        /// single field.
        /// </summary>
        private struct FIELDTITLES
        {
            public const string ANNEE = "Année : ";            
            public const string LETTRE = "Lettre d'enliassement : ";
            public const string NUMERO = "Numéro : ";

            public const string DATE = "Date : ";
            public const string VOLUME = "Volume : ";

            public const string STRING = "";
        }

        #endregion

        #region Delegates
        public delegate void TextEnterHandler(Object sender, CyteNor.Teleacte.Base.BAL.Enums.ComplexDataTypeID fieldType, String text);        
        public delegate void ClickLabelHandler(object sender, EventArgs e);
        public delegate void ClickArrowHandler(object sender, EventArgs e);
        public delegate void DeleteValueHandler(ucPrintableLabel sender, CyteNor.Teleacte.Base.BAL.Enums.ComplexDataTypeID pTypeField);

        public event TextEnterHandler OnAutreFormalitePublieeEnter;
        public event ClickLabelHandler OnAutreFormalitePublieeLabelClick;
        public event ClickArrowHandler OnAutreFormalitePublieeArrowClick;
        /// <summary>
        /// Raised with the field that asked for its value to be removed and that field's
        /// ComplexDataType.
        /// </summary>
        public event DeleteValueHandler OnDeleteValueLine;
        #endregion

        /// <summary>
        /// Fixed by the constructor and reused by GetControl; when true, all three fields are
        /// read-only and none is wired to the relays.
        /// </summary>
        bool _bolIsReadonly = false;
        /// <summary>
        /// Last values given through the StrDonnee properties; they start null and are never read
        /// back from the fields.
        /// </summary>
        string _strDonnee1;
        string _strDonnee2;
        string _strDonnee3;
        /// <summary>
        /// Turns false only for REF3 and decides whether OnSerializing writes fields 2 and 3.
        /// </summary>
        bool _bolDonnee2Et3Shown = true;

        private System.ComponentModel.IContainer components = null;        
        private ucPrintableSubRepeater ucPrintableRepeater1;
        private ucPrintableLabel lblDonnee1;
        private ucPrintableLabel lblDonnee2;
        private ucPrintableLabel lblDonnee3;
        private ToolTip toolTip1;

        #region Constructors
        public ucAutreFormalitePubliee()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only records the flag; the fields keep the designer's titles and NULL data types, and no
        /// relay is wired.
        /// </summary>
        public ucAutreFormalitePubliee(bool pBolIsReadonly) : this()
        {
            _bolIsReadonly = pBolIsReadonly;
        }

        /// <summary>
        /// Chains through the bool constructor to InitializeComponent, so the three fields exist
        /// before they are configured. Every type gets the three data type IDs. A TypeRef other
        /// than REF1, REF2 or REF3 keeps the designer titles but, when editable, is wired like
        /// REF1.
        /// </summary>
        public ucAutreFormalitePubliee(TypeRef pType, bool pBolIsReadonly)
            : this(pBolIsReadonly)
        {
            lblDonnee1.ComplexDataType = ComplexDataTypeID.IMMEUBLE_AUTREFORMALITEPUBLIEE_DONNEE1;
            lblDonnee2.ComplexDataType = ComplexDataTypeID.IMMEUBLE_AUTREFORMALITEPUBLIEE_DONNEE2;
            lblDonnee3.ComplexDataType = ComplexDataTypeID.IMMEUBLE_AUTREFORMALITEPUBLIEE_DONNEE3;

            if (pType == TypeRef.REF1)
            {
                lblDonnee1.LabelTitre.Text = FIELDTITLES.ANNEE;
                lblDonnee2.LabelTitre.Text = FIELDTITLES.LETTRE;
                // The second field of REF1 is read-only even in an editable block, and it gets no
                // relay below.
                lblDonnee2.BolIsReadOnly = true;
                lblDonnee3.LabelTitre.Text = FIELDTITLES.NUMERO;
            }
            else if (pType == TypeRef.REF2)
            {
                lblDonnee1.LabelTitre.Text = FIELDTITLES.DATE;
                lblDonnee2.LabelTitre.Text = FIELDTITLES.VOLUME;
                lblDonnee3.LabelTitre.Text = FIELDTITLES.NUMERO;
            }
            else if (pType == TypeRef.REF3)
            {
                lblDonnee1.LabelTitre.Text = FIELDTITLES.STRING;
                // REF3 keeps one visible field, made read-only, and clears _bolDonnee2Et3Shown so
                // OnSerializing skips fields 2 and 3.
                lblDonnee2.Visible = false;
                lblDonnee3.Visible = false;
                _bolDonnee2Et3Shown = false;
                lblDonnee1.BolIsReadOnly = true;
            }
            if (_bolIsReadonly)
            {
                // Assigning null inside the class drops any handler of the block's text event; at
                // this point in construction none can be attached yet.
                OnAutreFormalitePublieeEnter = null;                

                // In a read-only block all three fields become read-only whatever the type, and no
                // relay is wired, so none of the block's four events comes from these fields.
                lblDonnee1.BolIsReadOnly = _bolIsReadonly;
                lblDonnee2.BolIsReadOnly = _bolIsReadonly;
                lblDonnee3.BolIsReadOnly = _bolIsReadonly;
            }
            else
            {
                // Wiring follows which fields are editable: field 1 for every type except REF3,
                // field 2 only for REF2, and field 3 for every type, including REF3, where it is
                // hidden.
                if (!(pType == TypeRef.REF3))
                {
                    lblDonnee1.OnSerializableControlTextEnter += new OnTextEnter(composantTextEnter);
                    lblDonnee1.OnSerializableControlLabelClick += new LabelClick(OnClickLabel);
                    lblDonnee1.OnSerializableControlArrowClick += new ArrowClick(OnClickArrow);
                    lblDonnee1.OnDeleteValue += OnDeleteValue;
                }

                if (pType == TypeRef.REF2)
                {
                    lblDonnee2.OnSerializableControlTextEnter += new OnTextEnter(composantTextEnter);
                    lblDonnee2.OnSerializableControlLabelClick += new LabelClick(OnClickLabel);
                    lblDonnee2.OnSerializableControlArrowClick += new ArrowClick(OnClickArrow);
                    lblDonnee2.OnDeleteValue += OnDeleteValue;
                }

                lblDonnee3.OnSerializableControlTextEnter += new OnTextEnter(composantTextEnter);
                lblDonnee3.OnSerializableControlLabelClick += new LabelClick(OnClickLabel);
                lblDonnee3.OnSerializableControlArrowClick += new ArrowClick(OnClickArrow);
                lblDonnee3.OnDeleteValue += OnDeleteValue;
            }
        }
        #endregion

        #region Event methods
        /// <summary>
        /// Relays a field's text to the block's listeners with the sender and field type it
        /// received, so the listener sees the ucPrintableLabel that raised it.
        /// </summary>
        void composantTextEnter(object sender, ComplexDataTypeID fieldType, String text)
        {
            if (OnAutreFormalitePublieeEnter != null)
            {
                OnAutreFormalitePublieeEnter(sender, fieldType, text);
            }
        }

        void OnClickLabel(object sender, EventArgs e)
        {
            if (OnAutreFormalitePublieeLabelClick != null)
            {
                OnAutreFormalitePublieeLabelClick(sender, e);
            }
        }

        void OnClickArrow(object sender, EventArgs e)
        {
            if (OnAutreFormalitePublieeArrowClick != null)
            {
                OnAutreFormalitePublieeArrowClick(sender, e);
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

        #region properties
        public String StrDonnee1
        {
            get { return _strDonnee1; }
            // Stores the value, shows it in the field and sets the same text as the tooltip of the
            // field's value label.
            set
            {
                _strDonnee1 = value;
                lblDonnee1.LabelValueText = _strDonnee1;
                this.toolTip1.SetToolTip(this.lblDonnee1.LabelValue, StrDonnee1);
            }
        }

        public String StrDonnee2
        {
            get { return _strDonnee2; }
            set
            {
                _strDonnee2 = value;
                lblDonnee2.LabelValueText = _strDonnee2;
                this.toolTip1.SetToolTip(this.lblDonnee2.LabelValue, StrDonnee2);
            }
        }

        public String StrDonnee3
        {
            get { return _strDonnee3; }
            set
            {
                _strDonnee3 = value;
                lblDonnee3.LabelValueText = _strDonnee3;
                this.toolTip1.SetToolTip(this.lblDonnee3.LabelValue, StrDonnee3);
            }
        }
        #endregion

        #region Serializable Control
        /// <summary>
        /// Builds a new block from the read-only flag alone: with no TypeRef, its fields keep the
        /// designer titles and NULL data types, and no values are copied.
        /// </summary>
        public cSerializableControl GetControl()
        {
            return new ucAutreFormalitePubliee(_bolIsReadonly);
        }        

        /// <summary>
        /// Same tag name that ucCadastre returns.
        /// </summary>
        public override string TagName
        {
            get 
            {
                return "blocWithoutBorder";
            }
        }

        /// <summary>
        /// Only the fields that the type shows are written, whether or not the block is on screen,
        /// in the order 1, 2, 3. REF3 therefore writes just the first field.
        /// </summary>
        protected override void OnSerializing(XmlNode pSerialisedNode)
        {
            // Field 1 is written first for every type, even when it is read-only.
            lblDonnee1.Serialize(pSerialisedNode);

            if (_bolDonnee2Et3Shown)
                lblDonnee2.Serialize(pSerialisedNode);

            if (_bolDonnee2Et3Shown)
                lblDonnee3.Serialize(pSerialisedNode);
        }
        #endregion 

        /// <summary>
        /// Stores the section in each field's Tag, hidden fields included, so all three refer to
        /// the same DSSection.
        /// </summary>
        public void SetLabelSectionParent(DSSection pSectionParent)
        {
            lblDonnee1.Tag = pSectionParent;
            lblDonnee2.Tag = pSectionParent;
            lblDonnee3.Tag = pSectionParent;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds toolTip1, which InitializeComponent creates inside it, so disposing
            // the container also disposes the tooltip.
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
            this.ucPrintableRepeater1 = new CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques.ucPrintableSubRepeater();
            this.lblDonnee1 = new CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques.ucPrintableLabel();
            this.lblDonnee2 = new CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques.ucPrintableLabel();
            this.lblDonnee3 = new CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques.ucPrintableLabel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // ucPrintableRepeater1
            // 
            this.ucPrintableRepeater1.AutoSize = true;
            this.ucPrintableRepeater1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ucPrintableRepeater1.BackColor = System.Drawing.Color.Transparent;
            this.ucPrintableRepeater1.BolIsReadOnly = false;
            this.ucPrintableRepeater1.bolIsRequired = true;
            this.ucPrintableRepeater1.BolReadOnly = false;
            this.ucPrintableRepeater1.DataState = CyteNor.Common.Xml.cDataState.Undefine;
            this.ucPrintableRepeater1.Location = new System.Drawing.Point(3, 34);
            this.ucPrintableRepeater1.Name = "ucPrintableRepeater1";
            this.ucPrintableRepeater1.ObjectType = null;
            this.ucPrintableRepeater1.Size = new System.Drawing.Size(252, 58);
            this.ucPrintableRepeater1.TabIndex = 19;
            this.ucPrintableRepeater1.Title = "Type";
            // 
            // lblDonnee1
            // 
            this.lblDonnee1.AllowDrop = true;
            this.lblDonnee1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDonnee1.BackColor = System.Drawing.Color.Transparent;
            this.lblDonnee1.BolIsReadOnly = false;
            this.lblDonnee1.bolIsRequired = true;
            this.lblDonnee1.BolReadOnly = false;
            this.lblDonnee1.ComplexDataType = CyteNor.Teleacte.Base.BAL.Enums.ComplexDataTypeID.NULL;
            this.lblDonnee1.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblDonnee1.DataState = CyteNor.Common.Xml.cDataState.Undefine;
            this.lblDonnee1.IsActivated = false;
            this.lblDonnee1.Location = new System.Drawing.Point(0, 0);
            this.lblDonnee1.Margin = new System.Windows.Forms.Padding(0);
            this.lblDonnee1.Name = "lblDonnee1";
            this.lblDonnee1.Size = new System.Drawing.Size(274, 19);
            this.lblDonnee1.TabIndex = 0;
            // 
            // lblDonnee2
            // 
            this.lblDonnee2.AllowDrop = true;
            this.lblDonnee2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDonnee2.BackColor = System.Drawing.Color.Transparent;
            this.lblDonnee2.BolIsReadOnly = false;
            this.lblDonnee2.bolIsRequired = true;
            this.lblDonnee2.BolReadOnly = false;
            this.lblDonnee2.ComplexDataType = CyteNor.Teleacte.Base.BAL.Enums.ComplexDataTypeID.NULL;
            this.lblDonnee2.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblDonnee2.DataState = CyteNor.Common.Xml.cDataState.Undefine;
            this.lblDonnee2.IsActivated = false;
            this.lblDonnee2.Location = new System.Drawing.Point(0, 21);
            this.lblDonnee2.Margin = new System.Windows.Forms.Padding(0);
            this.lblDonnee2.Name = "lblDonnee2";
            this.lblDonnee2.Size = new System.Drawing.Size(274, 19);
            this.lblDonnee2.TabIndex = 1;
            // 
            // lblDonnee3
            // 
            this.lblDonnee3.AllowDrop = true;
            this.lblDonnee3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDonnee3.BackColor = System.Drawing.Color.Transparent;
            this.lblDonnee3.BolIsReadOnly = false;
            this.lblDonnee3.bolIsRequired = true;
            this.lblDonnee3.BolReadOnly = false;
            this.lblDonnee3.ComplexDataType = CyteNor.Teleacte.Base.BAL.Enums.ComplexDataTypeID.NULL;
            this.lblDonnee3.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblDonnee3.DataState = CyteNor.Common.Xml.cDataState.Undefine;
            this.lblDonnee3.IsActivated = false;
            this.lblDonnee3.Location = new System.Drawing.Point(0, 42);
            this.lblDonnee3.Margin = new System.Windows.Forms.Padding(0);
            this.lblDonnee3.Name = "lblDonnee3";
            this.lblDonnee3.Size = new System.Drawing.Size(274, 19);
            this.lblDonnee3.TabIndex = 2;
            // 
            // ucAutreFormalitePubliee
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.lblDonnee3);
            this.Controls.Add(this.lblDonnee2);
            this.Controls.Add(this.lblDonnee1);
            this.Margin = new System.Windows.Forms.Padding(1, 4, 1, 4);
            this.Name = "ucAutreFormalitePubliee";
            this.Size = new System.Drawing.Size(274, 60);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
