/*
 * Shows one block holding a single sub-repeater for the cadastre entries, reached from outside
 * through CadastreRepeater. The block writes nothing of its own when serialized: it names its
 * element blocWithBorder and hands the node to the repeater. The read-only constructor chains to
 * the parameterless one, so the repeater is built and titled before its read-only flag is set.
 */
using System.Xml;

using CyteNor.Common.Xml;

using CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques;

namespace CyteNor.Teleacte.Base.Controls.ActeLibre
{
    /// <summary>
    /// Block of a land-registry volume: the repeater of its cadastre entries, filled by
    /// cCommonVolumeCadastre through CadastreRepeater.
    /// </summary>
    public class ucVolumeCadastre : cSerializableControl
    {
        private struct FIELDTITLES
        {
            public const string CADASTRE = "Cadastre";
        }

        private bool _bolIsReadonly = false;
        private System.ComponentModel.IContainer components = null;
        private ucPrintableSubRepeater repeaterCadastre;

        public ucVolumeCadastre()
        {
            InitializeComponent();
            // InitializeComponent sets the placeholder title "Type", so this assignment must
            // follow that call or the placeholder would stay.
            this.repeaterCadastre.Title = FIELDTITLES.CADASTRE;
        }

        public ucVolumeCadastre(bool pBolIsReadonly)
            : this()
        {
            // Kept in the field and pushed to the repeater, which is the only control here that
            // takes input.
            _bolIsReadonly = pBolIsReadonly;
            this.repeaterCadastre.BolIsReadOnly = _bolIsReadonly;
        }

        public ucPrintableSubRepeater CadastreRepeater
        {
            get { return this.repeaterCadastre; }
        }

        #region ISerializable Member
        public override string TagName
        {
            get { return "blocWithBorder"; }
        }

        protected override void OnSerializing(XmlNode pSerialisedNode)
        {
            // The repeater writes its rows straight into the node given to this block, with no
            // element added in between.
            this.repeaterCadastre.Serialize(pSerialisedNode);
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

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.repeaterCadastre = new ucPrintableSubRepeater();
            this.SuspendLayout();
            // 
            // repeaterCadastre
            // 
            this.repeaterCadastre.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.repeaterCadastre.AutoSize = true;
            this.repeaterCadastre.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.repeaterCadastre.BackColor = System.Drawing.Color.Transparent;
            this.repeaterCadastre.BolIsReadOnly = false;
            this.repeaterCadastre.bolIsRequired = true;
            this.repeaterCadastre.BolReadOnly = false;
            this.repeaterCadastre.DataState = default(cDataState);
            this.repeaterCadastre.Location = new System.Drawing.Point(1, 0);
            this.repeaterCadastre.Name = "repeaterCadastre";
            this.repeaterCadastre.ObjectType = null;
            this.repeaterCadastre.Size = new System.Drawing.Size(304, 65);
            this.repeaterCadastre.TabIndex = 0;
            this.repeaterCadastre.Title = "Type";
            // 
            // ucVolumeCadastre
            // 
            this.AllowDrop = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.repeaterCadastre);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ucVolumeCadastre";
            this.Size = new System.Drawing.Size(308, 68);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
