namespace DropOff_EDI_Connect.Popup
{
    partial class frmShowCallCenter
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
            this.labelTelephone = new System.Windows.Forms.Label();
            this.labelMobile = new System.Windows.Forms.Label();
            this.labelBranch = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelHead
            // 
            this.labelHead.Font = new System.Drawing.Font("Microsoft Sans Serif", 22F, System.Drawing.FontStyle.Bold);
            this.labelHead.ForeColor = System.Drawing.Color.White;
            this.labelHead.Location = new System.Drawing.Point(0, 0);
            this.labelHead.Size = new System.Drawing.Size(824, 60);
            this.labelHead.Text = "ติดต่อเจ้าหน้าที่";
            this.labelHead.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelHead.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.labelHead.Name = "labelHead";
            this.labelHead.TabIndex = 0;
            // 
            // labelTelephone
            // 
            this.labelTelephone.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold);
            this.labelTelephone.ForeColor = System.Drawing.Color.Black;
            this.labelTelephone.Location = new System.Drawing.Point(20, 90);
            this.labelTelephone.Size = new System.Drawing.Size(784, 50);
            this.labelTelephone.Text = "";
            this.labelTelephone.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelTelephone.Name = "labelTelephone";
            this.labelTelephone.TabIndex = 1;
            // 
            // labelMobile
            // 
            this.labelMobile.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold);
            this.labelMobile.ForeColor = System.Drawing.Color.Black;
            this.labelMobile.Location = new System.Drawing.Point(20, 150);
            this.labelMobile.Size = new System.Drawing.Size(784, 50);
            this.labelMobile.Text = "";
            this.labelMobile.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelMobile.Name = "labelMobile";
            this.labelMobile.TabIndex = 2;
            // 
            // labelBranch
            // 
            this.labelBranch.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F);
            this.labelBranch.ForeColor = System.Drawing.Color.Black;
            this.labelBranch.Location = new System.Drawing.Point(20, 210);
            this.labelBranch.Size = new System.Drawing.Size(784, 50);
            this.labelBranch.Text = "";
            this.labelBranch.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelBranch.Name = "labelBranch";
            this.labelBranch.TabIndex = 3;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold);
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.Location = new System.Drawing.Point(312, 440);
            this.btnClose.Size = new System.Drawing.Size(200, 55);
            this.btnClose.Text = "ปิด";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Name = "btnClose";
            this.btnClose.TabIndex = 4;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmShowCallCenter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(824, 520);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.labelBranch);
            this.Controls.Add(this.labelMobile);
            this.Controls.Add(this.labelTelephone);
            this.Controls.Add(this.labelHead);
            this.BackColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Name = "frmShowCallCenter";
            this.Text = "frmShowCallCenter";
            this.Load += new System.EventHandler(this.frmShowCallCenter_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label labelHead;
        private System.Windows.Forms.Label labelTelephone;
        private System.Windows.Forms.Label labelMobile;
        private System.Windows.Forms.Label labelBranch;
        private System.Windows.Forms.Button btnClose;
    }
}
