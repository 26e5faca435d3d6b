namespace DropOff_EDI_Connect.Popup
{
    partial class frmPrintQueue
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labelMessage1 = new System.Windows.Forms.Label();
            this.labelMessage2 = new System.Windows.Forms.Label();
            this.tmAutoClose = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // labelMessage1
            // 
            this.labelMessage1.Font = new System.Drawing.Font("Microsoft Sans Serif", 28F, System.Drawing.FontStyle.Bold);
            this.labelMessage1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.labelMessage1.Location = new System.Drawing.Point(20, 60);
            this.labelMessage1.Size = new System.Drawing.Size(561, 70);
            this.labelMessage1.Text = "กรุณารับบัตรคิว";
            this.labelMessage1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelMessage1.Name = "labelMessage1";
            this.labelMessage1.TabIndex = 0;
            // 
            // labelMessage2
            // 
            this.labelMessage2.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F);
            this.labelMessage2.ForeColor = System.Drawing.Color.Black;
            this.labelMessage2.Location = new System.Drawing.Point(20, 140);
            this.labelMessage2.Size = new System.Drawing.Size(561, 60);
            this.labelMessage2.Text = "และรอเรียกคิวสักครู่";
            this.labelMessage2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelMessage2.Name = "labelMessage2";
            this.labelMessage2.TabIndex = 1;
            // 
            // tmAutoClose
            // 
            this.tmAutoClose.Interval = 1000;
            this.tmAutoClose.Tick += new System.EventHandler(this.tmAutoClose_Tick);
            // 
            // frmPrintQueue
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(601, 302);
            this.Controls.Add(this.labelMessage2);
            this.Controls.Add(this.labelMessage1);
            this.BackColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Name = "frmPrintQueue";
            this.Text = "frmPrintQueue";
            this.Load += new System.EventHandler(this.frmPrintQueue_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label labelMessage1;
        private System.Windows.Forms.Label labelMessage2;
        private System.Windows.Forms.Timer tmAutoClose;
    }
}
