/*
 * A borderless, topmost confirmation dialog with three stacked buttons. Each button reports the
 * user's choice through DialogResult to the code that showed the form with ShowDialog: OK for
 * confirm, Cancel for back, and Yes after the contact-channel dialog has been opened and closed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DropOff_EDI_Connect
{
    public class frmDropOffPopUp : Form
    {
        private Label lbPopUpText;
        private Button btPopUpConfirm;
        private Label label1;
        private Label lbPopUpHeader;
        private Button btContactService;
        private Button btBack;
        private Panel pnTitle;
        private IContainer components = null;

        public frmDropOffPopUp()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The result is set only while the button caption still equals the text assigned in
        /// InitializeComponent. If that caption changes without this case being updated, Close ends
        /// the dialog without OK.
        /// </summary>
        private void btPopUpConfirm_Click(object sender, EventArgs e)
        {
            Button btn = sender as Button;
            switch(btn.Text)
            {
                case("ยืนยันและพิมพ์ใบนำฝาก"):
                     this.DialogResult = DialogResult.OK;
                        break;
            }
            Close();

        }

        /// <summary>
        /// The contact dialog opens first. When this form is shown modally, the Yes result set here
        /// closes it only after that inner dialog closes and this handler returns.
        /// </summary>
        private void btContactService_Click(object sender, EventArgs e)
        {
            Button btn = sender as Button;
            switch (btn.Text)
            {
                case ("กดเพื่อดูช่องทางการติดต่อ"):
                    this.DialogResult = DialogResult.Yes;
                    break;
            }
            using (frmPopupChanelContact frm = new frmPopupChanelContact())
            {
                frm.Tag = "PopUp";
                frm.ShowDialog();
            }
        }

        private void btBack_Click(object sender, EventArgs e)
        {
            Button btn = sender as Button;
            switch (btn.Text)
            {
                case ("กลับไปก่อนหน้า"):
                    this.DialogResult = DialogResult.Cancel;
                    break;
            }
            Close();

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lbPopUpText = new Label();
            this.btPopUpConfirm = new Button();
            this.label1 = new Label();
            this.lbPopUpHeader = new Label();
            this.btContactService = new Button();
            this.btBack = new Button();
            this.pnTitle = new Panel();
            this.pnTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbPopUpText
            // 
            this.lbPopUpText.AutoSize = true;
            this.lbPopUpText.Font = new Font("Calibri", 16F);
            this.lbPopUpText.Location = new Point(32, 97);
            this.lbPopUpText.Margin = new Padding(5, 0, 5, 0);
            this.lbPopUpText.Name = "lbPopUpText";
            this.lbPopUpText.Size = new Size(321, 108);
            this.lbPopUpText.TabIndex = 0;
            this.lbPopUpText.Text = "เมื่อกดยืนยัน จะไม่สามารถยกเลิกการจัดส่งได้\r\nกรณีต้องการยกเลิกการจัดส่ง\r\nกรุณาแจ้งไปยังแพลตฟอร์มผู้ให้บริการของท่าน\r\n\r\n";
            this.lbPopUpText.TextAlign = ContentAlignment.TopCenter;
            // 
            // btPopUpConfirm
            // 
            this.btPopUpConfirm.AccessibleRole = AccessibleRole.Pane;
            this.btPopUpConfirm.BackColor = Color.FromArgb(255, 126, 0);
            this.btPopUpConfirm.Location = new Point(47, 208);
            this.btPopUpConfirm.Name = "btPopUpConfirm";
            this.btPopUpConfirm.Size = new Size(303, 50);
            this.btPopUpConfirm.TabIndex = 1;
            this.btPopUpConfirm.Text = "ยืนยันและพิมพ์ใบนำฝาก";
            this.btPopUpConfirm.UseVisualStyleBackColor = false;
            this.btPopUpConfirm.Click += new EventHandler(this.btPopUpConfirm_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0, 24);
            this.label1.TabIndex = 2;
            // 
            // lbPopUpHeader
            // 
            this.lbPopUpHeader.AutoSize = true;
            this.lbPopUpHeader.BackColor = SystemColors.ControlDarkDark;
            this.lbPopUpHeader.Font = new Font("Calibri", 18F);
            this.lbPopUpHeader.ForeColor = SystemColors.Control;
            this.lbPopUpHeader.Location = new Point(151, 18);
            this.lbPopUpHeader.Margin = new Padding(5, 0, 5, 0);
            this.lbPopUpHeader.Name = "lbPopUpHeader";
            this.lbPopUpHeader.Size = new Size(76, 29);
            this.lbPopUpHeader.TabIndex = 3;
            this.lbPopUpHeader.Text = "แจ้งเตือน";
            this.lbPopUpHeader.TextAlign = ContentAlignment.TopCenter;
            // 
            // btContactService
            // 
            this.btContactService.AccessibleRole = AccessibleRole.Pane;
            this.btContactService.BackColor = SystemColors.ControlDarkDark;
            this.btContactService.ForeColor = SystemColors.Control;
            this.btContactService.Location = new Point(47, 276);
            this.btContactService.Name = "btContactService";
            this.btContactService.Size = new Size(303, 50);
            this.btContactService.TabIndex = 5;
            this.btContactService.Text = "กดเพื่อดูช่องทางการติดต่อ";
            this.btContactService.UseVisualStyleBackColor = false;
            this.btContactService.Click += new EventHandler(this.btContactService_Click);
            // 
            // btBack
            // 
            this.btBack.AccessibleRole = AccessibleRole.Pane;
            this.btBack.BackColor = SystemColors.ControlDarkDark;
            this.btBack.ForeColor = SystemColors.Control;
            this.btBack.Location = new Point(47, 345);
            this.btBack.Name = "btBack";
            this.btBack.Size = new Size(303, 50);
            this.btBack.TabIndex = 6;
            this.btBack.Text = "กลับไปก่อนหน้า";
            this.btBack.UseVisualStyleBackColor = false;
            this.btBack.Click += new EventHandler(this.btBack_Click);
            // 
            // pnTitle
            // 
            this.pnTitle.BackColor = SystemColors.ControlDarkDark;
            this.pnTitle.Controls.Add(this.lbPopUpHeader);
            this.pnTitle.Location = new Point(0, 0);
            this.pnTitle.Name = "pnTitle";
            this.pnTitle.Size = new Size(385, 65);
            this.pnTitle.TabIndex = 7;
            // 
            // frmDropOffPopUp
            // 
            this.AutoScaleDimensions = new SizeF(10F, 24F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(383, 423);
            this.Controls.Add(this.btBack);
            this.Controls.Add(this.btContactService);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btPopUpConfirm);
            this.Controls.Add(this.lbPopUpText);
            this.Controls.Add(this.pnTitle);
            this.Font = new Font("Calibri", 15F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.None;
            this.Margin = new Padding(5, 6, 5, 6);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDropOffPopUp";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "frmDropOffPopUp";
            this.TopMost = true;
            this.pnTitle.ResumeLayout(false);
            this.pnTitle.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
