/*
 * Lets a control accept dropped text and turns drops, label clicks and arrow clicks into its own
 * three events. Each event is raised only when the instance is a ucPrintableLabel, with that label
 * as sender. The text event also passes the label's ComplexDataType. Drag handlers are attached
 * only by the bool constructor when it is given false, and setting BolReadOnly to true removes
 * them again. The serialization hooks read and write nothing here; derived blocks override
 * OnSerializing to write their child fields.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

using CyteNor.Common.Xml;

using CyteNor.Teleacte.Base.BAL.Enums;

namespace CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques
{
    public class cSerializableControl : AbstractSerializableControl
    {
        /// <summary>
        /// The text delegate carries a ComplexDataTypeID next to the text, so a listener can tell
        /// which field the text belongs to.
        /// </summary>
        public delegate void OnTextEnter(object sender, CyteNor.Teleacte.Base.BAL.Enums.ComplexDataTypeID fieldName, String text);
        public delegate void LabelClick(object sender, EventArgs e);
        public delegate void ArrowClick(object sender, EventArgs e);

        public event OnTextEnter OnSerializableControlTextEnter;
        public event LabelClick OnSerializableControlLabelClick;
        public event ArrowClick OnSerializableControlArrowClick;

        /// <summary>
        /// Backing field of BolReadOnly; the bool constructor does not set it, so it stays false
        /// until the property is assigned.
        /// </summary>
        bool _bolReadOnly = false;
        private System.ComponentModel.IContainer components = null;

        public cSerializableControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs the parameterless constructor first, so the designer layout exists before the
        /// handlers are attached; when given true, none of the three drag handlers is attached.
        /// </summary>
        public cSerializableControl(bool pBolReadOnly) : this()
        {
            if (!pBolReadOnly)
            {
                this.DragEnter += new System.Windows.Forms.DragEventHandler(this.OnDragEnter);
                this.DragDrop += new System.Windows.Forms.DragEventHandler(this.OnDragDrop);
                this.DragLeave += new System.EventHandler(this.OnDragLeave);
            }
        }        

        public void OnDragEnter(object sender, DragEventArgs e)
        {
            // The highlight is shown for any drag, but only text data gets the Copy effect;
            // anything else gets None, so the drop is refused.
            this.BackColor = Color.Gold;
            if (e.Data.GetDataPresent(DataFormats.Text))
                e.Effect = DragDropEffects.Copy;
            else
                e.Effect = DragDropEffects.None;
        }

        public void OnDragLeave(object sender, EventArgs e)
        {
            this.BackColor = Color.Transparent;
        }

        public void OnDragDrop(object sender, DragEventArgs e)
        {
            // OnDragEnter allows Copy only when text is present, so the value read here is the
            // dropped text; it goes to SetEvent, then OnDragLeave resets the highlight.
            string text = (string)e.Data.GetData(DataFormats.Text);
            SetEvent(text);
            OnDragLeave(sender, e);
        }

        public void OnLabelClick(object sender, EventArgs e)
        {
            if (OnSerializableControlLabelClick != null)
            {
                // Raised only when this instance is a ucPrintableLabel, and the label itself
                // becomes the sender, not the sender of the click.
                if (this is ucPrintableLabel)
                {
                    ucPrintableLabel label = this as ucPrintableLabel;

                    if (label != null)
                    {
                        OnSerializableControlLabelClick(label, e);
                    }
                }
            }
        }

        public void OnArrowClick(object sender, EventArgs e)
        {
            if (OnSerializableControlArrowClick != null)
            {
                // Same rule as the label click: only a ucPrintableLabel raises it, as its own
                // sender.
                if (this is ucPrintableLabel)
                {
                    ucPrintableLabel label = this as ucPrintableLabel;

                    if (label != null)
                    {
                        OnSerializableControlArrowClick(label, e);
                    }
                }
            }
        }
        public void SetEvent(string pStrTexte)
        {
            if (OnSerializableControlTextEnter != null)
            {
                if (this is ucPrintableLabel)
                {
                    ucPrintableLabel label = this as ucPrintableLabel;

                    if (label != null)
                    {
                        // Listeners get the label's ComplexDataType with the text; for example, a
                        // drop on a field typed IMMEUBLE_CADASTRE arrives with that ID and the
                        // dropped string.
                        OnSerializableControlTextEnter(label, label.ComplexDataType, pStrTexte);
                    }
                }                
            }
        }

        /// <summary>
        /// Reads nothing; a derived control that loads values from XML overrides this.
        /// </summary>
        protected override void OnDeserializing(System.Xml.XmlNode pDeserialisedNode)
        {
        }

        protected override void OnSerializing(System.Xml.XmlNode pSerialisedNode)
        {
        }

        public override string TagName
        {
            get { return string.Empty; }
        }

        public override bool BolReadOnly
        {
            get
            {
                return _bolReadOnly;
            }
            set
            {
                _bolReadOnly = value;

                if (_bolReadOnly)
                {
                    // Removing a new delegate built on the same method and target takes out the
                    // handler the constructor added; setting false does not add the handlers back.
                    this.DragEnter -= new System.Windows.Forms.DragEventHandler(this.OnDragEnter);
                    this.DragDrop -= new System.Windows.Forms.DragEventHandler(this.OnDragDrop);
                    this.DragLeave -= new System.EventHandler(this.OnDragLeave);
                }
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // This class's InitializeComponent never creates components, so the check is false
            // here and only the base disposal runs.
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
            this.SuspendLayout();
            // 
            // TestControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "TestControl";
            this.Size = new System.Drawing.Size(345, 260);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
