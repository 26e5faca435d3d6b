namespace DropOff_EDI_Connect.Views
{
    partial class frmHome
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
            this.btnDropOff = new System.Windows.Forms.Button();
            this.btnQueue = new System.Windows.Forms.Button();
            this.btnDropOffKF = new System.Windows.Forms.Button();
            this.btnStaff = new System.Windows.Forms.Button();
            this.btnSelfDrop = new System.Windows.Forms.Button();
            this.btnThai = new System.Windows.Forms.Button();
            this.btnEnglish = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelHead
            // 
            this.labelHead.Font = new System.Drawing.Font("Microsoft Sans Serif", 27.75F, System.Drawing.FontStyle.Bold);
            this.labelHead.ForeColor = System.Drawing.Color.White;
            this.labelHead.Location = new System.Drawing.Point(40, 60);
            this.labelHead.Name = "labelHead";
            this.labelHead.Size = new System.Drawing.Size(900, 70);
            this.labelHead.TabIndex = 0;
            this.labelHead.Text = "ยินดีต้อนรับ";
            // 
            // btnDropOff
            // 
            this.btnDropOff.BackColor = System.Drawing.Color.White;
            this.btnDropOff.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDropOff.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Bold);
            this.btnDropOff.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.btnDropOff.Location = new System.Drawing.Point(40, 180);
            this.btnDropOff.Name = "btnDropOff";
            this.btnDropOff.Size = new System.Drawing.Size(420, 200);
            this.btnDropOff.TabIndex = 1;
            this.btnDropOff.Text = "ส่งพัสดุ";
            this.btnDropOff.UseVisualStyleBackColor = false;
            this.btnDropOff.Click += new System.EventHandler(this.btnDropOff_Click);
            // 
            // btnQueue
            // 
            this.btnQueue.BackColor = System.Drawing.Color.White;
            this.btnQueue.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnQueue.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Bold);
            this.btnQueue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.btnQueue.Location = new System.Drawing.Point(500, 180);
            this.btnQueue.Name = "btnQueue";
            this.btnQueue.Size = new System.Drawing.Size(420, 200);
            this.btnQueue.TabIndex = 2;
            this.btnQueue.Text = "รับบัตรคิว";
            this.btnQueue.UseVisualStyleBackColor = false;
            this.btnQueue.Click += new System.EventHandler(this.btnQueue_Click);
            // 
            // btnDropOffKF
            // 
            this.btnDropOffKF.BackColor = System.Drawing.Color.White;
            this.btnDropOffKF.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDropOffKF.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Bold);
            this.btnDropOffKF.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.btnDropOffKF.Location = new System.Drawing.Point(40, 410);
            this.btnDropOffKF.Name = "btnDropOffKF";
            this.btnDropOffKF.Size = new System.Drawing.Size(420, 160);
            this.btnDropOffKF.TabIndex = 3;
            this.btnDropOffKF.Text = "นำส่งพัสดุ Jalratro Friends";
            this.btnDropOffKF.UseVisualStyleBackColor = false;
            this.btnDropOffKF.Click += new System.EventHandler(this.btnDropOffKF_Click);
            // 
            // btnSelfDrop
            // 
            this.btnSelfDrop.BackColor = System.Drawing.Color.White;
            this.btnSelfDrop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelfDrop.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Bold);
            this.btnSelfDrop.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.btnSelfDrop.Location = new System.Drawing.Point(500, 410);
            this.btnSelfDrop.Name = "btnSelfDrop";
            this.btnSelfDrop.Size = new System.Drawing.Size(420, 160);
            this.btnSelfDrop.TabIndex = 7;
            this.btnSelfDrop.Text = "นำฝากพัสดุที่บันทึกไว้";
            this.btnSelfDrop.UseVisualStyleBackColor = false;
            this.btnSelfDrop.Click += new System.EventHandler(this.btnSelfDrop_Click);
            // 
            // btnStaff
            // 
            this.btnStaff.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnStaff.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold);
            this.btnStaff.ForeColor = System.Drawing.Color.White;
            this.btnStaff.Location = new System.Drawing.Point(40, 620);
            this.btnStaff.Name = "btnStaff";
            this.btnStaff.Size = new System.Drawing.Size(180, 50);
            this.btnStaff.TabIndex = 4;
            this.btnStaff.Text = "เจ้าหน้าที่";
            this.btnStaff.Click += new System.EventHandler(this.btnStaff_Click);
            // 
            // btnThai
            // 
            this.btnThai.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnThai.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold);
            this.btnThai.ForeColor = System.Drawing.Color.White;
            this.btnThai.Location = new System.Drawing.Point(660, 620);
            this.btnThai.Name = "btnThai";
            this.btnThai.Size = new System.Drawing.Size(120, 50);
            this.btnThai.TabIndex = 5;
            this.btnThai.Text = "ไทย";
            this.btnThai.Click += new System.EventHandler(this.btnLanguage_Click);
            // 
            // btnEnglish
            // 
            this.btnEnglish.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEnglish.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold);
            this.btnEnglish.ForeColor = System.Drawing.Color.White;
            this.btnEnglish.Location = new System.Drawing.Point(800, 620);
            this.btnEnglish.Name = "btnEnglish";
            this.btnEnglish.Size = new System.Drawing.Size(120, 50);
            this.btnEnglish.TabIndex = 6;
            this.btnEnglish.Text = "English";
            this.btnEnglish.Click += new System.EventHandler(this.btnLanguage_Click);
            // 
            // frmHome
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.ClientSize = new System.Drawing.Size(960, 700);
            this.Controls.Add(this.btnEnglish);
            this.Controls.Add(this.btnThai);
            this.Controls.Add(this.btnStaff);
            this.Controls.Add(this.btnSelfDrop);
            this.Controls.Add(this.btnDropOffKF);
            this.Controls.Add(this.btnQueue);
            this.Controls.Add(this.btnDropOff);
            this.Controls.Add(this.labelHead);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmHome";
            this.Text = "frmHome";
            this.Load += new System.EventHandler(this.frmHome_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label labelHead;
        private System.Windows.Forms.Button btnDropOff;
        private System.Windows.Forms.Button btnQueue;
        private System.Windows.Forms.Button btnDropOffKF;
        private System.Windows.Forms.Button btnStaff;
        private System.Windows.Forms.Button btnSelfDrop;
        private System.Windows.Forms.Button btnThai;
        private System.Windows.Forms.Button btnEnglish;
    }
}
