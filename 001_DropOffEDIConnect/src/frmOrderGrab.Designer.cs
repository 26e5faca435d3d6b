namespace DropOff_EDI_Connect
{
    partial class frmOrderGrab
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOrderGrab));
            this.pictureBoxProgress = new System.Windows.Forms.PictureBox();
            this.labelTotal = new System.Windows.Forms.Label();
            this.labelEmp = new System.Windows.Forms.Label();
            this.labelStep2 = new System.Windows.Forms.Label();
            this.labelStep1 = new System.Windows.Forms.Label();
            this.labelBarcode = new System.Windows.Forms.Label();
            this.dgvConsignment = new System.Windows.Forms.DataGridView();
            this.No = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ConsignmentNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Box = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Delete = new System.Windows.Forms.DataGridViewButtonColumn();
            this.senderName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.recipientName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtScanBarcode = new System.Windows.Forms.TextBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnConfirm = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.lblBookingNo = new System.Windows.Forms.Label();
            this.labelHead = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.lblTotal = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxProgress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvConsignment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBoxProgress
            // 
            this.pictureBoxProgress.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pictureBoxProgress.BackColor = System.Drawing.Color.White;
            this.pictureBoxProgress.Image = global::DropOff_EDI_Connect.Properties.Resources.loading;
            this.pictureBoxProgress.Location = new System.Drawing.Point(173, 373);
            this.pictureBoxProgress.Name = "pictureBoxProgress";
            this.pictureBoxProgress.Size = new System.Drawing.Size(100, 100);
            this.pictureBoxProgress.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxProgress.TabIndex = 36;
            this.pictureBoxProgress.TabStop = false;
            // 
            // labelTotal
            // 
            this.labelTotal.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelTotal.Font = new System.Drawing.Font("Calibri", 21.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTotal.ForeColor = System.Drawing.Color.DimGray;
            this.labelTotal.Location = new System.Drawing.Point(12, 479);
            this.labelTotal.Name = "labelTotal";
            this.labelTotal.Size = new System.Drawing.Size(443, 29);
            this.labelTotal.TabIndex = 35;
            this.labelTotal.Text = "จำนวนรายการ:0 จำนวนกล่อง:0";
            this.labelTotal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelEmp
            // 
            this.labelEmp.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelEmp.BackColor = System.Drawing.Color.White;
            this.labelEmp.Font = new System.Drawing.Font("Calibri", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelEmp.ForeColor = System.Drawing.Color.Red;
            this.labelEmp.Location = new System.Drawing.Point(461, 179);
            this.labelEmp.Name = "labelEmp";
            this.labelEmp.Size = new System.Drawing.Size(225, 32);
            this.labelEmp.TabIndex = 34;
            this.labelEmp.Text = "สำหรับพนักงาน";
            // 
            // labelStep2
            // 
            this.labelStep2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelStep2.BackColor = System.Drawing.Color.White;
            this.labelStep2.Font = new System.Drawing.Font("Calibri", 15.1F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelStep2.ForeColor = System.Drawing.Color.DimGray;
            this.labelStep2.Location = new System.Drawing.Point(461, 283);
            this.labelStep2.Name = "labelStep2";
            this.labelStep2.Size = new System.Drawing.Size(432, 57);
            this.labelStep2.TabIndex = 33;
            this.labelStep2.Text = "ขั้นที่ 2:  กรุณาแจ้งผู้ประกอบการให้เก็บใบนำฝากสินค้าจนกว่าสินค้าจะถูกนำส่งสำเร็จ";
            // 
            // labelStep1
            // 
            this.labelStep1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelStep1.BackColor = System.Drawing.Color.White;
            this.labelStep1.Font = new System.Drawing.Font("Calibri", 15.1F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelStep1.ForeColor = System.Drawing.Color.DimGray;
            this.labelStep1.Location = new System.Drawing.Point(461, 209);
            this.labelStep1.Name = "labelStep1";
            this.labelStep1.Size = new System.Drawing.Size(473, 85);
            this.labelStep1.TabIndex = 32;
            this.labelStep1.Text = "ขั้นที่ 1:  นำต้นฉบับใบนำฝากสินค้า                           \r\nมอบให้ผู้ประกอบการ 1 ใบและสำเนาใบนำฝากฯ     \r\nให้พนักงานเก็บไว้เพื่อตรวจสอบ";
            // 
            // labelBarcode
            // 
            this.labelBarcode.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelBarcode.Font = new System.Drawing.Font("Calibri", 15.1F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelBarcode.ForeColor = System.Drawing.Color.Black;
            this.labelBarcode.Location = new System.Drawing.Point(464, 91);
            this.labelBarcode.Name = "labelBarcode";
            this.labelBarcode.Size = new System.Drawing.Size(82, 26);
            this.labelBarcode.TabIndex = 31;
            this.labelBarcode.Text = "บาร์โค้ด:";
            // 
            // dgvConsignment
            // 
            this.dgvConsignment.AllowUserToAddRows = false;
            this.dgvConsignment.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.dgvConsignment.BackgroundColor = System.Drawing.Color.White;
            this.dgvConsignment.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvConsignment.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.No,
            this.ConsignmentNo,
            this.Box,
            this.Delete,
            this.senderName,
            this.recipientName});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Calibri", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvConsignment.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgvConsignment.Location = new System.Drawing.Point(12, 119);
            this.dgvConsignment.Name = "dgvConsignment";
            this.dgvConsignment.Size = new System.Drawing.Size(443, 357);
            this.dgvConsignment.TabIndex = 30;
            // 
            // No
            // 
            this.No.HeaderText = "จำนวน";
            this.No.Name = "No";
            this.No.Width = 70;
            // 
            // ConsignmentNo
            // 
            this.ConsignmentNo.HeaderText = "รายการ";
            this.ConsignmentNo.Name = "ConsignmentNo";
            this.ConsignmentNo.Width = 200;
            // 
            // Box
            // 
            this.Box.HeaderText = "กล่อง";
            this.Box.Name = "Box";
            this.Box.Width = 70;
            // 
            // Delete
            // 
            this.Delete.HeaderText = "ลบ";
            this.Delete.Name = "Delete";
            this.Delete.Text = "ลบ";
            this.Delete.Width = 60;
            // 
            // senderName
            // 
            this.senderName.HeaderText = "senderName";
            this.senderName.Name = "senderName";
            this.senderName.Visible = false;
            // 
            // recipientName
            // 
            this.recipientName.HeaderText = "recipientName";
            this.recipientName.Name = "recipientName";
            this.recipientName.Visible = false;
            // 
            // txtScanBarcode
            // 
            this.txtScanBarcode.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtScanBarcode.Font = new System.Drawing.Font("Microsoft Sans Serif", 28F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.txtScanBarcode.Location = new System.Drawing.Point(461, 119);
            this.txtScanBarcode.Name = "txtScanBarcode";
            this.txtScanBarcode.Size = new System.Drawing.Size(535, 50);
            this.txtScanBarcode.TabIndex = 26;
            this.txtScanBarcode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtScanBarcode_KeyPress);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pictureBox1.Image = global::DropOff_EDI_Connect.Properties.Resources.icon_4_01_1;
            this.pictureBox1.Location = new System.Drawing.Point(604, 177);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(392, 379);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 29;
            this.pictureBox1.TabStop = false;
            // 
            // btnConfirm
            // 
            this.btnConfirm.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnConfirm.BackColor = System.Drawing.Color.Gray;
            this.btnConfirm.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnConfirm.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(237, 109, 0);
            this.btnConfirm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnConfirm.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btnConfirm.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnConfirm.Location = new System.Drawing.Point(59, 511);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(358, 45);
            this.btnConfirm.TabIndex = 28;
            this.btnConfirm.Text = "ยืนยันและพิมพ์ใบนำฝาก";
            this.btnConfirm.UseVisualStyleBackColor = false;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label1.Font = new System.Drawing.Font("Calibri", 15.1F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(13, 90);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(156, 26);
            this.label1.TabIndex = 37;
            this.label1.Text = "หมายเลข Booking:";
            // 
            // lblBookingNo
            // 
            this.lblBookingNo.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblBookingNo.Font = new System.Drawing.Font("Calibri", 15.1F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBookingNo.ForeColor = System.Drawing.Color.Black;
            this.lblBookingNo.Location = new System.Drawing.Point(168, 90);
            this.lblBookingNo.Name = "lblBookingNo";
            this.lblBookingNo.Size = new System.Drawing.Size(146, 26);
            this.lblBookingNo.TabIndex = 38;
            this.lblBookingNo.Text = "lblBookingNo";
            // 
            // labelHead
            // 
            this.labelHead.AutoSize = true;
            this.labelHead.Font = new System.Drawing.Font("Calibri", 24.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelHead.ForeColor = System.Drawing.Color.Black;
            this.labelHead.Location = new System.Drawing.Point(82, 11);
            this.labelHead.Name = "labelHead";
            this.labelHead.Size = new System.Drawing.Size(180, 40);
            this.labelHead.TabIndex = 10;
            this.labelHead.Text = "จำนวนรายการ:";
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(237, 109, 0);
            this.btnClose.BackgroundImage = global::DropOff_EDI_Connect.Properties.Resources._2_01;
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(237, 109, 0);
            this.btnClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(237, 109, 0);
            this.btnClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(237, 109, 0);
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Location = new System.Drawing.Point(15, 5);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(60, 60);
            this.btnClose.TabIndex = 10;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.FromArgb(237, 109, 0);
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Controls.Add(this.labelHead);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1350, 70);
            this.panel1.TabIndex = 27;
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label2.Font = new System.Drawing.Font("Calibri", 15.1F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(311, 90);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 26);
            this.label2.TabIndex = 39;
            this.label2.Text = "จำนวน:";
            // 
            // lblTotal
            // 
            this.lblTotal.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblTotal.Font = new System.Drawing.Font("Calibri", 15.1F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotal.ForeColor = System.Drawing.Color.Black;
            this.lblTotal.Location = new System.Drawing.Point(382, 90);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(73, 26);
            this.lblTotal.TabIndex = 40;
            this.lblTotal.Text = "lblTotal";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(461, 352);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(312, 204);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 41;
            this.pictureBox2.TabStop = false;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label3.BackColor = System.Drawing.Color.White;
            this.label3.Font = new System.Drawing.Font("Calibri", 15.1F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(468, 359);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(96, 31);
            this.label3.TabIndex = 32;
            this.label3.Text = "PARTNER";
            // 
            // pictureBox3
            // 
            this.pictureBox3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pictureBox3.BackColor = System.Drawing.Color.White;
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new System.Drawing.Point(473, 393);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(125, 45);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox3.TabIndex = 42;
            this.pictureBox3.TabStop = false;
            // 
            // frmOrderGrab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(237, 109, 0);
            this.ClientSize = new System.Drawing.Size(1008, 730);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.lblTotal);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblBookingNo);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pictureBoxProgress);
            this.Controls.Add(this.labelTotal);
            this.Controls.Add(this.labelEmp);
            this.Controls.Add(this.labelStep2);
            this.Controls.Add(this.labelStep1);
            this.Controls.Add(this.labelBarcode);
            this.Controls.Add(this.dgvConsignment);
            this.Controls.Add(this.txtScanBarcode);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.btnConfirm);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmOrderGrab";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmOrderGrab";
            this.Load += new System.EventHandler(this.frmOrderGrab_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxProgress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvConsignment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.PictureBox pictureBoxProgress;
        private System.Windows.Forms.Label labelTotal;
        private System.Windows.Forms.Label labelEmp;
        private System.Windows.Forms.Label labelStep2;
        private System.Windows.Forms.Label labelStep1;
        private System.Windows.Forms.Label labelBarcode;
        private System.Windows.Forms.DataGridView dgvConsignment;
        private System.Windows.Forms.TextBox txtScanBarcode;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button btnConfirm;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblBookingNo;
        private System.Windows.Forms.Label labelHead;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.DataGridViewTextBoxColumn No;
        private System.Windows.Forms.DataGridViewTextBoxColumn ConsignmentNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn Box;
        private System.Windows.Forms.DataGridViewButtonColumn Delete;
        private System.Windows.Forms.DataGridViewTextBoxColumn senderName;
        private System.Windows.Forms.DataGridViewTextBoxColumn recipientName;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.PictureBox pictureBox3;
    }
}
