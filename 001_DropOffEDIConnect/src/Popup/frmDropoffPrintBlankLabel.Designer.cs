namespace DropOff_EDI_Connect.Popup
{
    partial class frmDropoffPrintBlankLabel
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
            this.components = new System.ComponentModel.Container();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnAlreadyHas = new System.Windows.Forms.Button();
            this.btnNotHave = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tmAutoClose = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = global::DropOff_EDI_Connect.Properties.Resources.image_blank_label;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox1.Location = new System.Drawing.Point(77, 93);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(328, 436);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // btnAlreadyHas
            // 
            this.btnAlreadyHas.BackgroundImage = global::DropOff_EDI_Connect.Properties.Resources.btn_already_has;
            this.btnAlreadyHas.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAlreadyHas.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAlreadyHas.FlatAppearance.BorderSize = 0;
            this.btnAlreadyHas.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAlreadyHas.Location = new System.Drawing.Point(41, 544);
            this.btnAlreadyHas.Name = "btnAlreadyHas";
            this.btnAlreadyHas.Size = new System.Drawing.Size(157, 57);
            this.btnAlreadyHas.TabIndex = 1;
            this.btnAlreadyHas.UseVisualStyleBackColor = true;
            this.btnAlreadyHas.Click += new System.EventHandler(this.btnAlreadyHas_Click);
            // 
            // btnNotHave
            // 
            this.btnNotHave.BackgroundImage = global::DropOff_EDI_Connect.Properties.Resources.btn_not_hve;
            this.btnNotHave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnNotHave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNotHave.FlatAppearance.BorderSize = 0;
            this.btnNotHave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNotHave.Location = new System.Drawing.Point(284, 544);
            this.btnNotHave.Name = "btnNotHave";
            this.btnNotHave.Size = new System.Drawing.Size(157, 57);
            this.btnNotHave.TabIndex = 2;
            this.btnNotHave.UseVisualStyleBackColor = true;
            this.btnNotHave.Click += new System.EventHandler(this.btnNotHave_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(112)))), ((int)(((byte)(36)))));
            this.label1.Location = new System.Drawing.Point(89, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(316, 31);
            this.label1.TabIndex = 3;
            this.label1.Text = "ลูกค้ามีใบปะหน้าแล้วหรือไม่";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.label2.Location = new System.Drawing.Point(29, 56);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(422, 20);
            this.label2.TabIndex = 4;
            this.label2.Text = "หากลูกค้ามีใบปะหน้าแล้ว ไม่ต้องพิมใบปะหน้าใหม่ กดเพื่อรับคิวได้เลย";
            // 
            // tmAutoClose
            // 
            this.tmAutoClose.Interval = 1000;
            this.tmAutoClose.Tick += new System.EventHandler(this.tmAutoClose_Tick);
            // 
            // frmDropoffPrintBlankLabel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(485, 620);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnNotHave);
            this.Controls.Add(this.btnAlreadyHas);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmDropoffPrintBlankLabel";
            this.Text = "frmDropoffPrintBlankLabel";
            this.Load += new System.EventHandler(this.frmDropoffPrintBlankLabel_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button btnAlreadyHas;
        private System.Windows.Forms.Button btnNotHave;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Timer tmAutoClose;
    }
}
