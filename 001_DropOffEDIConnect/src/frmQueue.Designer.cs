namespace DropOff_EDI_Connect
{
    partial class frmQueue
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmQueue));
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelHead = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.pictureBoxProgressQC = new System.Windows.Forms.PictureBox();
            this.pictureBoxProgressQB = new System.Windows.Forms.PictureBox();
            this.pictureBoxProgressQA = new System.Windows.Forms.PictureBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.btnQueueF = new System.Windows.Forms.Button();
            this.btnQueueB = new System.Windows.Forms.Button();
            this.btnQueueA = new System.Windows.Forms.Button();
            this.pictureBoxProgressQD = new System.Windows.Forms.PictureBox();
            this.btnQueueE = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxProgressQC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxProgressQB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxProgressQA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxProgressQD)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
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
            this.labelHead.Font = new System.Drawing.Font("Calibri", 24.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelHead.ForeColor = System.Drawing.Color.Black;
            this.labelHead.Location = new System.Drawing.Point(81, 11);
            this.labelHead.Name = "labelHead";
            this.labelHead.Size = new System.Drawing.Size(320, 46);
            this.labelHead.TabIndex = 2;
            this.labelHead.Text = "กลับหน้านำฝากสินค้า :";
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
            this.btnClose.TabIndex = 0;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // pictureBoxProgressQC
            // 
            this.pictureBoxProgressQC.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pictureBoxProgressQC.BackColor = System.Drawing.Color.White;
            this.pictureBoxProgressQC.Image = global::DropOff_EDI_Connect.Properties.Resources.loading;
            this.pictureBoxProgressQC.Location = new System.Drawing.Point(368, 218);
            this.pictureBoxProgressQC.Name = "pictureBoxProgressQC";
            this.pictureBoxProgressQC.Size = new System.Drawing.Size(65, 65);
            this.pictureBoxProgressQC.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxProgressQC.TabIndex = 24;
            this.pictureBoxProgressQC.TabStop = false;
            // 
            // pictureBoxProgressQB
            // 
            this.pictureBoxProgressQB.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pictureBoxProgressQB.BackColor = System.Drawing.Color.White;
            this.pictureBoxProgressQB.Image = global::DropOff_EDI_Connect.Properties.Resources.loading;
            this.pictureBoxProgressQB.Location = new System.Drawing.Point(804, 218);
            this.pictureBoxProgressQB.Name = "pictureBoxProgressQB";
            this.pictureBoxProgressQB.Size = new System.Drawing.Size(65, 65);
            this.pictureBoxProgressQB.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxProgressQB.TabIndex = 23;
            this.pictureBoxProgressQB.TabStop = false;
            // 
            // pictureBoxProgressQA
            // 
            this.pictureBoxProgressQA.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pictureBoxProgressQA.BackColor = System.Drawing.Color.White;
            this.pictureBoxProgressQA.Image = global::DropOff_EDI_Connect.Properties.Resources.loading;
            this.pictureBoxProgressQA.Location = new System.Drawing.Point(593, 218);
            this.pictureBoxProgressQA.Name = "pictureBoxProgressQA";
            this.pictureBoxProgressQA.Size = new System.Drawing.Size(65, 65);
            this.pictureBoxProgressQA.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxProgressQA.TabIndex = 22;
            this.pictureBoxProgressQA.TabStop = false;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pictureBox4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.pictureBox4.Location = new System.Drawing.Point(70, 400);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(877, 266);
            this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox4.TabIndex = 21;
            this.pictureBox4.TabStop = false;
            // 
            // btnQueueF
            // 
            this.btnQueueF.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnQueueF.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.btnQueueF.BackgroundImage = global::DropOff_EDI_Connect.Properties.Resources.QQ_FT;
            this.btnQueueF.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnQueueF.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnQueueF.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.btnQueueF.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.btnQueueF.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.btnQueueF.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnQueueF.Font = new System.Drawing.Font("Microsoft Sans Serif", 50F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btnQueueF.ForeColor = System.Drawing.Color.DimGray;
            this.btnQueueF.Location = new System.Drawing.Point(316, 135);
            this.btnQueueF.Name = "btnQueueF";
            this.btnQueueF.Size = new System.Drawing.Size(177, 210);
            this.btnQueueF.TabIndex = 8;
            this.btnQueueF.UseVisualStyleBackColor = false;
            this.btnQueueF.Click += new System.EventHandler(this.btnQueueF_Click);
            // 
            // btnQueueB
            // 
            this.btnQueueB.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnQueueB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.btnQueueB.BackgroundImage = global::DropOff_EDI_Connect.Properties.Resources.QQ6;
            this.btnQueueB.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnQueueB.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnQueueB.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.btnQueueB.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.btnQueueB.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.btnQueueB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnQueueB.Font = new System.Drawing.Font("Microsoft Sans Serif", 50F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btnQueueB.ForeColor = System.Drawing.Color.DimGray;
            this.btnQueueB.Location = new System.Drawing.Point(750, 135);
            this.btnQueueB.Name = "btnQueueB";
            this.btnQueueB.Size = new System.Drawing.Size(177, 210);
            this.btnQueueB.TabIndex = 1;
            this.btnQueueB.UseVisualStyleBackColor = false;
            this.btnQueueB.Click += new System.EventHandler(this.btnQueueB_Click);
            // 
            // btnQueueA
            // 
            this.btnQueueA.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnQueueA.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.btnQueueA.BackgroundImage = global::DropOff_EDI_Connect.Properties.Resources.QQ1_5;
            this.btnQueueA.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnQueueA.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnQueueA.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.btnQueueA.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.btnQueueA.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.btnQueueA.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnQueueA.Font = new System.Drawing.Font("Microsoft Sans Serif", 50F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btnQueueA.ForeColor = System.Drawing.Color.DimGray;
            this.btnQueueA.Location = new System.Drawing.Point(532, 135);
            this.btnQueueA.Name = "btnQueueA";
            this.btnQueueA.Size = new System.Drawing.Size(177, 210);
            this.btnQueueA.TabIndex = 0;
            this.btnQueueA.UseVisualStyleBackColor = false;
            this.btnQueueA.Click += new System.EventHandler(this.btnQueueA_Click);
            // 
            // pictureBoxProgressQD
            // 
            this.pictureBoxProgressQD.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pictureBoxProgressQD.BackColor = System.Drawing.Color.White;
            this.pictureBoxProgressQD.Image = global::DropOff_EDI_Connect.Properties.Resources.loading;
            this.pictureBoxProgressQD.Location = new System.Drawing.Point(140, 218);
            this.pictureBoxProgressQD.Name = "pictureBoxProgressQD";
            this.pictureBoxProgressQD.Size = new System.Drawing.Size(65, 65);
            this.pictureBoxProgressQD.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxProgressQD.TabIndex = 28;
            this.pictureBoxProgressQD.TabStop = false;
            // 
            // btnQueueE
            // 
            this.btnQueueE.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnQueueE.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.btnQueueE.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnQueueE.BackgroundImage")));
            this.btnQueueE.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnQueueE.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnQueueE.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.btnQueueE.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.btnQueueE.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.btnQueueE.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnQueueE.Font = new System.Drawing.Font("Microsoft Sans Serif", 50F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btnQueueE.ForeColor = System.Drawing.Color.DimGray;
            this.btnQueueE.Location = new System.Drawing.Point(88, 135);
            this.btnQueueE.Name = "btnQueueE";
            this.btnQueueE.Size = new System.Drawing.Size(177, 210);
            this.btnQueueE.TabIndex = 27;
            this.btnQueueE.UseVisualStyleBackColor = false;
            this.btnQueueE.Click += new System.EventHandler(this.btnQueueE_Click);
            // 
            // frmQueue
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.ClientSize = new System.Drawing.Size(1008, 730);
            this.Controls.Add(this.pictureBoxProgressQD);
            this.Controls.Add(this.btnQueueE);
            this.Controls.Add(this.pictureBoxProgressQC);
            this.Controls.Add(this.pictureBoxProgressQB);
            this.Controls.Add(this.pictureBoxProgressQA);
            this.Controls.Add(this.pictureBox4);
            this.Controls.Add(this.btnQueueF);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnQueueB);
            this.Controls.Add(this.btnQueueA);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmQueue";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Queue";
            this.TransparencyKey = System.Drawing.Color.White;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmQueue_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmQueue_FormClosed);
            this.Load += new System.EventHandler(this.frmQueue_Load);
            this.Shown += new System.EventHandler(this.frmQueue_Shown);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxProgressQC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxProgressQB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxProgressQA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxProgressQD)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnQueueA;
        private System.Windows.Forms.Button btnQueueB;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnQueueF;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.Label labelHead;
        private System.Windows.Forms.PictureBox pictureBoxProgressQA;
        private System.Windows.Forms.PictureBox pictureBoxProgressQB;
        private System.Windows.Forms.PictureBox pictureBoxProgressQC;
        private System.Windows.Forms.PictureBox pictureBoxProgressQD;
        private System.Windows.Forms.Button btnQueueE;
    }
}
