namespace CyteNor.Common.Windows.Forms
{
    partial class DateTimePickerForm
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
            this.CalendarPanel = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.MonthCalendar = new System.Windows.Forms.MonthCalendar();
            this.CalendarPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // CalendarPanel
            // 
            this.CalendarPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.CalendarPanel.Controls.Add(this.btnCancel);
            this.CalendarPanel.Controls.Add(this.MonthCalendar);
            this.CalendarPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CalendarPanel.Location = new System.Drawing.Point(0, 0);
            this.CalendarPanel.Name = "CalendarPanel";
            this.CalendarPanel.Size = new System.Drawing.Size(231, 182);
            this.CalendarPanel.TabIndex = 0;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(160, 64, 64);
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Location = new System.Drawing.Point(1, 157);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(0);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(228, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "&Annuler";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // MonthCalendar
            // 
            this.MonthCalendar.Location = new System.Drawing.Point(1, 1);
            this.MonthCalendar.Name = "MonthCalendar";
            this.MonthCalendar.TabIndex = 0;
            this.MonthCalendar.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.MonthCalendar_DateSelected);
            this.MonthCalendar.Leave += new System.EventHandler(this.MonthCalendar_Leave);
            this.MonthCalendar.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MonthCalendar_KeyDown);
            // 
            // DateTimePickerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(231, 182);
            this.ControlBox = false;
            this.Controls.Add(this.CalendarPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "DateTimePickerForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.Load += new System.EventHandler(this.DateTimePickerForm_Load);
            this.Leave += new System.EventHandler(this.DateTimePickerForm_Leave);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DateTimePickerForm_KeyDown);
            this.CalendarPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel CalendarPanel;
        private System.Windows.Forms.MonthCalendar MonthCalendar;
        private System.Windows.Forms.Button btnCancel;
    }
}
