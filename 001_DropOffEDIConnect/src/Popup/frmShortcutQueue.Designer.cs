namespace DropOff_EDI_Connect.Popup
{
    partial class frmShortcutQueue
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
            this.btnELabel = new System.Windows.Forms.Button();
            this.btnLess5Box = new System.Windows.Forms.Button();
            this.btnMore5Box = new System.Windows.Forms.Button();
            this.btnSCL = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelHead
            // 
            this.labelHead.Font = new System.Drawing.Font("Microsoft Sans Serif", 22F, System.Drawing.FontStyle.Bold);
            this.labelHead.ForeColor = System.Drawing.Color.White;
            this.labelHead.Location = new System.Drawing.Point(0, 0);
            this.labelHead.Size = new System.Drawing.Size(484, 60);
            this.labelHead.Text = "เลือกประเภทบัตรคิว";
            this.labelHead.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelHead.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.labelHead.Name = "labelHead";
            this.labelHead.TabIndex = 0;
            // 
            // btnELabel
            // 
            this.btnELabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.btnELabel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnELabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold);
            this.btnELabel.ForeColor = System.Drawing.Color.White;
            this.btnELabel.Location = new System.Drawing.Point(40, 80);
            this.btnELabel.Size = new System.Drawing.Size(404, 70);
            this.btnELabel.Text = "ลูกค้า e-Label";
            this.btnELabel.UseVisualStyleBackColor = false;
            this.btnELabel.Name = "btnELabel";
            this.btnELabel.TabIndex = 1;
            this.btnELabel.Click += new System.EventHandler(this.btnELabel_Click);
            // 
            // btnLess5Box
            // 
            this.btnLess5Box.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.btnLess5Box.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLess5Box.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold);
            this.btnLess5Box.ForeColor = System.Drawing.Color.White;
            this.btnLess5Box.Location = new System.Drawing.Point(40, 160);
            this.btnLess5Box.Size = new System.Drawing.Size(404, 70);
            this.btnLess5Box.Text = "พัสดุ 1-5 กล่อง";
            this.btnLess5Box.UseVisualStyleBackColor = false;
            this.btnLess5Box.Name = "btnLess5Box";
            this.btnLess5Box.TabIndex = 2;
            this.btnLess5Box.Click += new System.EventHandler(this.btnLess5Box_Click);
            // 
            // btnMore5Box
            // 
            this.btnMore5Box.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.btnMore5Box.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMore5Box.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold);
            this.btnMore5Box.ForeColor = System.Drawing.Color.White;
            this.btnMore5Box.Location = new System.Drawing.Point(40, 240);
            this.btnMore5Box.Size = new System.Drawing.Size(404, 70);
            this.btnMore5Box.Text = "พัสดุ 6 กล่องขึ้นไป";
            this.btnMore5Box.UseVisualStyleBackColor = false;
            this.btnMore5Box.Name = "btnMore5Box";
            this.btnMore5Box.TabIndex = 3;
            this.btnMore5Box.Click += new System.EventHandler(this.btnMore5Box_Click);
            // 
            // btnSCL
            // 
            this.btnSCL.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.btnSCL.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSCL.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold);
            this.btnSCL.ForeColor = System.Drawing.Color.White;
            this.btnSCL.Location = new System.Drawing.Point(40, 320);
            this.btnSCL.Size = new System.Drawing.Size(404, 70);
            this.btnSCL.Text = "ลูกค้า SCL";
            this.btnSCL.UseVisualStyleBackColor = false;
            this.btnSCL.Name = "btnSCL";
            this.btnSCL.TabIndex = 4;
            this.btnSCL.Click += new System.EventHandler(this.btnSCL_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Gray;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold);
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.Location = new System.Drawing.Point(142, 395);
            this.btnClose.Size = new System.Drawing.Size(200, 55);
            this.btnClose.Text = "ปิด";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Name = "btnClose";
            this.btnClose.TabIndex = 5;
            // 
            // frmShortcutQueue
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 461);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSCL);
            this.Controls.Add(this.btnMore5Box);
            this.Controls.Add(this.btnLess5Box);
            this.Controls.Add(this.btnELabel);
            this.Controls.Add(this.labelHead);
            this.BackColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Name = "frmShortcutQueue";
            this.Text = "frmShortcutQueue";
            this.Load += new System.EventHandler(this.frmShortcutQueue_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label labelHead;
        private System.Windows.Forms.Button btnELabel;
        private System.Windows.Forms.Button btnLess5Box;
        private System.Windows.Forms.Button btnMore5Box;
        private System.Windows.Forms.Button btnSCL;
        private System.Windows.Forms.Button btnClose;
    }
}
