namespace CyteNor.Common.Windows.Controls
{
    partial class XmlWebBrowser
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose( bool disposing )
        {
            if ( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // HTMLWebBrowser
            // 
            this.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "HTMLWebBrowser";
            this.Size = new System.Drawing.Size(150, 150);
            this.ResumeLayout(false);
        }
    }
}
