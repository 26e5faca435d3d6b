namespace DropOff_EDI_Connect
{
    partial class frmResendReceivedDetail
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmResendReceivedDetail));
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.labelHead = new System.Windows.Forms.Label();
            this.labelTotal = new System.Windows.Forms.Label();
            this.labelBarcode = new System.Windows.Forms.Label();
            this.dgvConsignment = new System.Windows.Forms.DataGridView();
            this.txtScanBarcode = new System.Windows.Forms.TextBox();
            this.btnConfirm = new System.Windows.Forms.Button();
            this.lblReceivedNo = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvConsignment)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Controls.Add(this.labelHead);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1350, 70);
            this.panel1.TabIndex = 10;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.btnClose.BackgroundImage = global::DropOff_EDI_Connect.Properties.Resources._2_01;
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.btnClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.btnClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Location = new System.Drawing.Point(15, 5);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(60, 60);
            this.btnClose.TabIndex = 10;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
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
            // labelTotal
            // 
            this.labelTotal.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelTotal.Font = new System.Drawing.Font("Calibri", 21.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTotal.ForeColor = System.Drawing.Color.DimGray;
            this.labelTotal.Location = new System.Drawing.Point(15, 473);
            this.labelTotal.Name = "labelTotal";
            this.labelTotal.Size = new System.Drawing.Size(443, 29);
            this.labelTotal.TabIndex = 23;
            this.labelTotal.Text = "จำนวนกล่อง:0";
            this.labelTotal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelBarcode
            // 
            this.labelBarcode.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelBarcode.Font = new System.Drawing.Font("Calibri", 15.1F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelBarcode.ForeColor = System.Drawing.Color.Black;
            this.labelBarcode.Location = new System.Drawing.Point(467, 85);
            this.labelBarcode.Name = "labelBarcode";
            this.labelBarcode.Size = new System.Drawing.Size(190, 26);
            this.labelBarcode.TabIndex = 22;
            this.labelBarcode.Text = "แสกนหมายเลขใบนำฝาก:";
            // 
            // dgvConsignment
            // 
            this.dgvConsignment.AllowUserToAddRows = false;
            this.dgvConsignment.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.dgvConsignment.BackgroundColor = System.Drawing.Color.White;
            this.dgvConsignment.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvConsignment.Location = new System.Drawing.Point(15, 113);
            this.dgvConsignment.Name = "dgvConsignment";
            this.dgvConsignment.Size = new System.Drawing.Size(443, 357);
            this.dgvConsignment.TabIndex = 21;
            // 
            // txtScanBarcode
            // 
            this.txtScanBarcode.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtScanBarcode.Font = new System.Drawing.Font("Microsoft Sans Serif", 28F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.txtScanBarcode.Location = new System.Drawing.Point(464, 113);
            this.txtScanBarcode.Name = "txtScanBarcode";
            this.txtScanBarcode.Size = new System.Drawing.Size(535, 50);
            this.txtScanBarcode.TabIndex = 0;
            this.txtScanBarcode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtScanBarcode_KeyPress);
            // 
            // btnConfirm
            // 
            this.btnConfirm.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnConfirm.BackColor = System.Drawing.Color.Gray;
            this.btnConfirm.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnConfirm.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.btnConfirm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnConfirm.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btnConfirm.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnConfirm.Location = new System.Drawing.Point(62, 505);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(358, 45);
            this.btnConfirm.TabIndex = 20;
            this.btnConfirm.Text = "ยืนยันการส่งข้อมูล";
            this.btnConfirm.UseVisualStyleBackColor = false;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // lblReceivedNo
            // 
            this.lblReceivedNo.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblReceivedNo.Font = new System.Drawing.Font("Calibri", 15.1F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblReceivedNo.ForeColor = System.Drawing.Color.Black;
            this.lblReceivedNo.Location = new System.Drawing.Point(147, 84);
            this.lblReceivedNo.Name = "lblReceivedNo";
            this.lblReceivedNo.Size = new System.Drawing.Size(311, 26);
            this.lblReceivedNo.TabIndex = 24;
            this.lblReceivedNo.Text = "หมายเลขใบนำฝาก";
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label1.Font = new System.Drawing.Font("Calibri", 15.1F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(16, 84);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(137, 26);
            this.label1.TabIndex = 25;
            this.label1.Text = "หมายเลขใบนำฝาก:";
            // 
            // frmResendReceivedDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.ClientSize = new System.Drawing.Size(1008, 730);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblReceivedNo);
            this.Controls.Add(this.labelTotal);
            this.Controls.Add(this.labelBarcode);
            this.Controls.Add(this.dgvConsignment);
            this.Controls.Add(this.txtScanBarcode);
            this.Controls.Add(this.btnConfirm);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmResendReceivedDetail";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmResendReceivedDetail";
            this.Load += new System.EventHandler(this.frmResendReceivedDetail_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvConsignment)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label labelHead;
        private System.Windows.Forms.Label labelTotal;
        private System.Windows.Forms.Label labelBarcode;
        private System.Windows.Forms.DataGridView dgvConsignment;
        private System.Windows.Forms.TextBox txtScanBarcode;
        private System.Windows.Forms.Button btnConfirm;
        private System.Windows.Forms.Label lblReceivedNo;
        private System.Windows.Forms.Label label1;
    }
}
