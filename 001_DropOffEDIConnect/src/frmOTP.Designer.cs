namespace DropOff_EDI_Connect
{
    partial class frmOTP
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
            this.labelMobile = new System.Windows.Forms.Label();
            this.labelRef = new System.Windows.Forms.Label();
            this.txtOTP = new System.Windows.Forms.TextBox();
            this.btnResend = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelHead
            // 
            this.labelHead.Font = new System.Drawing.Font("Microsoft Sans Serif", 22F, System.Drawing.FontStyle.Bold);
            this.labelHead.ForeColor = System.Drawing.Color.White;
            this.labelHead.Location = new System.Drawing.Point(0, 0);
            this.labelHead.Size = new System.Drawing.Size(600, 60);
            this.labelHead.Text = "ยืนยันรหัส OTP";
            this.labelHead.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelHead.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.labelHead.Name = "labelHead";
            this.labelHead.TabIndex = 0;
            // 
            // labelMobile
            // 
            this.labelMobile.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F);
            this.labelMobile.ForeColor = System.Drawing.Color.Black;
            this.labelMobile.Location = new System.Drawing.Point(20, 80);
            this.labelMobile.Size = new System.Drawing.Size(560, 40);
            this.labelMobile.Text = "";
            this.labelMobile.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelMobile.Name = "labelMobile";
            this.labelMobile.TabIndex = 1;
            // 
            // labelRef
            // 
            this.labelRef.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F);
            this.labelRef.ForeColor = System.Drawing.Color.Black;
            this.labelRef.Location = new System.Drawing.Point(20, 120);
            this.labelRef.Size = new System.Drawing.Size(560, 30);
            this.labelRef.Text = "";
            this.labelRef.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelRef.Name = "labelRef";
            this.labelRef.TabIndex = 6;
            // 
            // txtOTP
            // 
            this.txtOTP.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F);
            this.txtOTP.Location = new System.Drawing.Point(150, 160);
            this.txtOTP.Size = new System.Drawing.Size(300, 35);
            this.txtOTP.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtOTP.Name = "txtOTP";
            this.txtOTP.TabIndex = 2;
            this.txtOTP.MouseClick += new System.Windows.Forms.MouseEventHandler(this.txtOTP_MouseClick);
            this.txtOTP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOTP_KeyPress);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold);
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.Location = new System.Drawing.Point(20, 225);
            this.btnOK.Size = new System.Drawing.Size(180, 55);
            this.btnOK.Text = "ยืนยัน";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Name = "btnOK";
            this.btnOK.TabIndex = 3;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnResend
            // 
            this.btnResend.BackColor = System.Drawing.Color.White;
            this.btnResend.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnResend.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold);
            this.btnResend.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.btnResend.Location = new System.Drawing.Point(210, 225);
            this.btnResend.Size = new System.Drawing.Size(180, 55);
            this.btnResend.Text = "ขอรหัสใหม่";
            this.btnResend.UseVisualStyleBackColor = false;
            this.btnResend.Name = "btnResend";
            this.btnResend.TabIndex = 5;
            this.btnResend.Click += new System.EventHandler(this.btnResend_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Gray;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold);
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Location = new System.Drawing.Point(400, 225);
            this.btnCancel.Size = new System.Drawing.Size(180, 55);
            this.btnCancel.Text = "ยกเลิก";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabIndex = 4;
            // 
            // frmOTP
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 300);
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnResend);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtOTP);
            this.Controls.Add(this.labelRef);
            this.Controls.Add(this.labelMobile);
            this.Controls.Add(this.labelHead);
            this.BackColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Name = "frmOTP";
            this.Text = "frmOTP";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label labelHead;
        private System.Windows.Forms.Label labelMobile;
        private System.Windows.Forms.Label labelRef;
        private System.Windows.Forms.TextBox txtOTP;
        private System.Windows.Forms.Button btnResend;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
