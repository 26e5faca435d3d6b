namespace DropOff_EDI_Connect.Views
{
    partial class frmDropOff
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
            this.btnClose = new System.Windows.Forms.Button();
            this.labelTotal = new System.Windows.Forms.Label();
            this.dgvShipment = new System.Windows.Forms.DataGridView();
            this.btnConfirm = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvShipment)).BeginInit();
            this.SuspendLayout();
            // 
            // labelHead
            // 
            this.labelHead.Font = new System.Drawing.Font("Microsoft Sans Serif", 27.75F, System.Drawing.FontStyle.Bold);
            this.labelHead.ForeColor = System.Drawing.Color.White;
            this.labelHead.Location = new System.Drawing.Point(40, 60);
            this.labelHead.Size = new System.Drawing.Size(880, 60);
            this.labelHead.Text = "รับพัสดุที่บันทึกไว้";
            this.labelHead.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelHead.Name = "labelHead";
            this.labelHead.TabIndex = 0;
            // 
            // labelTotal
            // 
            this.labelTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold);
            this.labelTotal.ForeColor = System.Drawing.Color.White;
            this.labelTotal.Location = new System.Drawing.Point(40, 130);
            this.labelTotal.Size = new System.Drawing.Size(880, 40);
            this.labelTotal.Name = "labelTotal";
            this.labelTotal.TabIndex = 2;
            // 
            // dgvShipment
            // 
            this.dgvShipment.AllowUserToAddRows = false;
            this.dgvShipment.AllowUserToDeleteRows = false;
            this.dgvShipment.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvShipment.BackgroundColor = System.Drawing.Color.White;
            this.dgvShipment.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.dgvShipment.Location = new System.Drawing.Point(40, 180);
            this.dgvShipment.Name = "dgvShipment";
            this.dgvShipment.ReadOnly = true;
            this.dgvShipment.RowHeadersVisible = false;
            this.dgvShipment.Size = new System.Drawing.Size(880, 400);
            this.dgvShipment.TabIndex = 3;
            // 
            // btnConfirm
            // 
            this.btnConfirm.BackColor = System.Drawing.Color.White;
            this.btnConfirm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnConfirm.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold);
            this.btnConfirm.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.btnConfirm.Location = new System.Drawing.Point(620, 600);
            this.btnConfirm.Size = new System.Drawing.Size(300, 60);
            this.btnConfirm.Text = "ยืนยันนำฝาก";
            this.btnConfirm.UseVisualStyleBackColor = false;
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.TabIndex = 4;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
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
            // frmDropOff
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(960, 700);
            this.Controls.Add(this.btnConfirm);
            this.Controls.Add(this.dgvShipment);
            this.Controls.Add(this.labelTotal);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.labelHead);
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmDropOff";
            this.Text = "frmDropOff";
            this.Load += new System.EventHandler(this.frmDropOff_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvShipment)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label labelHead;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label labelTotal;
        private System.Windows.Forms.DataGridView dgvShipment;
        private System.Windows.Forms.Button btnConfirm;
    }
}
