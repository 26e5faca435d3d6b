namespace DropOff_EDI_Connect.Views
{
    partial class frmGrabToDrop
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
            this.labelBookingNo = new System.Windows.Forms.Label();
            this.txtBookingNo = new System.Windows.Forms.TextBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelHead
            // 
            this.labelHead.Font = new System.Drawing.Font("Microsoft Sans Serif", 27.75F, System.Drawing.FontStyle.Bold);
            this.labelHead.ForeColor = System.Drawing.Color.White;
            this.labelHead.Location = new System.Drawing.Point(40, 60);
            this.labelHead.Size = new System.Drawing.Size(880, 60);
            this.labelHead.Text = "นำส่งพัสดุ Grab";
            this.labelHead.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelHead.Name = "labelHead";
            this.labelHead.TabIndex = 0;
            // 
            // labelBookingNo
            // 
            this.labelBookingNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F);
            this.labelBookingNo.ForeColor = System.Drawing.Color.White;
            this.labelBookingNo.Location = new System.Drawing.Point(40, 160);
            this.labelBookingNo.Name = "labelBookingNo";
            this.labelBookingNo.Size = new System.Drawing.Size(260, 40);
            this.labelBookingNo.TabIndex = 2;
            this.labelBookingNo.Text = "หมายเลข Booking";
            // 
            // txtBookingNo
            // 
            this.txtBookingNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F);
            this.txtBookingNo.Location = new System.Drawing.Point(310, 160);
            this.txtBookingNo.Name = "txtBookingNo";
            this.txtBookingNo.Size = new System.Drawing.Size(500, 35);
            this.txtBookingNo.TabIndex = 0;
            this.txtBookingNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBookingNo_KeyPress);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.White;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold);
            this.btnClose.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.btnClose.Location = new System.Drawing.Point(40, 600);
            this.btnClose.Size = new System.Drawing.Size(200, 60);
            this.btnClose.Text = "กลับ";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Name = "btnClose";
            this.btnClose.TabIndex = 1;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmGrabToDrop
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(960, 700);
            this.Controls.Add(this.txtBookingNo);
            this.Controls.Add(this.labelBookingNo);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.labelHead);
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmGrabToDrop";
            this.Text = "frmGrabToDrop";
            this.Load += new System.EventHandler(this.frmGrabToDrop_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelHead;
        private System.Windows.Forms.Label labelBookingNo;
        private System.Windows.Forms.TextBox txtBookingNo;
        private System.Windows.Forms.Button btnClose;
    }
}
