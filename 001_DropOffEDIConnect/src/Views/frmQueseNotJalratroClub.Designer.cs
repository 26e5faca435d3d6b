namespace DropOff_EDI_Connect.Views
{
    partial class frmQueseNotJalratroClub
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
            this.labelMessage = new System.Windows.Forms.Label();
            this.btnQueueB = new System.Windows.Forms.Button();
            this.btnQueueC = new System.Windows.Forms.Button();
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
            this.labelHead.Text = "ไม่พบข้อมูลสมาชิก Jalratro Club";
            this.labelHead.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelMessage
            // 
            this.labelMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Regular);
            this.labelMessage.ForeColor = System.Drawing.Color.White;
            this.labelMessage.Location = new System.Drawing.Point(40, 110);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new System.Drawing.Size(880, 120);
            this.labelMessage.TabIndex = 1;
            this.labelMessage.Text = "ท่านยังรับบัตรคิวทั่วไปได้ กรุณาเลือกจำนวนพัสดุ";
            this.labelMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnQueueB
            // 
            this.btnQueueB.BackColor = System.Drawing.Color.White;
            this.btnQueueB.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnQueueB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnQueueB.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Bold);
            this.btnQueueB.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.btnQueueB.Location = new System.Drawing.Point(40, 260);
            this.btnQueueB.Name = "btnQueueB";
            this.btnQueueB.Size = new System.Drawing.Size(420, 200);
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
            this.btnQueueC.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Bold);
            this.btnQueueC.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.btnQueueC.Location = new System.Drawing.Point(500, 260);
            this.btnQueueC.Name = "btnQueueC";
            this.btnQueueC.Size = new System.Drawing.Size(420, 200);
            this.btnQueueC.TabIndex = 3;
            this.btnQueueC.Text = "พัสดุ 6 กล่องขึ้นไป";
            this.btnQueueC.UseVisualStyleBackColor = false;
            this.btnQueueC.Click += new System.EventHandler(this.btnQueueC_Click);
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
            // frmQueseNotJalratroClub
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(138)))), ((int)(((byte)(67)))));
            this.ClientSize = new System.Drawing.Size(960, 700);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnQueueC);
            this.Controls.Add(this.btnQueueB);
            this.Controls.Add(this.labelMessage);
            this.Controls.Add(this.labelHead);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmQueseNotJalratroClub";
            this.Text = "frmQueseNotJalratroClub";
            this.Load += new System.EventHandler(this.frmQueseNotJalratroClub_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labelHead;
        private System.Windows.Forms.Label labelMessage;
        private System.Windows.Forms.Button btnQueueB;
        private System.Windows.Forms.Button btnQueueC;
        private System.Windows.Forms.Button btnClose;
    }
}
