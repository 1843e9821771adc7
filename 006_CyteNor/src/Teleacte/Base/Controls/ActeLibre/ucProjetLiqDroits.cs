/*
 * Wraps a single repeater of rights entries in a bordered block and writes it into XML. The
 * designer code builds the repeater, marked required and titled Type, and sets the block to grow
 * and shrink with it. Here the read-only flag only clears the text-entry event; the repeater
 * itself is reached through DroitRepeater.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using System.Xml;

using CyteNor.Common;
using CyteNor.Teleacte.Base.BAL.Enums;
using CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques;


namespace CyteNor.Teleacte.Base.Controls.ActeLibre
{
    public class ucProjetLiqDroits : cSerializableControl
    {
        #region Private Members
        private bool _bolIsReadonly = false;

        private System.ComponentModel.IContainer components = null;

        #region Visual Elements

        private ucPrintableSubRepeater repeaterDroits;
        private ToolTip toolTip1;

        #endregion

        #endregion

        #region Constructors

        /// <summary>
        /// Read-only mode leaves OnProjetLiqDroitsEnter without subscribers; this constructor does
        /// not lock the repeater.
        /// </summary>
        public ucProjetLiqDroits(bool pBolIsreadonly)
        {
            InitializeComponent();

            _bolIsReadonly = pBolIsreadonly;

            if (this._bolIsReadonly)
            {
                this.OnProjetLiqDroitsEnter = null;
            }
        }
        #endregion

        #region Events

        #region Delegates

        public delegate void TextEnterHandler(object sender, CyteNor.Teleacte.Base.BAL.Enums.ComplexDataTypeID fieldType, string text);
        public event TextEnterHandler OnProjetLiqDroitsEnter;

        #endregion

        #endregion

        #region Events Handlers

        /// <summary>
        /// Raises OnProjetLiqDroitsEnter with unchanged arguments, and only when it has
        /// subscribers.
        /// </summary>
        private void composantTextEnter(object sender, ComplexDataTypeID fieldType, string text)
        {
            if (this.OnProjetLiqDroitsEnter != null)
                this.OnProjetLiqDroitsEnter(sender, fieldType, text);
        }

        #endregion

        #region Accessors

        public ucPrintableSubRepeater DroitRepeater
        {
            get { return this.repeaterDroits; }
        }
        #endregion

        #region XML Part

        public override string TagName
        {
            get { return "blocWithBorder"; }
        }

        protected override void OnSerializing(XmlNode pSerialisedNode)
        {
            // The repeater is the only child written, so the node holds its output alone.
            this.repeaterDroits.Serialize(pSerialisedNode);
        }

        #endregion
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// components is created before toolTip1 because the tooltip registers with it, which lets
        /// Dispose release the tooltip.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.repeaterDroits = new ucPrintableSubRepeater();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // repeaterDroits
            // 
            this.repeaterDroits.AutoSize = true;
            this.repeaterDroits.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.repeaterDroits.BackColor = System.Drawing.Color.Transparent;
            this.repeaterDroits.BolIsReadOnly = false;
            this.repeaterDroits.bolIsRequired = true;
            this.repeaterDroits.BolReadOnly = false;
            this.repeaterDroits.DataState = CyteNor.Common.Xml.cDataState.Undefine;
            this.repeaterDroits.Location = new System.Drawing.Point(0, 0);
            this.repeaterDroits.Name = "repeaterDroits";
            this.repeaterDroits.ObjectType = null;
            this.repeaterDroits.Size = new System.Drawing.Size(315, 60);
            this.repeaterDroits.TabIndex = 0;
            this.repeaterDroits.Title = "Type";
            // 
            // ucProjetLiqDroits
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.repeaterDroits);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ucProjetLiqDroits";
            this.Size = new System.Drawing.Size(318, 63);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
