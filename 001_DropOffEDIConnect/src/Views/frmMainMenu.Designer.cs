namespace DropOff_EDI_Connect.Views
{
    partial class frmMainMenu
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
            this.btnOrder = new System.Windows.Forms.Button();
            this.btnGrabToDrop = new System.Windows.Forms.Button();
            this.btnCanceledCon = new System.Windows.Forms.Button();
            this.btnResend = new System.Windows.Forms.Button();
            this.btnReprint = new System.Windows.Forms.Button();
            this.btnSetting = new System.Windows.Forms.Button();
            this.btnHome = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelHead
            // 
            this.labelHead.Font = new System.Drawing.Font("Microsoft Sans Serif", 27.75F, System.Drawing.FontStyle.Bold);
            this.labelHead.ForeColor = System.Drawing.Color.White;
            this.labelHead.Location = new System.Drawing.Point(40, 60);
            this.labelHead.Name = "labelHead";
            this.labelHead.Size = new System.Drawing.Size(700, 60);
            this.labelHead.TabIndex = 0;
            this.labelHead.Text = "เมนูเจ้าหน้าที่";
            // 
            // btnOrder
            // 
            this.btnOrder.BackColor = System.Drawing.Color.White;
            this.btnOrder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOrder.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold);
            this.btnOrder.Location = new System.Drawing.Point(40, 180);
            this.btnOrder.Name = "btnOrder";
            this.btnOrder.Size = new System.Drawing.Size(500, 64);
            this.btnOrder.TabIndex = 1;
            this.btnOrder.Text = "รับพัสดุ";
            this.btnOrder.UseVisualStyleBackColor = false;
            this.btnOrder.Click += new System.EventHandler(this.btnMenu_Click);
            // 
            // btnGrabToDrop
            // 
            this.btnGrabToDrop.BackColor = System.Drawing.Color.White;
            this.btnGrabToDrop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGrabToDrop.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold);
            this.btnGrabToDrop.Location = new System.Drawing.Point(580, 180);
            this.btnGrabToDrop.Name = "btnGrabToDrop";
            this.btnGrabToDrop.Size = new System.Drawing.Size(340, 64);
            this.btnGrabToDrop.TabIndex = 7;
            this.btnGrabToDrop.Text = "นำส่งพัสดุ Grab";
            this.btnGrabToDrop.UseVisualStyleBackColor = false;
            this.btnGrabToDrop.Click += new System.EventHandler(this.btnMenu_Click);
            // 
            // btnCanceledCon
            // 
            this.btnCanceledCon.BackColor = System.Drawing.Color.White;
            this.btnCanceledCon.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCanceledCon.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold);
            this.btnCanceledCon.Location = new System.Drawing.Point(40, 260);
            this.btnCanceledCon.Name = "btnCanceledCon";
            this.btnCanceledCon.Size = new System.Drawing.Size(500, 64);
            this.btnCanceledCon.TabIndex = 2;
            this.btnCanceledCon.Text = "ยกเลิกใบนำฝาก";
            this.btnCanceledCon.UseVisualStyleBackColor = false;
            this.btnCanceledCon.Click += new System.EventHandler(this.btnMenu_Click);
            // 
            // btnResend
            // 
            this.btnResend.BackColor = System.Drawing.Color.White;
            this.btnResend.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnResend.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold);
            this.btnResend.Location = new System.Drawing.Point(40, 340);
            this.btnResend.Name = "btnResend";
            this.btnResend.Size = new System.Drawing.Size(500, 64);
            this.btnResend.TabIndex = 3;
            this.btnResend.Text = "ส่งข้อมูลใบนำฝากอีกครั้ง";
            this.btnResend.UseVisualStyleBackColor = false;
            this.btnResend.Click += new System.EventHandler(this.btnMenu_Click);
            // 
            // btnReprint
            // 
            this.btnReprint.BackColor = System.Drawing.Color.White;
            this.btnReprint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReprint.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold);
            this.btnReprint.Location = new System.Drawing.Point(40, 420);
            this.btnReprint.Name = "btnReprint";
            this.btnReprint.Size = new System.Drawing.Size(500, 64);
            this.btnReprint.TabIndex = 4;
            this.btnReprint.Text = "พิมพ์ใบนำฝากซ้ำ";
            this.btnReprint.UseVisualStyleBackColor = false;
            this.btnReprint.Click += new System.EventHandler(this.btnMenu_Click);
            // 
            // btnSetting
            // 
            this.btnSetting.BackColor = System.Drawing.Color.White;
            this.btnSetting.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSetting.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold);
            this.btnSetting.Location = new System.Drawing.Point(40, 500);
            this.btnSetting.Name = "btnSetting";
            this.btnSetting.Size = new System.Drawing.Size(500, 64);
            this.btnSetting.TabIndex = 5;
            this.btnSetting.Text = "ตั้งค่า";
            this.btnSetting.UseVisualStyleBackColor = false;
            this.btnSetting.Click += new System.EventHandler(this.btnMenu_Click);
            // 
            // btnHome
            // 
            this.btnHome.BackColor = System.Drawing.Color.White;
            this.btnHome.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnHome.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold);
            this.btnHome.Location = new System.Drawing.Point(40, 580);
            this.btnHome.Name = "btnHome";
            this.btnHome.Size = new System.Drawing.Size(500, 64);
            this.btnHome.TabIndex = 6;
            this.btnHome.Text = "กลับหน้าหลัก";
            this.btnHome.UseVisualStyleBackColor = false;
            this.btnHome.Click += new System.EventHandler(this.btnMenu_Click);
            // 
            // frmMainMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.ClientSize = new System.Drawing.Size(960, 700);
            this.Controls.Add(this.btnHome);
            this.Controls.Add(this.btnSetting);
            this.Controls.Add(this.btnReprint);
            this.Controls.Add(this.btnResend);
            this.Controls.Add(this.btnCanceledCon);
            this.Controls.Add(this.btnGrabToDrop);
            this.Controls.Add(this.btnOrder);
            this.Controls.Add(this.labelHead);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmMainMenu";
            this.Text = "frmMainMenu";
            this.Load += new System.EventHandler(this.frmMainMenu_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label labelHead;
        private System.Windows.Forms.Button btnOrder;
        private System.Windows.Forms.Button btnGrabToDrop;
        private System.Windows.Forms.Button btnCanceledCon;
        private System.Windows.Forms.Button btnResend;
        private System.Windows.Forms.Button btnReprint;
        private System.Windows.Forms.Button btnSetting;
        private System.Windows.Forms.Button btnHome;
    }
}
