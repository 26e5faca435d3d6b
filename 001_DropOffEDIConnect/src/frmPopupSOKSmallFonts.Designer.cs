namespace DropOff_EDI_Connect
{
    partial class frmPopupSOKSmallFonts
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
            this.labelHead = new System.Windows.Forms.Label();
            this.labelMessage1 = new System.Windows.Forms.Label();
            this.labelMessage2 = new System.Windows.Forms.Label();
            this.labelMessage3 = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelHead
            // 
            this.labelHead.Font = new System.Drawing.Font("Microsoft Sans Serif", 18.25F, System.Drawing.FontStyle.Bold);
            this.labelHead.ForeColor = System.Drawing.Color.White;
            this.labelHead.Location = new System.Drawing.Point(0, 0);
            this.labelHead.Size = new System.Drawing.Size(600, 60);
            this.labelHead.Text = "แจ้งเตือน";
            this.labelHead.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelHead.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.labelHead.Name = "labelHead";
            this.labelHead.TabIndex = 0;
            // 
            // labelMessage1
            // 
            this.labelMessage1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.labelMessage1.ForeColor = System.Drawing.Color.Black;
            this.labelMessage1.Location = new System.Drawing.Point(20, 80);
            this.labelMessage1.Size = new System.Drawing.Size(560, 40);
            this.labelMessage1.Text = "";
            this.labelMessage1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelMessage1.Name = "labelMessage1";
            this.labelMessage1.TabIndex = 1;
            // 
            // labelMessage2
            // 
            this.labelMessage2.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.labelMessage2.ForeColor = System.Drawing.Color.Black;
            this.labelMessage2.Location = new System.Drawing.Point(20, 125);
            this.labelMessage2.Size = new System.Drawing.Size(560, 40);
            this.labelMessage2.Text = "";
            this.labelMessage2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelMessage2.Name = "labelMessage2";
            this.labelMessage2.TabIndex = 2;
            // 
            // labelMessage3
            // 
            this.labelMessage3.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.labelMessage3.ForeColor = System.Drawing.Color.Black;
            this.labelMessage3.Location = new System.Drawing.Point(20, 170);
            this.labelMessage3.Size = new System.Drawing.Size(560, 40);
            this.labelMessage3.Text = "";
            this.labelMessage3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelMessage3.Name = "labelMessage3";
            this.labelMessage3.TabIndex = 3;
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold);
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.Location = new System.Drawing.Point(200, 230);
            this.btnOK.Size = new System.Drawing.Size(200, 55);
            this.btnOK.Text = "Yes";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Name = "btnOK";
            this.btnOK.TabIndex = 4;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // frmPopupSOKSmallFonts
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 300);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.labelMessage3);
            this.Controls.Add(this.labelMessage2);
            this.Controls.Add(this.labelMessage1);
            this.Controls.Add(this.labelHead);
            this.BackColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Name = "frmPopupSOKSmallFonts";
            this.Text = "frmPopupSOKSmallFonts";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label labelHead;
        private System.Windows.Forms.Label labelMessage1;
        private System.Windows.Forms.Label labelMessage2;
        private System.Windows.Forms.Label labelMessage3;
        private System.Windows.Forms.Button btnOK;
    }
}
