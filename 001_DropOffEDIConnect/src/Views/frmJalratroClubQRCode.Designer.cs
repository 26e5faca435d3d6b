namespace DropOff_EDI_Connect.Views
{
    partial class frmJalratroClubQRCode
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.labelHead = new System.Windows.Forms.Label();
            this.txtQRCode = new System.Windows.Forms.TextBox();
            this.labelScan = new System.Windows.Forms.Label();
            this.btnMobile = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelHead
            // 
            this.labelHead.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Bold);
            this.labelHead.ForeColor = System.Drawing.Color.White;
            this.labelHead.Location = new System.Drawing.Point(40, 30);
            this.labelHead.Name = "labelHead";
            this.labelHead.Size = new System.Drawing.Size(880, 60);
            this.labelHead.TabIndex = 0;
            this.labelHead.Text = "กรุณาสแกน QR Code สมาชิก Jalratro Club";
            this.labelHead.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtQRCode
            // 
            this.txtQRCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 32F, System.Drawing.FontStyle.Bold);
            this.txtQRCode.Location = new System.Drawing.Point(40, 100);
            this.txtQRCode.Name = "txtQRCode";
            this.txtQRCode.Size = new System.Drawing.Size(880, 62);
            this.txtQRCode.TabIndex = 1;
            this.txtQRCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtQRCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtQRCode_KeyPress);
            // 
            // labelScan
            // 
            this.labelScan.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular);
            this.labelScan.ForeColor = System.Drawing.Color.White;
            this.labelScan.Location = new System.Drawing.Point(40, 200);
            this.labelScan.Name = "labelScan";
            this.labelScan.Size = new System.Drawing.Size(880, 60);
            this.labelScan.TabIndex = 2;
            this.labelScan.Text = "นำ QR Code สมาชิกมาสแกนที่เครื่องอ่าน";
            this.labelScan.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnMobile
            // 
            this.btnMobile.BackColor = System.Drawing.Color.White;
            this.btnMobile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMobile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMobile.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold);
            this.btnMobile.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.btnMobile.Location = new System.Drawing.Point(40, 530);
            this.btnMobile.Name = "btnMobile";
            this.btnMobile.Size = new System.Drawing.Size(420, 80);
            this.btnMobile.TabIndex = 3;
            this.btnMobile.Text = "กรอกเบอร์โทรศัพท์แทน";
            this.btnMobile.UseVisualStyleBackColor = false;
            this.btnMobile.Click += new System.EventHandler(this.btnMobile_Click);
            // 
            // btnClose
            // 
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold);
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.Location = new System.Drawing.Point(40, 630);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(200, 50);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "กลับ";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmJalratroClubQRCode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(138)))), ((int)(((byte)(67)))));
            this.ClientSize = new System.Drawing.Size(960, 700);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnMobile);
            this.Controls.Add(this.labelScan);
            this.Controls.Add(this.txtQRCode);
            this.Controls.Add(this.labelHead);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmJalratroClubQRCode";
            this.Text = "frmJalratroClubQRCode";
            this.Load += new System.EventHandler(this.frmJalratroClubQRCode_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labelHead;
        private System.Windows.Forms.TextBox txtQRCode;
        private System.Windows.Forms.Label labelScan;
        private System.Windows.Forms.Button btnMobile;
        private System.Windows.Forms.Button btnClose;
    }
}
