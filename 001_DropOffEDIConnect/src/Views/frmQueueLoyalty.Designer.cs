namespace DropOff_EDI_Connect.Views
{
    partial class frmQueueLoyalty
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelHead = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnQueueLoyalty = new System.Windows.Forms.Button();
            this.btnQueueB = new System.Windows.Forms.Button();
            this.btnQueueC = new System.Windows.Forms.Button();
            this.btnQueueF = new System.Windows.Forms.Button();
            this.btnQueueE = new System.Windows.Forms.Button();
            this.btnQueueD = new System.Windows.Forms.Button();
            this.pictureBoxProgress = new System.Windows.Forms.PictureBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxProgress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.panel1.Controls.Add(this.labelHead);
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1350, 70);
            this.panel1.TabIndex = 7;
            // 
            // labelHead
            // 
            this.labelHead.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular);
            this.labelHead.ForeColor = System.Drawing.Color.White;
            this.labelHead.Location = new System.Drawing.Point(81, 11);
            this.labelHead.Name = "labelHead";
            this.labelHead.Size = new System.Drawing.Size(400, 46);
            this.labelHead.TabIndex = 2;
            this.labelHead.Text = "กลับหน้านำฝากสินค้า :";
            this.labelHead.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnClose
            // 
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold);
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.Location = new System.Drawing.Point(15, 5);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(60, 60);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "<";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnQueueLoyalty
            // 
            this.btnQueueLoyalty.BackColor = System.Drawing.Color.White;
            this.btnQueueLoyalty.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnQueueLoyalty.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnQueueLoyalty.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Bold);
            this.btnQueueLoyalty.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.btnQueueLoyalty.Location = new System.Drawing.Point(40, 90);
            this.btnQueueLoyalty.Name = "btnQueueLoyalty";
            this.btnQueueLoyalty.Size = new System.Drawing.Size(880, 100);
            this.btnQueueLoyalty.TabIndex = 1;
            this.btnQueueLoyalty.Text = "สมาชิก Jalratro Club";
            this.btnQueueLoyalty.UseVisualStyleBackColor = false;
            this.btnQueueLoyalty.Click += new System.EventHandler(this.btnQueueLoyalty_Click);
            // 
            // btnQueueB
            // 
            this.btnQueueB.BackColor = System.Drawing.Color.White;
            this.btnQueueB.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnQueueB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnQueueB.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold);
            this.btnQueueB.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.btnQueueB.Location = new System.Drawing.Point(40, 210);
            this.btnQueueB.Name = "btnQueueB";
            this.btnQueueB.Size = new System.Drawing.Size(160, 170);
            this.btnQueueB.TabIndex = 2;
            this.btnQueueB.Text = "พัสดุ 1-5 กล่อง";
            this.btnQueueB.UseVisualStyleBackColor = false;
            this.btnQueueB.Click += new System.EventHandler(this.btnQueueB_Click);
            // 
            // btnQueueC
            // 
            this.btnQueueC.BackColor = System.Drawing.Color.White;
            this.btnQueueC.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnQueueC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnQueueC.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold);
            this.btnQueueC.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.btnQueueC.Location = new System.Drawing.Point(220, 210);
            this.btnQueueC.Name = "btnQueueC";
            this.btnQueueC.Size = new System.Drawing.Size(160, 170);
            this.btnQueueC.TabIndex = 3;
            this.btnQueueC.Text = "พัสดุ 6 กล่องขึ้นไป";
            this.btnQueueC.UseVisualStyleBackColor = false;
            this.btnQueueC.Click += new System.EventHandler(this.btnQueueC_Click);
            // 
            // btnQueueF
            // 
            this.btnQueueF.BackColor = System.Drawing.Color.White;
            this.btnQueueF.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnQueueF.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnQueueF.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold);
            this.btnQueueF.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.btnQueueF.Location = new System.Drawing.Point(400, 210);
            this.btnQueueF.Name = "btnQueueF";
            this.btnQueueF.Size = new System.Drawing.Size(160, 170);
            this.btnQueueF.TabIndex = 4;
            this.btnQueueF.Text = "Fast Lane";
            this.btnQueueF.UseVisualStyleBackColor = false;
            this.btnQueueF.Click += new System.EventHandler(this.btnQueueF_Click);
            // 
            // btnQueueE
            // 
            this.btnQueueE.BackColor = System.Drawing.Color.White;
            this.btnQueueE.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnQueueE.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnQueueE.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold);
            this.btnQueueE.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.btnQueueE.Location = new System.Drawing.Point(580, 210);
            this.btnQueueE.Name = "btnQueueE";
            this.btnQueueE.Size = new System.Drawing.Size(160, 170);
            this.btnQueueE.TabIndex = 5;
            this.btnQueueE.Text = "Easy Ship";
            this.btnQueueE.UseVisualStyleBackColor = false;
            this.btnQueueE.Click += new System.EventHandler(this.btnQueueE_Click);
            // 
            // btnQueueD
            // 
            this.btnQueueD.BackColor = System.Drawing.Color.White;
            this.btnQueueD.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnQueueD.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnQueueD.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold);
            this.btnQueueD.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.btnQueueD.Location = new System.Drawing.Point(760, 210);
            this.btnQueueD.Name = "btnQueueD";
            this.btnQueueD.Size = new System.Drawing.Size(160, 170);
            this.btnQueueD.TabIndex = 6;
            this.btnQueueD.Text = "Drop Off";
            this.btnQueueD.UseVisualStyleBackColor = false;
            this.btnQueueD.Click += new System.EventHandler(this.btnQueueD_Click);
            // 
            // pictureBoxProgress
            // 
            this.pictureBoxProgress.BackColor = System.Drawing.Color.White;
            this.pictureBoxProgress.Image = global::DropOff_EDI_Connect.Properties.Resources.loading;
            this.pictureBoxProgress.Location = new System.Drawing.Point(87, 262);
            this.pictureBoxProgress.Name = "pictureBoxProgress";
            this.pictureBoxProgress.Size = new System.Drawing.Size(65, 65);
            this.pictureBoxProgress.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxProgress.TabIndex = 22;
            this.pictureBoxProgress.TabStop = false;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Location = new System.Drawing.Point(40, 400);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(880, 266);
            this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox4.TabIndex = 21;
            this.pictureBox4.TabStop = false;
            // 
            // frmQueueLoyalty
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(138)))), ((int)(((byte)(67)))));
            this.ClientSize = new System.Drawing.Size(960, 700);
            this.Controls.Add(this.pictureBox4);
            this.Controls.Add(this.pictureBoxProgress);
            this.Controls.Add(this.btnQueueD);
            this.Controls.Add(this.btnQueueE);
            this.Controls.Add(this.btnQueueF);
            this.Controls.Add(this.btnQueueC);
            this.Controls.Add(this.btnQueueB);
            this.Controls.Add(this.btnQueueLoyalty);
            this.Controls.Add(this.panel1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmQueueLoyalty";
            this.Text = "Queue";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmQueueLoyalty_FormClosed);
            this.Load += new System.EventHandler(this.frmQueueLoyalty_Load);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxProgress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label labelHead;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnQueueLoyalty;
        private System.Windows.Forms.Button btnQueueB;
        private System.Windows.Forms.Button btnQueueC;
        private System.Windows.Forms.Button btnQueueF;
        private System.Windows.Forms.Button btnQueueE;
        private System.Windows.Forms.Button btnQueueD;
        private System.Windows.Forms.PictureBox pictureBoxProgress;
        private System.Windows.Forms.PictureBox pictureBox4;
    }
}
