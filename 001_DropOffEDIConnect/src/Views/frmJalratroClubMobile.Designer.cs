namespace DropOff_EDI_Connect.Views
{
    partial class frmJalratroClubMobile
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
            this.txtMobile = new System.Windows.Forms.TextBox();
            this.btnNum_1 = new System.Windows.Forms.Button();
            this.btnNum_2 = new System.Windows.Forms.Button();
            this.btnNum_3 = new System.Windows.Forms.Button();
            this.btnNum_4 = new System.Windows.Forms.Button();
            this.btnNum_5 = new System.Windows.Forms.Button();
            this.btnNum_6 = new System.Windows.Forms.Button();
            this.btnNum_7 = new System.Windows.Forms.Button();
            this.btnNum_8 = new System.Windows.Forms.Button();
            this.btnNum_9 = new System.Windows.Forms.Button();
            this.btnNum_del = new System.Windows.Forms.Button();
            this.btnNum_0 = new System.Windows.Forms.Button();
            this.btnNum_clear = new System.Windows.Forms.Button();
            this.btnConfirm = new System.Windows.Forms.Button();
            this.btnQRCode = new System.Windows.Forms.Button();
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
            this.labelHead.Text = "กรุณากรอกเบอร์โทรศัพท์สมาชิก Jalratro Club";
            this.labelHead.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtMobile
            // 
            this.txtMobile.Font = new System.Drawing.Font("Microsoft Sans Serif", 32F, System.Drawing.FontStyle.Bold);
            this.txtMobile.Location = new System.Drawing.Point(285, 100);
            this.txtMobile.MaxLength = 10;
            this.txtMobile.Name = "txtMobile";
            this.txtMobile.Size = new System.Drawing.Size(390, 62);
            this.txtMobile.TabIndex = 1;
            this.txtMobile.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtMobile.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMobile_KeyPress);
            // 
            // btnNum_1
            // 
            this.btnNum_1.BackColor = System.Drawing.Color.White;
            this.btnNum_1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNum_1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Bold);
            this.btnNum_1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.btnNum_1.Location = new System.Drawing.Point(285, 180);
            this.btnNum_1.Name = "btnNum_1";
            this.btnNum_1.Size = new System.Drawing.Size(120, 75);
            this.btnNum_1.TabIndex = 2;
            this.btnNum_1.Text = "1";
            this.btnNum_1.UseVisualStyleBackColor = false;
            this.btnNum_1.Click += new System.EventHandler(this.btnNum_Click);
            // 
            // btnNum_2
            // 
            this.btnNum_2.BackColor = System.Drawing.Color.White;
            this.btnNum_2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNum_2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum_2.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Bold);
            this.btnNum_2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.btnNum_2.Location = new System.Drawing.Point(420, 180);
            this.btnNum_2.Name = "btnNum_2";
            this.btnNum_2.Size = new System.Drawing.Size(120, 75);
            this.btnNum_2.TabIndex = 3;
            this.btnNum_2.Text = "2";
            this.btnNum_2.UseVisualStyleBackColor = false;
            this.btnNum_2.Click += new System.EventHandler(this.btnNum_Click);
            // 
            // btnNum_3
            // 
            this.btnNum_3.BackColor = System.Drawing.Color.White;
            this.btnNum_3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNum_3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum_3.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Bold);
            this.btnNum_3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.btnNum_3.Location = new System.Drawing.Point(555, 180);
            this.btnNum_3.Name = "btnNum_3";
            this.btnNum_3.Size = new System.Drawing.Size(120, 75);
            this.btnNum_3.TabIndex = 4;
            this.btnNum_3.Text = "3";
            this.btnNum_3.UseVisualStyleBackColor = false;
            this.btnNum_3.Click += new System.EventHandler(this.btnNum_Click);
            // 
            // btnNum_4
            // 
            this.btnNum_4.BackColor = System.Drawing.Color.White;
            this.btnNum_4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNum_4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum_4.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Bold);
            this.btnNum_4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.btnNum_4.Location = new System.Drawing.Point(285, 265);
            this.btnNum_4.Name = "btnNum_4";
            this.btnNum_4.Size = new System.Drawing.Size(120, 75);
            this.btnNum_4.TabIndex = 5;
            this.btnNum_4.Text = "4";
            this.btnNum_4.UseVisualStyleBackColor = false;
            this.btnNum_4.Click += new System.EventHandler(this.btnNum_Click);
            // 
            // btnNum_5
            // 
            this.btnNum_5.BackColor = System.Drawing.Color.White;
            this.btnNum_5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNum_5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum_5.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Bold);
            this.btnNum_5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.btnNum_5.Location = new System.Drawing.Point(420, 265);
            this.btnNum_5.Name = "btnNum_5";
            this.btnNum_5.Size = new System.Drawing.Size(120, 75);
            this.btnNum_5.TabIndex = 6;
            this.btnNum_5.Text = "5";
            this.btnNum_5.UseVisualStyleBackColor = false;
            this.btnNum_5.Click += new System.EventHandler(this.btnNum_Click);
            // 
            // btnNum_6
            // 
            this.btnNum_6.BackColor = System.Drawing.Color.White;
            this.btnNum_6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNum_6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum_6.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Bold);
            this.btnNum_6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.btnNum_6.Location = new System.Drawing.Point(555, 265);
            this.btnNum_6.Name = "btnNum_6";
            this.btnNum_6.Size = new System.Drawing.Size(120, 75);
            this.btnNum_6.TabIndex = 7;
            this.btnNum_6.Text = "6";
            this.btnNum_6.UseVisualStyleBackColor = false;
            this.btnNum_6.Click += new System.EventHandler(this.btnNum_Click);
            // 
            // btnNum_7
            // 
            this.btnNum_7.BackColor = System.Drawing.Color.White;
            this.btnNum_7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNum_7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum_7.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Bold);
            this.btnNum_7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.btnNum_7.Location = new System.Drawing.Point(285, 350);
            this.btnNum_7.Name = "btnNum_7";
            this.btnNum_7.Size = new System.Drawing.Size(120, 75);
            this.btnNum_7.TabIndex = 8;
            this.btnNum_7.Text = "7";
            this.btnNum_7.UseVisualStyleBackColor = false;
            this.btnNum_7.Click += new System.EventHandler(this.btnNum_Click);
            // 
            // btnNum_8
            // 
            this.btnNum_8.BackColor = System.Drawing.Color.White;
            this.btnNum_8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNum_8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum_8.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Bold);
            this.btnNum_8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.btnNum_8.Location = new System.Drawing.Point(420, 350);
            this.btnNum_8.Name = "btnNum_8";
            this.btnNum_8.Size = new System.Drawing.Size(120, 75);
            this.btnNum_8.TabIndex = 9;
            this.btnNum_8.Text = "8";
            this.btnNum_8.UseVisualStyleBackColor = false;
            this.btnNum_8.Click += new System.EventHandler(this.btnNum_Click);
            // 
            // btnNum_9
            // 
            this.btnNum_9.BackColor = System.Drawing.Color.White;
            this.btnNum_9.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNum_9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum_9.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Bold);
            this.btnNum_9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.btnNum_9.Location = new System.Drawing.Point(555, 350);
            this.btnNum_9.Name = "btnNum_9";
            this.btnNum_9.Size = new System.Drawing.Size(120, 75);
            this.btnNum_9.TabIndex = 10;
            this.btnNum_9.Text = "9";
            this.btnNum_9.UseVisualStyleBackColor = false;
            this.btnNum_9.Click += new System.EventHandler(this.btnNum_Click);
            // 
            // btnNum_del
            // 
            this.btnNum_del.BackColor = System.Drawing.Color.White;
            this.btnNum_del.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNum_del.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum_del.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold);
            this.btnNum_del.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.btnNum_del.Location = new System.Drawing.Point(285, 435);
            this.btnNum_del.Name = "btnNum_del";
            this.btnNum_del.Size = new System.Drawing.Size(120, 75);
            this.btnNum_del.TabIndex = 11;
            this.btnNum_del.Text = "ลบ";
            this.btnNum_del.UseVisualStyleBackColor = false;
            this.btnNum_del.Click += new System.EventHandler(this.btnNum_Click);
            // 
            // btnNum_0
            // 
            this.btnNum_0.BackColor = System.Drawing.Color.White;
            this.btnNum_0.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNum_0.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum_0.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Bold);
            this.btnNum_0.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.btnNum_0.Location = new System.Drawing.Point(420, 435);
            this.btnNum_0.Name = "btnNum_0";
            this.btnNum_0.Size = new System.Drawing.Size(120, 75);
            this.btnNum_0.TabIndex = 12;
            this.btnNum_0.Text = "0";
            this.btnNum_0.UseVisualStyleBackColor = false;
            this.btnNum_0.Click += new System.EventHandler(this.btnNum_Click);
            // 
            // btnNum_clear
            // 
            this.btnNum_clear.BackColor = System.Drawing.Color.White;
            this.btnNum_clear.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNum_clear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum_clear.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold);
            this.btnNum_clear.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.btnNum_clear.Location = new System.Drawing.Point(555, 435);
            this.btnNum_clear.Name = "btnNum_clear";
            this.btnNum_clear.Size = new System.Drawing.Size(120, 75);
            this.btnNum_clear.TabIndex = 13;
            this.btnNum_clear.Text = "ล้าง";
            this.btnNum_clear.UseVisualStyleBackColor = false;
            this.btnNum_clear.Click += new System.EventHandler(this.btnNum_Click);
            // 
            // btnConfirm
            // 
            this.btnConfirm.BackColor = System.Drawing.Color.White;
            this.btnConfirm.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnConfirm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnConfirm.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Bold);
            this.btnConfirm.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.btnConfirm.Location = new System.Drawing.Point(40, 530);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(420, 80);
            this.btnConfirm.TabIndex = 14;
            this.btnConfirm.Text = "ตกลง";
            this.btnConfirm.UseVisualStyleBackColor = false;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // btnQRCode
            // 
            this.btnQRCode.BackColor = System.Drawing.Color.White;
            this.btnQRCode.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnQRCode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnQRCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold);
            this.btnQRCode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.btnQRCode.Location = new System.Drawing.Point(500, 530);
            this.btnQRCode.Name = "btnQRCode";
            this.btnQRCode.Size = new System.Drawing.Size(420, 80);
            this.btnQRCode.TabIndex = 15;
            this.btnQRCode.Text = "สแกน QR Code สมาชิก";
            this.btnQRCode.UseVisualStyleBackColor = false;
            this.btnQRCode.Click += new System.EventHandler(this.btnQRCode_Click);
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
            this.btnClose.TabIndex = 16;
            this.btnClose.Text = "กลับ";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmJalratroClubMobile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(138)))), ((int)(((byte)(67)))));
            this.ClientSize = new System.Drawing.Size(960, 700);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnQRCode);
            this.Controls.Add(this.btnConfirm);
            this.Controls.Add(this.btnNum_clear);
            this.Controls.Add(this.btnNum_0);
            this.Controls.Add(this.btnNum_del);
            this.Controls.Add(this.btnNum_9);
            this.Controls.Add(this.btnNum_8);
            this.Controls.Add(this.btnNum_7);
            this.Controls.Add(this.btnNum_6);
            this.Controls.Add(this.btnNum_5);
            this.Controls.Add(this.btnNum_4);
            this.Controls.Add(this.btnNum_3);
            this.Controls.Add(this.btnNum_2);
            this.Controls.Add(this.btnNum_1);
            this.Controls.Add(this.txtMobile);
            this.Controls.Add(this.labelHead);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmJalratroClubMobile";
            this.Text = "frmJalratroClubMobile";
            this.Load += new System.EventHandler(this.frmJalratroClubMobile_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labelHead;
        private System.Windows.Forms.TextBox txtMobile;
        private System.Windows.Forms.Button btnNum_1;
        private System.Windows.Forms.Button btnNum_2;
        private System.Windows.Forms.Button btnNum_3;
        private System.Windows.Forms.Button btnNum_4;
        private System.Windows.Forms.Button btnNum_5;
        private System.Windows.Forms.Button btnNum_6;
        private System.Windows.Forms.Button btnNum_7;
        private System.Windows.Forms.Button btnNum_8;
        private System.Windows.Forms.Button btnNum_9;
        private System.Windows.Forms.Button btnNum_del;
        private System.Windows.Forms.Button btnNum_0;
        private System.Windows.Forms.Button btnNum_clear;
        private System.Windows.Forms.Button btnConfirm;
        private System.Windows.Forms.Button btnQRCode;
        private System.Windows.Forms.Button btnClose;
    }
}
