namespace DropOff_EDI_Connect.Popup
{
    partial class frmLoyaltyValidate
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
            this.labelName = new System.Windows.Forms.Label();
            this.labelTier = new System.Windows.Forms.Label();
            this.labelPhone = new System.Windows.Forms.Label();
            this.btnConfirm = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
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
            this.labelHead.Text = "ยืนยันข้อมูลสมาชิก Jalratro Club";
            this.labelHead.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelName
            // 
            this.labelName.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Regular);
            this.labelName.ForeColor = System.Drawing.Color.White;
            this.labelName.Location = new System.Drawing.Point(40, 150);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(880, 60);
            this.labelName.TabIndex = 1;
            this.labelName.Text = "ชื่อ :";
            this.labelName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelTier
            // 
            this.labelTier.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Regular);
            this.labelTier.ForeColor = System.Drawing.Color.White;
            this.labelTier.Location = new System.Drawing.Point(40, 230);
            this.labelTier.Name = "labelTier";
            this.labelTier.Size = new System.Drawing.Size(880, 60);
            this.labelTier.TabIndex = 2;
            this.labelTier.Text = "ระดับสมาชิก :";
            this.labelTier.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelPhone
            // 
            this.labelPhone.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Regular);
            this.labelPhone.ForeColor = System.Drawing.Color.White;
            this.labelPhone.Location = new System.Drawing.Point(40, 310);
            this.labelPhone.Name = "labelPhone";
            this.labelPhone.Size = new System.Drawing.Size(880, 60);
            this.labelPhone.TabIndex = 3;
            this.labelPhone.Text = "เบอร์โทรศัพท์ :";
            this.labelPhone.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            this.btnConfirm.TabIndex = 4;
            this.btnConfirm.Text = "รับบัตรคิว";
            this.btnConfirm.UseVisualStyleBackColor = false;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.White;
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Bold);
            this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.btnCancel.Location = new System.Drawing.Point(500, 530);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(420, 80);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "ยกเลิก";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmLoyaltyValidate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(138)))), ((int)(((byte)(67)))));
            this.ClientSize = new System.Drawing.Size(960, 700);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnConfirm);
            this.Controls.Add(this.labelPhone);
            this.Controls.Add(this.labelTier);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.labelHead);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmLoyaltyValidate";
            this.Text = "frmLoyaltyValidate";
            this.Load += new System.EventHandler(this.frmLoyaltyValidate_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labelHead;
        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.Label labelTier;
        private System.Windows.Forms.Label labelPhone;
        private System.Windows.Forms.Button btnConfirm;
        private System.Windows.Forms.Button btnCancel;
    }
}
