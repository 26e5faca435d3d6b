namespace DropOff_EDI_Connect.Views
{
    partial class frmQueueNF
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelHead = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnQueueA = new System.Windows.Forms.Button();
            this.btnQueueB = new System.Windows.Forms.Button();
            this.pictureBoxProgressQA = new System.Windows.Forms.PictureBox();
            this.pictureBoxProgressQB = new System.Windows.Forms.PictureBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxProgressQA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxProgressQB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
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
            this.panel1.Size = new System.Drawing.Size(1008, 70);
            this.panel1.TabIndex = 0;
            // 
            // labelHead
            // 
            this.labelHead.Font = new System.Drawing.Font("Microsoft Sans Serif", 24.75F);
            this.labelHead.ForeColor = System.Drawing.Color.White;
            this.labelHead.Location = new System.Drawing.Point(81, 11);
            this.labelHead.Name = "labelHead";
            this.labelHead.Size = new System.Drawing.Size(880, 50);
            this.labelHead.TabIndex = 1;
            this.labelHead.Text = "กลับหน้านำฝากสินค้า :";
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.btnClose.BackgroundImage = global::DropOff_EDI_Connect.Properties.Resources._2_01;
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Location = new System.Drawing.Point(15, 5);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(60, 60);
            this.btnClose.TabIndex = 0;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnQueueA
            // 
            this.btnQueueA.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnQueueA.BackgroundImage = global::DropOff_EDI_Connect.Properties.Resources.QQ1_5;
            this.btnQueueA.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnQueueA.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnQueueA.FlatAppearance.BorderSize = 0;
            this.btnQueueA.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnQueueA.Location = new System.Drawing.Point(226, 88);
            this.btnQueueA.Name = "btnQueueA";
            this.btnQueueA.Size = new System.Drawing.Size(240, 280);
            this.btnQueueA.TabIndex = 2;
            this.btnQueueA.UseVisualStyleBackColor = false;
            this.btnQueueA.Click += new System.EventHandler(this.btnQueueA_Click);
            // 
            // btnQueueB
            // 
            this.btnQueueB.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnQueueB.BackgroundImage = global::DropOff_EDI_Connect.Properties.Resources.QQ6;
            this.btnQueueB.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnQueueB.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnQueueB.FlatAppearance.BorderSize = 0;
            this.btnQueueB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnQueueB.Location = new System.Drawing.Point(542, 88);
            this.btnQueueB.Name = "btnQueueB";
            this.btnQueueB.Size = new System.Drawing.Size(240, 280);
            this.btnQueueB.TabIndex = 3;
            this.btnQueueB.UseVisualStyleBackColor = false;
            this.btnQueueB.Click += new System.EventHandler(this.btnQueueB_Click);
            // 
            // pictureBoxProgressQA
            // 
            this.pictureBoxProgressQA.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pictureBoxProgressQA.BackColor = System.Drawing.Color.White;
            this.pictureBoxProgressQA.Image = global::DropOff_EDI_Connect.Properties.Resources.loading;
            this.pictureBoxProgressQA.Location = new System.Drawing.Point(296, 243);
            this.pictureBoxProgressQA.Name = "pictureBoxProgressQA";
            this.pictureBoxProgressQA.Size = new System.Drawing.Size(100, 100);
            this.pictureBoxProgressQA.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxProgressQA.TabStop = false;
            // 
            // pictureBoxProgressQB
            // 
            this.pictureBoxProgressQB.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pictureBoxProgressQB.BackColor = System.Drawing.Color.White;
            this.pictureBoxProgressQB.Image = global::DropOff_EDI_Connect.Properties.Resources.loading;
            this.pictureBoxProgressQB.Location = new System.Drawing.Point(612, 243);
            this.pictureBoxProgressQB.Name = "pictureBoxProgressQB";
            this.pictureBoxProgressQB.Size = new System.Drawing.Size(100, 100);
            this.pictureBoxProgressQB.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxProgressQB.TabStop = false;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pictureBox4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.pictureBox4.Location = new System.Drawing.Point(70, 400);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(877, 266);
            this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox4.TabStop = false;
            // 
            // frmQueueNF
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.ClientSize = new System.Drawing.Size(1008, 730);
            this.Controls.Add(this.pictureBoxProgressQA);
            this.Controls.Add(this.pictureBoxProgressQB);
            this.Controls.Add(this.pictureBox4);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnQueueB);
            this.Controls.Add(this.btnQueueA);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmQueueNF";
            this.Text = "Queue";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmQueueNF_FormClosed);
            this.Load += new System.EventHandler(this.frmQueueNF_Load);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxProgressQA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxProgressQB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label labelHead;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnQueueA;
        private System.Windows.Forms.Button btnQueueB;
        private System.Windows.Forms.PictureBox pictureBoxProgressQA;
        private System.Windows.Forms.PictureBox pictureBoxProgressQB;
        private System.Windows.Forms.PictureBox pictureBox4;
    }
}
