namespace DropOff_EDI_Connect
{
    partial class frmDropOffKF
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDropOffKF));
            this.pnlHead = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblHowTo = new System.Windows.Forms.Label();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblHead = new System.Windows.Forms.Label();
            this.lblHowto1 = new System.Windows.Forms.Label();
            this.lblHowto2 = new System.Windows.Forms.Label();
            this.lblHowto3 = new System.Windows.Forms.Label();
            this.lblHowto4 = new System.Windows.Forms.Label();
            this.dgvDetailWaiting = new System.Windows.Forms.DataGridView();
            this.NO_Batch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Batch_No = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.conNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.recipientFullAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvDetailReceive = new System.Windows.Forms.DataGridView();
            this.chkDetailReceive = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.confirmNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.confirmRefNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.confirmConsignmentNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.confirmSenderName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.confirmRecipientName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Receive_PrintLT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Receive_ServiceCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblDetailWaiting = new System.Windows.Forms.Label();
            this.lblDetailReceive = new System.Windows.Forms.Label();
            this.lblDetailConfirm = new System.Windows.Forms.Label();
            this.txtTelNum = new System.Windows.Forms.TextBox();
            this.lblWaiting = new System.Windows.Forms.Label();
            this.lblConfirm = new System.Windows.Forms.Label();
            this.btnConfirm = new System.Windows.Forms.Button();
            this.btnSearch = new System.Windows.Forms.Button();
            this.devideLine = new System.Windows.Forms.Panel();
            this.telLogin = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.dgvDetailConfirm = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvDetailConfirmconsignmentNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Confirm_ServiceCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.btnPrint = new System.Windows.Forms.Button();
            this.pictureBoxProgress = new System.Windows.Forms.PictureBox();
            this.lblQRConsignment = new System.Windows.Forms.Label();
            this.txtQRConsignment = new System.Windows.Forms.TextBox();
            this.pcQRCode = new System.Windows.Forms.PictureBox();
            this.chkAll = new System.Windows.Forms.CheckBox();
            this.JalratroFriendsQR = new System.Windows.Forms.PictureBox();
            this.lblJalratroFriendsQR = new System.Windows.Forms.Label();
            this.txtJalratroFriendsQR = new System.Windows.Forms.TextBox();
            this.pnlHead.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetailWaiting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetailReceive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.telLogin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetailConfirm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxProgress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcQRCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.JalratroFriendsQR)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlHead
            // 
            this.pnlHead.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlHead.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.pnlHead.Controls.Add(this.panel3);
            this.pnlHead.Controls.Add(this.btnClose);
            this.pnlHead.Controls.Add(this.lblHead);
            this.pnlHead.Location = new System.Drawing.Point(1, 0);
            this.pnlHead.Name = "pnlHead";
            this.pnlHead.Size = new System.Drawing.Size(1013, 69);
            this.pnlHead.TabIndex = 10;
            // 
            // panel3
            // 
            this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(38)))), ((int)(((byte)(38)))));
            this.panel3.Controls.Add(this.lblHowTo);
            this.panel3.Controls.Add(this.pictureBox5);
            this.panel3.Location = new System.Drawing.Point(740, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(240, 60);
            this.panel3.TabIndex = 68;
            // 
            // lblHowTo
            // 
            this.lblHowTo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblHowTo.Font = new System.Drawing.Font("Calibri", 20.25F);
            this.lblHowTo.ForeColor = System.Drawing.Color.White;
            this.lblHowTo.Location = new System.Drawing.Point(51, 12);
            this.lblHowTo.Name = "lblHowTo";
            this.lblHowTo.Size = new System.Drawing.Size(175, 35);
            this.lblHowTo.TabIndex = 52;
            this.lblHowTo.Text = "วิธีการ Drop-Off";
            this.lblHowTo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblHowTo.Click += new System.EventHandler(this.lblHowTo_Click);
            // 
            // pictureBox5
            // 
            this.pictureBox5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox5.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox5.Image")));
            this.pictureBox5.Location = new System.Drawing.Point(8, 10);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(40, 40);
            this.pictureBox5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox5.TabIndex = 53;
            this.pictureBox5.TabStop = false;
            this.pictureBox5.Click += new System.EventHandler(this.pictureBox5_Click);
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
            // lblHead
            // 
            this.lblHead.AutoSize = true;
            this.lblHead.Font = new System.Drawing.Font("Calibri", 24.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHead.ForeColor = System.Drawing.Color.Black;
            this.lblHead.Location = new System.Drawing.Point(82, 11);
            this.lblHead.Name = "lblHead";
            this.lblHead.Size = new System.Drawing.Size(104, 40);
            this.lblHead.TabIndex = 10;
            this.lblHead.Text = "รับพัสดุ:";
            // 
            // lblHowto1
            // 
            this.lblHowto1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblHowto1.Font = new System.Drawing.Font("Calibri", 15.1F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHowto1.ForeColor = System.Drawing.Color.Black;
            this.lblHowto1.Location = new System.Drawing.Point(34, 72);
            this.lblHowto1.Name = "lblHowto1";
            this.lblHowto1.Size = new System.Drawing.Size(450, 26);
            this.lblHowto1.TabIndex = 48;
            this.lblHowto1.Text = "1.กรุณากรอกเบอร์โทรศัพท์ หรือสแกน my QR ในแอพลิเคชั่น";
            // 
            // lblHowto2
            // 
            this.lblHowto2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblHowto2.Font = new System.Drawing.Font("Calibri", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHowto2.ForeColor = System.Drawing.Color.Black;
            this.lblHowto2.Location = new System.Drawing.Point(36, 156);
            this.lblHowto2.Name = "lblHowto2";
            this.lblHowto2.Size = new System.Drawing.Size(501, 36);
            this.lblHowto2.TabIndex = 66;
            this.lblHowto2.Text = "2. เลือกงานที่จะนำเข้าฝากและพิมพ์ใบปะหน้า(คุณสามารถสแกน QR code บนลาเบลที่คุณติดมาบนกล่องหรือสแกน QR code ในแต่ละรายการบนแอพลิเคชั่นมาเพื่อปริ้นใบนำฝากได้เลย)";
            // 
            // lblHowto3
            // 
            this.lblHowto3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblHowto3.Font = new System.Drawing.Font("Calibri", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHowto3.ForeColor = System.Drawing.Color.Black;
            this.lblHowto3.Location = new System.Drawing.Point(36, 192);
            this.lblHowto3.Name = "lblHowto3";
            this.lblHowto3.Size = new System.Drawing.Size(501, 19);
            this.lblHowto3.TabIndex = 67;
            this.lblHowto3.Text = "3. สแกน QR code บนใบปะหน้าเพื่อนำพัสดุเข้าระบบ";
            // 
            // lblHowto4
            // 
            this.lblHowto4.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblHowto4.Font = new System.Drawing.Font("Calibri", 15.1F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHowto4.ForeColor = System.Drawing.Color.Black;
            this.lblHowto4.Location = new System.Drawing.Point(292, 680);
            this.lblHowto4.Name = "lblHowto4";
            this.lblHowto4.Size = new System.Drawing.Size(448, 26);
            this.lblHowto4.TabIndex = 51;
            this.lblHowto4.Text = "4.กดปุ่มนี้หลังจากนำฝากพัสดุครบ และเรียกพนักงานเพื่อตรวจสอบ";
            // 
            // dgvDetailWaiting
            // 
            this.dgvDetailWaiting.AllowUserToAddRows = false;
            this.dgvDetailWaiting.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.dgvDetailWaiting.BackgroundColor = System.Drawing.Color.White;
            this.dgvDetailWaiting.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvDetailWaiting.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDetailWaiting.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.NO_Batch,
            this.Batch_No,
            this.conNo,
            this.recipientFullAddress});
            this.dgvDetailWaiting.Location = new System.Drawing.Point(41, 245);
            this.dgvDetailWaiting.MultiSelect = false;
            this.dgvDetailWaiting.Name = "dgvDetailWaiting";
            this.dgvDetailWaiting.RowHeadersVisible = false;
            this.dgvDetailWaiting.Size = new System.Drawing.Size(146, 331);
            this.dgvDetailWaiting.TabIndex = 16;
            this.dgvDetailWaiting.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvDetailWaiting_CellMouseClick);
            // 
            // NO_Batch
            // 
            this.NO_Batch.Frozen = true;
            this.NO_Batch.HeaderText = "No.";
            this.NO_Batch.Name = "NO_Batch";
            this.NO_Batch.Width = 40;
            // 
            // Batch_No
            // 
            this.Batch_No.Frozen = true;
            this.Batch_No.HeaderText = "เลขที่การจัดส่ง";
            this.Batch_No.Name = "Batch_No";
            this.Batch_No.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // conNo
            // 
            this.conNo.HeaderText = "conNo";
            this.conNo.Name = "conNo";
            this.conNo.Visible = false;
            // 
            // recipientFullAddress
            // 
            this.recipientFullAddress.HeaderText = "recipientFullAddress";
            this.recipientFullAddress.Name = "recipientFullAddress";
            this.recipientFullAddress.Visible = false;
            // 
            // dgvDetailReceive
            // 
            this.dgvDetailReceive.AllowUserToAddRows = false;
            this.dgvDetailReceive.AllowUserToResizeColumns = false;
            this.dgvDetailReceive.AllowUserToResizeRows = false;
            this.dgvDetailReceive.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.dgvDetailReceive.BackgroundColor = System.Drawing.Color.White;
            this.dgvDetailReceive.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvDetailReceive.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDetailReceive.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.chkDetailReceive,
            this.confirmNo,
            this.confirmRefNo,
            this.confirmConsignmentNo,
            this.confirmSenderName,
            this.confirmRecipientName,
            this.Receive_PrintLT,
            this.Receive_ServiceCode});
            this.dgvDetailReceive.Location = new System.Drawing.Point(240, 245);
            this.dgvDetailReceive.Name = "dgvDetailReceive";
            this.dgvDetailReceive.RowHeadersVisible = false;
            this.dgvDetailReceive.Size = new System.Drawing.Size(541, 331);
            this.dgvDetailReceive.TabIndex = 17;
            this.dgvDetailReceive.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvDetailReceive_CellMouseClick);
            // 
            // chkDetailReceive
            // 
            this.chkDetailReceive.HeaderText = "✔\uFE0F";
            this.chkDetailReceive.Name = "chkDetailReceive";
            this.chkDetailReceive.ReadOnly = true;
            this.chkDetailReceive.Width = 30;
            // 
            // confirmNo
            // 
            this.confirmNo.HeaderText = "No";
            this.confirmNo.Name = "confirmNo";
            this.confirmNo.ReadOnly = true;
            this.confirmNo.Width = 40;
            // 
            // confirmRefNo
            // 
            this.confirmRefNo.HeaderText = "เลขอ้างอิง";
            this.confirmRefNo.Name = "confirmRefNo";
            this.confirmRefNo.ReadOnly = true;
            this.confirmRefNo.Width = 80;
            // 
            // confirmConsignmentNo
            // 
            this.confirmConsignmentNo.HeaderText = "เลขพัสดุ";
            this.confirmConsignmentNo.Name = "confirmConsignmentNo";
            this.confirmConsignmentNo.ReadOnly = true;
            this.confirmConsignmentNo.Width = 110;
            // 
            // confirmSenderName
            // 
            this.confirmSenderName.HeaderText = "ชื่อผู้ส่ง";
            this.confirmSenderName.Name = "confirmSenderName";
            this.confirmSenderName.ReadOnly = true;
            this.confirmSenderName.Width = 70;
            // 
            // confirmRecipientName
            // 
            this.confirmRecipientName.HeaderText = "ชื่อผู้รับ";
            this.confirmRecipientName.Name = "confirmRecipientName";
            this.confirmRecipientName.ReadOnly = true;
            this.confirmRecipientName.Width = 70;
            // 
            // Receive_PrintLT
            // 
            this.Receive_PrintLT.HeaderText = "พิมพ์ใบปะหน้าแล้ว";
            this.Receive_PrintLT.Name = "Receive_PrintLT";
            this.Receive_PrintLT.ReadOnly = true;
            this.Receive_PrintLT.Width = 130;
            // 
            // Receive_ServiceCode
            // 
            this.Receive_ServiceCode.HeaderText = "Receive_ServiceCode";
            this.Receive_ServiceCode.Name = "Receive_ServiceCode";
            this.Receive_ServiceCode.Visible = false;
            // 
            // lblDetailWaiting
            // 
            this.lblDetailWaiting.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblDetailWaiting.Font = new System.Drawing.Font("Calibri", 15.1F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDetailWaiting.ForeColor = System.Drawing.Color.Black;
            this.lblDetailWaiting.Location = new System.Drawing.Point(42, 213);
            this.lblDetailWaiting.Name = "lblDetailWaiting";
            this.lblDetailWaiting.Size = new System.Drawing.Size(172, 26);
            this.lblDetailWaiting.TabIndex = 18;
            this.lblDetailWaiting.Text = "รายการงานทั้งหมด";
            // 
            // lblDetailReceive
            // 
            this.lblDetailReceive.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblDetailReceive.Font = new System.Drawing.Font("Calibri", 15.1F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDetailReceive.ForeColor = System.Drawing.Color.Black;
            this.lblDetailReceive.Location = new System.Drawing.Point(273, 213);
            this.lblDetailReceive.Name = "lblDetailReceive";
            this.lblDetailReceive.Size = new System.Drawing.Size(158, 26);
            this.lblDetailReceive.TabIndex = 19;
            this.lblDetailReceive.Text = "ยืนยันการนำฝาก";
            // 
            // lblDetailConfirm
            // 
            this.lblDetailConfirm.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblDetailConfirm.Font = new System.Drawing.Font("Calibri", 15.1F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDetailConfirm.ForeColor = System.Drawing.Color.Black;
            this.lblDetailConfirm.Location = new System.Drawing.Point(769, 213);
            this.lblDetailConfirm.Name = "lblDetailConfirm";
            this.lblDetailConfirm.Size = new System.Drawing.Size(172, 26);
            this.lblDetailConfirm.TabIndex = 54;
            this.lblDetailConfirm.Text = "รายการที่นำเข้าระบบแล้ว";
            // 
            // txtTelNum
            // 
            this.txtTelNum.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtTelNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.txtTelNum.Location = new System.Drawing.Point(90, 103);
            this.txtTelNum.Name = "txtTelNum";
            this.txtTelNum.Size = new System.Drawing.Size(201, 31);
            this.txtTelNum.TabIndex = 20;
            this.txtTelNum.MouseClick += new System.Windows.Forms.MouseEventHandler(this.txtTelNum_MouseClick);
            this.txtTelNum.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTelNum_KeyPress);
            // 
            // lblWaiting
            // 
            this.lblWaiting.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblWaiting.Font = new System.Drawing.Font("Calibri", 21.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWaiting.ForeColor = System.Drawing.Color.White;
            this.lblWaiting.Location = new System.Drawing.Point(41, 579);
            this.lblWaiting.Name = "lblWaiting";
            this.lblWaiting.Size = new System.Drawing.Size(443, 37);
            this.lblWaiting.TabIndex = 27;
            this.lblWaiting.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblConfirm
            // 
            this.lblConfirm.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblConfirm.Font = new System.Drawing.Font("Calibri", 21.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConfirm.ForeColor = System.Drawing.Color.White;
            this.lblConfirm.Location = new System.Drawing.Point(538, 579);
            this.lblConfirm.Name = "lblConfirm";
            this.lblConfirm.Size = new System.Drawing.Size(443, 37);
            this.lblConfirm.TabIndex = 26;
            this.lblConfirm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnConfirm
            // 
            this.btnConfirm.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnConfirm.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(38)))), ((int)(((byte)(38)))));
            this.btnConfirm.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnConfirm.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.btnConfirm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnConfirm.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btnConfirm.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnConfirm.Location = new System.Drawing.Point(627, 618);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(330, 58);
            this.btnConfirm.TabIndex = 25;
            this.btnConfirm.Text = "ยืนยันและพิมพ์ใบนำฝาก";
            this.btnConfirm.UseVisualStyleBackColor = false;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnSearch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(38)))), ((int)(((byte)(38)))));
            this.btnSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSearch.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btnSearch.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnSearch.Location = new System.Drawing.Point(297, 95);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(187, 49);
            this.btnSearch.TabIndex = 27;
            this.btnSearch.Text = "ค้นหา";
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // devideLine
            // 
            this.devideLine.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.devideLine.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.devideLine.Location = new System.Drawing.Point(12, 151);
            this.devideLine.Name = "devideLine";
            this.devideLine.Size = new System.Drawing.Size(986, 2);
            this.devideLine.TabIndex = 28;
            // 
            // telLogin
            // 
            this.telLogin.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.telLogin.Image = ((System.Drawing.Image)(resources.GetObject("telLogin.Image")));
            this.telLogin.Location = new System.Drawing.Point(41, 101);
            this.telLogin.Name = "telLogin";
            this.telLogin.Size = new System.Drawing.Size(41, 36);
            this.telLogin.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.telLogin.TabIndex = 25;
            this.telLogin.TabStop = false;
            this.telLogin.Click += new System.EventHandler(this.telLogin_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(193, 382);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(41, 36);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 22;
            this.pictureBox1.TabStop = false;
            // 
            // dgvDetailConfirm
            // 
            this.dgvDetailConfirm.AllowUserToAddRows = false;
            this.dgvDetailConfirm.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.dgvDetailConfirm.BackgroundColor = System.Drawing.Color.White;
            this.dgvDetailConfirm.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvDetailConfirm.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDetailConfirm.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dgvDetailConfirmconsignmentNo,
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn4,
            this.Confirm_ServiceCode});
            this.dgvDetailConfirm.Location = new System.Drawing.Point(832, 245);
            this.dgvDetailConfirm.MultiSelect = false;
            this.dgvDetailConfirm.Name = "dgvDetailConfirm";
            this.dgvDetailConfirm.ReadOnly = true;
            this.dgvDetailConfirm.RowHeadersVisible = false;
            this.dgvDetailConfirm.Size = new System.Drawing.Size(149, 331);
            this.dgvDetailConfirm.TabIndex = 52;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "consignment";
            this.dataGridViewTextBoxColumn1.Frozen = true;
            this.dataGridViewTextBoxColumn1.HeaderText = "No.";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 40;
            // 
            // dgvDetailConfirmconsignmentNo
            // 
            this.dgvDetailConfirmconsignmentNo.DataPropertyName = "sender_name";
            this.dgvDetailConfirmconsignmentNo.Frozen = true;
            this.dgvDetailConfirmconsignmentNo.HeaderText = "เลขพัสดุ";
            this.dgvDetailConfirmconsignmentNo.Name = "dgvDetailConfirmconsignmentNo";
            this.dgvDetailConfirmconsignmentNo.ReadOnly = true;
            this.dgvDetailConfirmconsignmentNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "conNo";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Visible = false;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.HeaderText = "recipientFullAddress";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            this.dataGridViewTextBoxColumn4.Visible = false;
            // 
            // Confirm_ServiceCode
            // 
            this.Confirm_ServiceCode.HeaderText = "Confirm_ServiceCode";
            this.Confirm_ServiceCode.Name = "Confirm_ServiceCode";
            this.Confirm_ServiceCode.ReadOnly = true;
            this.Confirm_ServiceCode.Visible = false;
            // 
            // pictureBox6
            // 
            this.pictureBox6.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pictureBox6.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox6.Image")));
            this.pictureBox6.Location = new System.Drawing.Point(785, 382);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(41, 36);
            this.pictureBox6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox6.TabIndex = 53;
            this.pictureBox6.TabStop = false;
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnPrint.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(38)))), ((int)(((byte)(38)))));
            this.btnPrint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPrint.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrint.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btnPrint.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnPrint.Location = new System.Drawing.Point(41, 618);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(330, 58);
            this.btnPrint.TabIndex = 55;
            this.btnPrint.Text = "พิมพ์ใบปะหน้า";
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // pictureBoxProgress
            // 
            this.pictureBoxProgress.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pictureBoxProgress.BackColor = System.Drawing.Color.White;
            this.pictureBoxProgress.Location = new System.Drawing.Point(41, 332);
            this.pictureBoxProgress.Name = "pictureBoxProgress";
            this.pictureBoxProgress.Size = new System.Drawing.Size(146, 148);
            this.pictureBoxProgress.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxProgress.TabIndex = 47;
            this.pictureBoxProgress.TabStop = false;
            // 
            // lblQRConsignment
            // 
            this.lblQRConsignment.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblQRConsignment.BackColor = System.Drawing.Color.Transparent;
            this.lblQRConsignment.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblQRConsignment.ForeColor = System.Drawing.Color.Black;
            this.lblQRConsignment.Location = new System.Drawing.Point(716, 181);
            this.lblQRConsignment.Name = "lblQRConsignment";
            this.lblQRConsignment.Size = new System.Drawing.Size(277, 25);
            this.lblQRConsignment.TabIndex = 56;
            this.lblQRConsignment.Text = "คลิ๊กที่นี่เพื่อสแกน QR code สำหรับนำพัสดุเข้าระบบ";
            // 
            // txtQRConsignment
            // 
            this.txtQRConsignment.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtQRConsignment.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.txtQRConsignment.Location = new System.Drawing.Point(585, 181);
            this.txtQRConsignment.Name = "txtQRConsignment";
            this.txtQRConsignment.Size = new System.Drawing.Size(125, 20);
            this.txtQRConsignment.TabIndex = 57;
            this.txtQRConsignment.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtQRConsignment_KeyPress);
            // 
            // pcQRCode
            // 
            this.pcQRCode.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pcQRCode.Image = ((System.Drawing.Image)(resources.GetObject("pcQRCode.Image")));
            this.pcQRCode.Location = new System.Drawing.Point(544, 175);
            this.pcQRCode.Name = "pcQRCode";
            this.pcQRCode.Size = new System.Drawing.Size(35, 36);
            this.pcQRCode.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pcQRCode.TabIndex = 58;
            this.pcQRCode.TabStop = false;
            // 
            // chkAll
            // 
            this.chkAll.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chkAll.AutoSize = true;
            this.chkAll.Font = new System.Drawing.Font("Calibri", 15.1F);
            this.chkAll.ForeColor = System.Drawing.Color.Black;
            this.chkAll.Location = new System.Drawing.Point(610, 213);
            this.chkAll.Name = "chkAll";
            this.chkAll.Size = new System.Drawing.Size(111, 30);
            this.chkAll.TabIndex = 62;
            this.chkAll.Text = "เลือกทั้งหมด";
            this.chkAll.UseVisualStyleBackColor = true;
            this.chkAll.CheckedChanged += new System.EventHandler(this.chkAll_CheckedChanged);
            // 
            // JalratroFriendsQR
            // 
            this.JalratroFriendsQR.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.JalratroFriendsQR.Image = ((System.Drawing.Image)(resources.GetObject("JalratroFriendsQR.Image")));
            this.JalratroFriendsQR.Location = new System.Drawing.Point(746, 103);
            this.JalratroFriendsQR.Name = "JalratroFriendsQR";
            this.JalratroFriendsQR.Size = new System.Drawing.Size(35, 36);
            this.JalratroFriendsQR.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.JalratroFriendsQR.TabIndex = 65;
            this.JalratroFriendsQR.TabStop = false;
            this.JalratroFriendsQR.Click += new System.EventHandler(this.JalratroFriendsQR_Click);
            // 
            // lblJalratroFriendsQR
            // 
            this.lblJalratroFriendsQR.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblJalratroFriendsQR.BackColor = System.Drawing.Color.Transparent;
            this.lblJalratroFriendsQR.Font = new System.Drawing.Font("Calibri", 15.1F);
            this.lblJalratroFriendsQR.ForeColor = System.Drawing.Color.Black;
            this.lblJalratroFriendsQR.Location = new System.Drawing.Point(783, 107);
            this.lblJalratroFriendsQR.Name = "lblJalratroFriendsQR";
            this.lblJalratroFriendsQR.Size = new System.Drawing.Size(210, 23);
            this.lblJalratroFriendsQR.TabIndex = 63;
            this.lblJalratroFriendsQR.Text = "คลิ๊กที่นี่เพื่อสแกน QR code";
            // 
            // txtJalratroFriendsQR
            // 
            this.txtJalratroFriendsQR.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtJalratroFriendsQR.Enabled = false;
            this.txtJalratroFriendsQR.Font = new System.Drawing.Font("Calibri", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtJalratroFriendsQR.Location = new System.Drawing.Point(534, 101);
            this.txtJalratroFriendsQR.Name = "txtJalratroFriendsQR";
            this.txtJalratroFriendsQR.Size = new System.Drawing.Size(206, 40);
            this.txtJalratroFriendsQR.TabIndex = 64;
            this.txtJalratroFriendsQR.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtJalratroFriendsQR_KeyPress);
            // 
            // frmDropOffKF
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.ClientSize = new System.Drawing.Size(1008, 730);
            this.Controls.Add(this.lblHowto3);
            this.Controls.Add(this.lblHowto2);
            this.Controls.Add(this.JalratroFriendsQR);
            this.Controls.Add(this.lblJalratroFriendsQR);
            this.Controls.Add(this.txtJalratroFriendsQR);
            this.Controls.Add(this.chkAll);
            this.Controls.Add(this.pcQRCode);
            this.Controls.Add(this.lblQRConsignment);
            this.Controls.Add(this.txtQRConsignment);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.lblDetailConfirm);
            this.Controls.Add(this.pictureBox6);
            this.Controls.Add(this.dgvDetailConfirm);
            this.Controls.Add(this.lblHowto4);
            this.Controls.Add(this.lblHowto1);
            this.Controls.Add(this.pictureBoxProgress);
            this.Controls.Add(this.devideLine);
            this.Controls.Add(this.telLogin);
            this.Controls.Add(this.txtTelNum);
            this.Controls.Add(this.lblWaiting);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.lblConfirm);
            this.Controls.Add(this.btnConfirm);
            this.Controls.Add(this.pnlHead);
            this.Controls.Add(this.lblDetailReceive);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.dgvDetailReceive);
            this.Controls.Add(this.lblDetailWaiting);
            this.Controls.Add(this.dgvDetailWaiting);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmDropOffKF";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmDropOffKF";
            this.Load += new System.EventHandler(this.frmDropOffKF_Load);
            this.pnlHead.ResumeLayout(false);
            this.pnlHead.PerformLayout();
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetailWaiting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetailReceive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.telLogin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetailConfirm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxProgress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcQRCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.JalratroFriendsQR)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Panel pnlHead;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label lblHead;
        private System.Windows.Forms.DataGridView dgvDetailWaiting;
        private System.Windows.Forms.DataGridView dgvDetailReceive;
        private System.Windows.Forms.Label lblDetailWaiting;
        private System.Windows.Forms.Label lblDetailReceive;
        private System.Windows.Forms.TextBox txtTelNum;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button btnConfirm;
        private System.Windows.Forms.Label lblConfirm;
        private System.Windows.Forms.PictureBox telLogin;
        private System.Windows.Forms.Label lblWaiting;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Panel devideLine;
        private System.Windows.Forms.Label lblHowto1;
        private System.Windows.Forms.Label lblHowto4;
        private System.Windows.Forms.DataGridView dgvDetailConfirm;
        private System.Windows.Forms.PictureBox pictureBox6;
        private System.Windows.Forms.Label lblDetailConfirm;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.PictureBox pictureBoxProgress;
        private System.Windows.Forms.Label lblQRConsignment;
        private System.Windows.Forms.TextBox txtQRConsignment;
        private System.Windows.Forms.PictureBox pcQRCode;
        private System.Windows.Forms.CheckBox chkAll;
        private System.Windows.Forms.PictureBox JalratroFriendsQR;
        private System.Windows.Forms.Label lblJalratroFriendsQR;
        private System.Windows.Forms.TextBox txtJalratroFriendsQR;
        private System.Windows.Forms.Label lblHowto2;
        private System.Windows.Forms.Label lblHowto3;
        private System.Windows.Forms.DataGridViewTextBoxColumn NO_Batch;
        private System.Windows.Forms.DataGridViewTextBoxColumn Batch_No;
        private System.Windows.Forms.DataGridViewTextBoxColumn conNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn recipientFullAddress;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label lblHowTo;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.DataGridViewCheckBoxColumn chkDetailReceive;
        private System.Windows.Forms.DataGridViewTextBoxColumn confirmNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn confirmRefNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn confirmConsignmentNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn confirmSenderName;
        private System.Windows.Forms.DataGridViewTextBoxColumn confirmRecipientName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Receive_PrintLT;
        private System.Windows.Forms.DataGridViewTextBoxColumn Receive_ServiceCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvDetailConfirmconsignmentNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Confirm_ServiceCode;
    }
}
