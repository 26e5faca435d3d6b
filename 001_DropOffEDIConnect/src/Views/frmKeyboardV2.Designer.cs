namespace DropOff_EDI_Connect.Views
{
    partial class frmKeyboardV2
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.conErrorLabel = new System.Windows.Forms.Label();
            this.btnCallQueue = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnChar_L = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnChar_P = new System.Windows.Forms.Button();
            this.btnChar_M = new System.Windows.Forms.Button();
            this.btnChar_N = new System.Windows.Forms.Button();
            this.btnChar_B = new System.Windows.Forms.Button();
            this.btnChar_V = new System.Windows.Forms.Button();
            this.btnChar_C = new System.Windows.Forms.Button();
            this.btnChar_X = new System.Windows.Forms.Button();
            this.btnChar_Z = new System.Windows.Forms.Button();
            this.btnChar_K = new System.Windows.Forms.Button();
            this.btnChar_J = new System.Windows.Forms.Button();
            this.btnChar_H = new System.Windows.Forms.Button();
            this.btnChar_G = new System.Windows.Forms.Button();
            this.btnChar_F = new System.Windows.Forms.Button();
            this.btnChar_D = new System.Windows.Forms.Button();
            this.btnChar_S = new System.Windows.Forms.Button();
            this.btnChar_A = new System.Windows.Forms.Button();
            this.btnChar_O = new System.Windows.Forms.Button();
            this.btnChar_I = new System.Windows.Forms.Button();
            this.btnChar_U = new System.Windows.Forms.Button();
            this.btnChar_Y = new System.Windows.Forms.Button();
            this.btnChar_T = new System.Windows.Forms.Button();
            this.btnChar_R = new System.Windows.Forms.Button();
            this.btnChar_E = new System.Windows.Forms.Button();
            this.btnChar_W = new System.Windows.Forms.Button();
            this.btnChar_Q = new System.Windows.Forms.Button();
            this.btn_del = new System.Windows.Forms.Button();
            this.btnNum_0 = new System.Windows.Forms.Button();
            this.btnNum_9 = new System.Windows.Forms.Button();
            this.btnNum_8 = new System.Windows.Forms.Button();
            this.btnNum_7 = new System.Windows.Forms.Button();
            this.btnNum_6 = new System.Windows.Forms.Button();
            this.btnNum_5 = new System.Windows.Forms.Button();
            this.btnNum_4 = new System.Windows.Forms.Button();
            this.btnNum_3 = new System.Windows.Forms.Button();
            this.btnNum_2 = new System.Windows.Forms.Button();
            this.btnNum_1 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.btnConfirm = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.txtConsignment = new System.Windows.Forms.TextBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.conErrorLabel);
            this.panel1.Controls.Add(this.btnCallQueue);
            this.panel1.Controls.Add(this.btnPrint);
            this.panel1.Controls.Add(this.btnChar_L);
            this.panel1.Controls.Add(this.btnBack);
            this.panel1.Controls.Add(this.btnChar_P);
            this.panel1.Controls.Add(this.btnChar_M);
            this.panel1.Controls.Add(this.btnChar_N);
            this.panel1.Controls.Add(this.btnChar_B);
            this.panel1.Controls.Add(this.btnChar_V);
            this.panel1.Controls.Add(this.btnChar_C);
            this.panel1.Controls.Add(this.btnChar_X);
            this.panel1.Controls.Add(this.btnChar_Z);
            this.panel1.Controls.Add(this.btnChar_K);
            this.panel1.Controls.Add(this.btnChar_J);
            this.panel1.Controls.Add(this.btnChar_H);
            this.panel1.Controls.Add(this.btnChar_G);
            this.panel1.Controls.Add(this.btnChar_F);
            this.panel1.Controls.Add(this.btnChar_D);
            this.panel1.Controls.Add(this.btnChar_S);
            this.panel1.Controls.Add(this.btnChar_A);
            this.panel1.Controls.Add(this.btnChar_O);
            this.panel1.Controls.Add(this.btnChar_I);
            this.panel1.Controls.Add(this.btnChar_U);
            this.panel1.Controls.Add(this.btnChar_Y);
            this.panel1.Controls.Add(this.btnChar_T);
            this.panel1.Controls.Add(this.btnChar_R);
            this.panel1.Controls.Add(this.btnChar_E);
            this.panel1.Controls.Add(this.btnChar_W);
            this.panel1.Controls.Add(this.btnChar_Q);
            this.panel1.Controls.Add(this.btn_del);
            this.panel1.Controls.Add(this.btnNum_0);
            this.panel1.Controls.Add(this.btnNum_9);
            this.panel1.Controls.Add(this.btnNum_8);
            this.panel1.Controls.Add(this.btnNum_7);
            this.panel1.Controls.Add(this.btnNum_6);
            this.panel1.Controls.Add(this.btnNum_5);
            this.panel1.Controls.Add(this.btnNum_4);
            this.panel1.Controls.Add(this.btnNum_3);
            this.panel1.Controls.Add(this.btnNum_2);
            this.panel1.Controls.Add(this.btnNum_1);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.btnConfirm);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.txtConsignment);
            this.panel1.Location = new System.Drawing.Point(51, -2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1024, 620);
            this.panel1.TabIndex = 1;
            // 
            // conErrorLabel
            // 
            this.conErrorLabel.AutoSize = true;
            this.conErrorLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.conErrorLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(79)))));
            this.conErrorLabel.Location = new System.Drawing.Point(141, 163);
            this.conErrorLabel.Name = "conErrorLabel";
            this.conErrorLabel.Size = new System.Drawing.Size(452, 24);
            this.conErrorLabel.TabIndex = 46;
            this.conErrorLabel.Text = "กรุณากรอกหรือสแกนคิวอาร์โค้ด / บาร์โค้ดมากกว่า 8 หลักขึ้นไป";
            this.conErrorLabel.Visible = false;
            // 
            // btnCallQueue
            // 
            this.btnCallQueue.BackgroundImage = global::DropOff_EDI_Connect.Properties.Resources.btn_call_queue_full;
            this.btnCallQueue.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCallQueue.FlatAppearance.BorderSize = 0;
            this.btnCallQueue.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCallQueue.Location = new System.Drawing.Point(50, 538);
            this.btnCallQueue.Name = "btnCallQueue";
            this.btnCallQueue.Size = new System.Drawing.Size(176, 82);
            this.btnCallQueue.TabIndex = 7;
            this.btnCallQueue.UseVisualStyleBackColor = true;
            this.btnCallQueue.Click += new System.EventHandler(this.btnCallQueue_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.BackgroundImage = global::DropOff_EDI_Connect.Properties.Resources.btn_print_th;
            this.btnPrint.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPrint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPrint.FlatAppearance.BorderSize = 0;
            this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrint.Location = new System.Drawing.Point(785, 96);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(98, 69);
            this.btnPrint.TabIndex = 45;
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnChar_L
            // 
            this.btnChar_L.BackColor = System.Drawing.Color.Transparent;
            this.btnChar_L.BackgroundImage = global::DropOff_EDI_Connect.Properties.Resources.btn_l_sq;
            this.btnChar_L.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnChar_L.FlatAppearance.BorderSize = 0;
            this.btnChar_L.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChar_L.Location = new System.Drawing.Point(790, 439);
            this.btnChar_L.Name = "btnChar_L";
            this.btnChar_L.Size = new System.Drawing.Size(70, 70);
            this.btnChar_L.TabIndex = 44;
            this.btnChar_L.UseVisualStyleBackColor = false;
            this.btnChar_L.Click += new System.EventHandler(this.btnNum_Click);
            // 
            // btnBack
            // 
            this.btnBack.BackColor = System.Drawing.Color.Transparent;
            this.btnBack.BackgroundImage = global::DropOff_EDI_Connect.Properties.Resources.btn_back;
            this.btnBack.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnBack.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBack.FlatAppearance.BorderSize = 0;
            this.btnBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBack.Location = new System.Drawing.Point(17, 17);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(96, 48);
            this.btnBack.TabIndex = 6;
            this.btnBack.UseVisualStyleBackColor = false;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnChar_P
            // 
            this.btnChar_P.BackColor = System.Drawing.Color.Transparent;
            this.btnChar_P.BackgroundImage = global::DropOff_EDI_Connect.Properties.Resources.btn_p_sq;
            this.btnChar_P.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnChar_P.FlatAppearance.BorderSize = 0;
            this.btnChar_P.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChar_P.Location = new System.Drawing.Point(830, 363);
            this.btnChar_P.Name = "btnChar_P";
            this.btnChar_P.Size = new System.Drawing.Size(70, 70);
            this.btnChar_P.TabIndex = 43;
            this.btnChar_P.UseVisualStyleBackColor = false;
            this.btnChar_P.Click += new System.EventHandler(this.btnNum_Click);
            // 
            // btnChar_M
            // 
            this.btnChar_M.BackColor = System.Drawing.Color.Transparent;
            this.btnChar_M.BackgroundImage = global::DropOff_EDI_Connect.Properties.Resources.btn_m_sq;
            this.btnChar_M.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnChar_M.FlatAppearance.BorderSize = 0;
            this.btnChar_M.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChar_M.Location = new System.Drawing.Point(712, 515);
            this.btnChar_M.Name = "btnChar_M";
            this.btnChar_M.Size = new System.Drawing.Size(70, 70);
            this.btnChar_M.TabIndex = 42;
            this.btnChar_M.UseVisualStyleBackColor = false;
            this.btnChar_M.Click += new System.EventHandler(this.btnNum_Click);
            // 
            // btnChar_N
            // 
            this.btnChar_N.BackColor = System.Drawing.Color.Transparent;
            this.btnChar_N.BackgroundImage = global::DropOff_EDI_Connect.Properties.Resources.btn_n_sq;
            this.btnChar_N.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnChar_N.FlatAppearance.BorderSize = 0;
            this.btnChar_N.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChar_N.Location = new System.Drawing.Point(634, 515);
            this.btnChar_N.Name = "btnChar_N";
            this.btnChar_N.Size = new System.Drawing.Size(70, 70);
            this.btnChar_N.TabIndex = 41;
            this.btnChar_N.UseVisualStyleBackColor = false;
            this.btnChar_N.Click += new System.EventHandler(this.btnNum_Click);
            // 
            // btnChar_B
            // 
            this.btnChar_B.BackColor = System.Drawing.Color.Transparent;
            this.btnChar_B.BackgroundImage = global::DropOff_EDI_Connect.Properties.Resources.btn_b_sq;
            this.btnChar_B.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnChar_B.FlatAppearance.BorderSize = 0;
            this.btnChar_B.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChar_B.Location = new System.Drawing.Point(556, 515);
            this.btnChar_B.Name = "btnChar_B";
            this.btnChar_B.Size = new System.Drawing.Size(70, 70);
            this.btnChar_B.TabIndex = 40;
            this.btnChar_B.UseVisualStyleBackColor = false;
            this.btnChar_B.Click += new System.EventHandler(this.btnNum_Click);
            // 
            // btnChar_V
            // 
            this.btnChar_V.BackColor = System.Drawing.Color.Transparent;
            this.btnChar_V.BackgroundImage = global::DropOff_EDI_Connect.Properties.Resources.btn_v_sq;
            this.btnChar_V.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnChar_V.FlatAppearance.BorderSize = 0;
            this.btnChar_V.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChar_V.Location = new System.Drawing.Point(478, 515);
            this.btnChar_V.Name = "btnChar_V";
            this.btnChar_V.Size = new System.Drawing.Size(70, 70);
            this.btnChar_V.TabIndex = 39;
            this.btnChar_V.UseVisualStyleBackColor = false;
            this.btnChar_V.Click += new System.EventHandler(this.btnNum_Click);
            // 
            // btnChar_C
            // 
            this.btnChar_C.BackColor = System.Drawing.Color.Transparent;
            this.btnChar_C.BackgroundImage = global::DropOff_EDI_Connect.Properties.Resources.btn_c_sq;
            this.btnChar_C.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnChar_C.FlatAppearance.BorderSize = 0;
            this.btnChar_C.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChar_C.Location = new System.Drawing.Point(399, 515);
            this.btnChar_C.Name = "btnChar_C";
            this.btnChar_C.Size = new System.Drawing.Size(70, 70);
            this.btnChar_C.TabIndex = 38;
            this.btnChar_C.UseVisualStyleBackColor = false;
            this.btnChar_C.Click += new System.EventHandler(this.btnNum_Click);
            // 
            // btnChar_X
            // 
            this.btnChar_X.BackColor = System.Drawing.Color.Transparent;
            this.btnChar_X.BackgroundImage = global::DropOff_EDI_Connect.Properties.Resources.btn_x_sq;
            this.btnChar_X.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnChar_X.FlatAppearance.BorderSize = 0;
            this.btnChar_X.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChar_X.Location = new System.Drawing.Point(320, 515);
            this.btnChar_X.Name = "btnChar_X";
            this.btnChar_X.Size = new System.Drawing.Size(70, 70);
            this.btnChar_X.TabIndex = 37;
            this.btnChar_X.UseVisualStyleBackColor = false;
            this.btnChar_X.Click += new System.EventHandler(this.btnNum_Click);
            // 
            // btnChar_Z
            // 
            this.btnChar_Z.BackColor = System.Drawing.Color.Transparent;
            this.btnChar_Z.BackgroundImage = global::DropOff_EDI_Connect.Properties.Resources.btn_z_sq;
            this.btnChar_Z.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnChar_Z.FlatAppearance.BorderSize = 0;
            this.btnChar_Z.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChar_Z.Location = new System.Drawing.Point(241, 515);
            this.btnChar_Z.Name = "btnChar_Z";
            this.btnChar_Z.Size = new System.Drawing.Size(70, 70);
            this.btnChar_Z.TabIndex = 36;
            this.btnChar_Z.UseVisualStyleBackColor = false;
            this.btnChar_Z.Click += new System.EventHandler(this.btnNum_Click);
            // 
            // btnChar_K
            // 
            this.btnChar_K.BackColor = System.Drawing.Color.Transparent;
            this.btnChar_K.BackgroundImage = global::DropOff_EDI_Connect.Properties.Resources.btn_k_sq;
            this.btnChar_K.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnChar_K.FlatAppearance.BorderSize = 0;
            this.btnChar_K.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChar_K.Location = new System.Drawing.Point(712, 439);
            this.btnChar_K.Name = "btnChar_K";
            this.btnChar_K.Size = new System.Drawing.Size(70, 70);
            this.btnChar_K.TabIndex = 34;
            this.btnChar_K.UseVisualStyleBackColor = false;
            this.btnChar_K.Click += new System.EventHandler(this.btnNum_Click);
            // 
            // btnChar_J
            // 
            this.btnChar_J.BackColor = System.Drawing.Color.Transparent;
            this.btnChar_J.BackgroundImage = global::DropOff_EDI_Connect.Properties.Resources.btn_j_sq;
            this.btnChar_J.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnChar_J.FlatAppearance.BorderSize = 0;
            this.btnChar_J.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChar_J.Location = new System.Drawing.Point(634, 439);
            this.btnChar_J.Name = "btnChar_J";
            this.btnChar_J.Size = new System.Drawing.Size(70, 70);
            this.btnChar_J.TabIndex = 33;
            this.btnChar_J.UseVisualStyleBackColor = false;
            this.btnChar_J.Click += new System.EventHandler(this.btnNum_Click);
            // 
            // btnChar_H
            // 
            this.btnChar_H.BackColor = System.Drawing.Color.Transparent;
            this.btnChar_H.BackgroundImage = global::DropOff_EDI_Connect.Properties.Resources.btn_h_sq;
            this.btnChar_H.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnChar_H.FlatAppearance.BorderSize = 0;
            this.btnChar_H.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChar_H.Location = new System.Drawing.Point(556, 439);
            this.btnChar_H.Name = "btnChar_H";
            this.btnChar_H.Size = new System.Drawing.Size(70, 70);
            this.btnChar_H.TabIndex = 32;
            this.btnChar_H.UseVisualStyleBackColor = false;
            this.btnChar_H.Click += new System.EventHandler(this.btnNum_Click);
            // 
            // btnChar_G
            // 
            this.btnChar_G.BackColor = System.Drawing.Color.Transparent;
            this.btnChar_G.BackgroundImage = global::DropOff_EDI_Connect.Properties.Resources.btn_g_sq;
            this.btnChar_G.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnChar_G.FlatAppearance.BorderSize = 0;
            this.btnChar_G.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChar_G.Location = new System.Drawing.Point(478, 439);
            this.btnChar_G.Name = "btnChar_G";
            this.btnChar_G.Size = new System.Drawing.Size(70, 70);
            this.btnChar_G.TabIndex = 31;
            this.btnChar_G.UseVisualStyleBackColor = false;
            this.btnChar_G.Click += new System.EventHandler(this.btnNum_Click);
            // 
            // btnChar_F
            // 
            this.btnChar_F.BackColor = System.Drawing.Color.Transparent;
            this.btnChar_F.BackgroundImage = global::DropOff_EDI_Connect.Properties.Resources.btn_f_sq;
            this.btnChar_F.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnChar_F.FlatAppearance.BorderSize = 0;
            this.btnChar_F.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChar_F.Location = new System.Drawing.Point(399, 439);
            this.btnChar_F.Name = "btnChar_F";
            this.btnChar_F.Size = new System.Drawing.Size(70, 70);
            this.btnChar_F.TabIndex = 30;
            this.btnChar_F.UseVisualStyleBackColor = false;
            this.btnChar_F.Click += new System.EventHandler(this.btnNum_Click);
            // 
            // btnChar_D
            // 
            this.btnChar_D.BackColor = System.Drawing.Color.Transparent;
            this.btnChar_D.BackgroundImage = global::DropOff_EDI_Connect.Properties.Resources.btn_d_sq;
            this.btnChar_D.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnChar_D.FlatAppearance.BorderSize = 0;
            this.btnChar_D.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChar_D.Location = new System.Drawing.Point(320, 439);
            this.btnChar_D.Name = "btnChar_D";
            this.btnChar_D.Size = new System.Drawing.Size(70, 70);
            this.btnChar_D.TabIndex = 29;
            this.btnChar_D.UseVisualStyleBackColor = false;
            this.btnChar_D.Click += new System.EventHandler(this.btnNum_Click);
            // 
            // btnChar_S
            // 
            this.btnChar_S.BackColor = System.Drawing.Color.Transparent;
            this.btnChar_S.BackgroundImage = global::DropOff_EDI_Connect.Properties.Resources.btn_s_sq;
            this.btnChar_S.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnChar_S.FlatAppearance.BorderSize = 0;
            this.btnChar_S.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChar_S.Location = new System.Drawing.Point(241, 439);
            this.btnChar_S.Name = "btnChar_S";
            this.btnChar_S.Size = new System.Drawing.Size(70, 70);
            this.btnChar_S.TabIndex = 28;
            this.btnChar_S.UseVisualStyleBackColor = false;
            this.btnChar_S.Click += new System.EventHandler(this.btnNum_Click);
            // 
            // btnChar_A
            // 
            this.btnChar_A.BackColor = System.Drawing.Color.Transparent;
            this.btnChar_A.BackgroundImage = global::DropOff_EDI_Connect.Properties.Resources.btn_a_sq;
            this.btnChar_A.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnChar_A.FlatAppearance.BorderSize = 0;
            this.btnChar_A.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChar_A.Location = new System.Drawing.Point(162, 439);
            this.btnChar_A.Name = "btnChar_A";
            this.btnChar_A.Size = new System.Drawing.Size(70, 70);
            this.btnChar_A.TabIndex = 27;
            this.btnChar_A.UseVisualStyleBackColor = false;
            this.btnChar_A.Click += new System.EventHandler(this.btnNum_Click);
            // 
            // btnChar_O
            // 
            this.btnChar_O.BackColor = System.Drawing.Color.Transparent;
            this.btnChar_O.BackgroundImage = global::DropOff_EDI_Connect.Properties.Resources.btn_o_sq;
            this.btnChar_O.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnChar_O.FlatAppearance.BorderSize = 0;
            this.btnChar_O.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChar_O.Location = new System.Drawing.Point(751, 363);
            this.btnChar_O.Name = "btnChar_O";
            this.btnChar_O.Size = new System.Drawing.Size(70, 70);
            this.btnChar_O.TabIndex = 25;
            this.btnChar_O.UseVisualStyleBackColor = false;
            this.btnChar_O.Click += new System.EventHandler(this.btnNum_Click);
            // 
            // btnChar_I
            // 
            this.btnChar_I.BackColor = System.Drawing.Color.Transparent;
            this.btnChar_I.BackgroundImage = global::DropOff_EDI_Connect.Properties.Resources.btn_i_sq;
            this.btnChar_I.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnChar_I.FlatAppearance.BorderSize = 0;
            this.btnChar_I.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChar_I.Location = new System.Drawing.Point(673, 363);
            this.btnChar_I.Name = "btnChar_I";
            this.btnChar_I.Size = new System.Drawing.Size(70, 70);
            this.btnChar_I.TabIndex = 24;
            this.btnChar_I.UseVisualStyleBackColor = false;
            this.btnChar_I.Click += new System.EventHandler(this.btnNum_Click);
            // 
            // btnChar_U
            // 
            this.btnChar_U.BackColor = System.Drawing.Color.Transparent;
            this.btnChar_U.BackgroundImage = global::DropOff_EDI_Connect.Properties.Resources.btn_u_sq;
            this.btnChar_U.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnChar_U.FlatAppearance.BorderSize = 0;
            this.btnChar_U.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChar_U.Location = new System.Drawing.Point(595, 363);
            this.btnChar_U.Name = "btnChar_U";
            this.btnChar_U.Size = new System.Drawing.Size(70, 70);
            this.btnChar_U.TabIndex = 23;
            this.btnChar_U.UseVisualStyleBackColor = false;
            this.btnChar_U.Click += new System.EventHandler(this.btnNum_Click);
            // 
            // btnChar_Y
            // 
            this.btnChar_Y.BackColor = System.Drawing.Color.Transparent;
            this.btnChar_Y.BackgroundImage = global::DropOff_EDI_Connect.Properties.Resources.btn_y_sq;
            this.btnChar_Y.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnChar_Y.FlatAppearance.BorderSize = 0;
            this.btnChar_Y.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChar_Y.Location = new System.Drawing.Point(517, 363);
            this.btnChar_Y.Name = "btnChar_Y";
            this.btnChar_Y.Size = new System.Drawing.Size(70, 70);
            this.btnChar_Y.TabIndex = 22;
            this.btnChar_Y.UseVisualStyleBackColor = false;
            this.btnChar_Y.Click += new System.EventHandler(this.btnNum_Click);
            // 
            // btnChar_T
            // 
            this.btnChar_T.BackColor = System.Drawing.Color.Transparent;
            this.btnChar_T.BackgroundImage = global::DropOff_EDI_Connect.Properties.Resources.btn_t_sq;
            this.btnChar_T.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnChar_T.FlatAppearance.BorderSize = 0;
            this.btnChar_T.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChar_T.Location = new System.Drawing.Point(439, 363);
            this.btnChar_T.Name = "btnChar_T";
            this.btnChar_T.Size = new System.Drawing.Size(70, 70);
            this.btnChar_T.TabIndex = 21;
            this.btnChar_T.UseVisualStyleBackColor = false;
            this.btnChar_T.Click += new System.EventHandler(this.btnNum_Click);
            // 
            // btnChar_R
            // 
            this.btnChar_R.BackColor = System.Drawing.Color.Transparent;
            this.btnChar_R.BackgroundImage = global::DropOff_EDI_Connect.Properties.Resources.btn_r_sq;
            this.btnChar_R.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnChar_R.FlatAppearance.BorderSize = 0;
            this.btnChar_R.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChar_R.Location = new System.Drawing.Point(360, 363);
            this.btnChar_R.Name = "btnChar_R";
            this.btnChar_R.Size = new System.Drawing.Size(70, 70);
            this.btnChar_R.TabIndex = 20;
            this.btnChar_R.UseVisualStyleBackColor = false;
            this.btnChar_R.Click += new System.EventHandler(this.btnNum_Click);
            // 
            // btnChar_E
            // 
            this.btnChar_E.BackColor = System.Drawing.Color.Transparent;
            this.btnChar_E.BackgroundImage = global::DropOff_EDI_Connect.Properties.Resources.btn_e_sq;
            this.btnChar_E.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnChar_E.FlatAppearance.BorderSize = 0;
            this.btnChar_E.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChar_E.Location = new System.Drawing.Point(281, 363);
            this.btnChar_E.Name = "btnChar_E";
            this.btnChar_E.Size = new System.Drawing.Size(70, 70);
            this.btnChar_E.TabIndex = 19;
            this.btnChar_E.UseVisualStyleBackColor = false;
            this.btnChar_E.Click += new System.EventHandler(this.btnNum_Click);
            // 
            // btnChar_W
            // 
            this.btnChar_W.BackColor = System.Drawing.Color.Transparent;
            this.btnChar_W.BackgroundImage = global::DropOff_EDI_Connect.Properties.Resources.btn_w_sq;
            this.btnChar_W.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnChar_W.FlatAppearance.BorderSize = 0;
            this.btnChar_W.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChar_W.Location = new System.Drawing.Point(202, 363);
            this.btnChar_W.Name = "btnChar_W";
            this.btnChar_W.Size = new System.Drawing.Size(70, 70);
            this.btnChar_W.TabIndex = 18;
            this.btnChar_W.UseVisualStyleBackColor = false;
            this.btnChar_W.Click += new System.EventHandler(this.btnNum_Click);
            // 
            // btnChar_Q
            // 
            this.btnChar_Q.BackColor = System.Drawing.Color.Transparent;
            this.btnChar_Q.BackgroundImage = global::DropOff_EDI_Connect.Properties.Resources.btn_q_sq;
            this.btnChar_Q.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnChar_Q.FlatAppearance.BorderSize = 0;
            this.btnChar_Q.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChar_Q.Location = new System.Drawing.Point(123, 363);
            this.btnChar_Q.Name = "btnChar_Q";
            this.btnChar_Q.Size = new System.Drawing.Size(70, 70);
            this.btnChar_Q.TabIndex = 17;
            this.btnChar_Q.UseVisualStyleBackColor = false;
            this.btnChar_Q.Click += new System.EventHandler(this.btnNum_Click);
            // 
            // btn_del
            // 
            this.btn_del.BackColor = System.Drawing.Color.Transparent;
            this.btn_del.BackgroundImage = global::DropOff_EDI_Connect.Properties.Resources.btn_del_sq;
            this.btn_del.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_del.FlatAppearance.BorderSize = 0;
            this.btn_del.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_del.Location = new System.Drawing.Point(857, 285);
            this.btn_del.Name = "btn_del";
            this.btn_del.Size = new System.Drawing.Size(98, 70);
            this.btn_del.TabIndex = 15;
            this.btn_del.UseVisualStyleBackColor = false;
            this.btn_del.Click += new System.EventHandler(this.btnNum_Click);
            // 
            // btnNum_0
            // 
            this.btnNum_0.BackColor = System.Drawing.Color.Transparent;
            this.btnNum_0.BackgroundImage = global::DropOff_EDI_Connect.Properties.Resources.btn_0_sq;
            this.btnNum_0.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnNum_0.FlatAppearance.BorderSize = 0;
            this.btnNum_0.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum_0.Location = new System.Drawing.Point(778, 285);
            this.btnNum_0.Name = "btnNum_0";
            this.btnNum_0.Size = new System.Drawing.Size(70, 70);
            this.btnNum_0.TabIndex = 14;
            this.btnNum_0.UseVisualStyleBackColor = false;
            this.btnNum_0.Click += new System.EventHandler(this.btnNum_Click);
            // 
            // btnNum_9
            // 
            this.btnNum_9.BackColor = System.Drawing.Color.Transparent;
            this.btnNum_9.BackgroundImage = global::DropOff_EDI_Connect.Properties.Resources.btn_9_sq;
            this.btnNum_9.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnNum_9.FlatAppearance.BorderSize = 0;
            this.btnNum_9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum_9.Location = new System.Drawing.Point(699, 285);
            this.btnNum_9.Name = "btnNum_9";
            this.btnNum_9.Size = new System.Drawing.Size(70, 70);
            this.btnNum_9.TabIndex = 13;
            this.btnNum_9.UseVisualStyleBackColor = false;
            this.btnNum_9.Click += new System.EventHandler(this.btnNum_Click);
            // 
            // btnNum_8
            // 
            this.btnNum_8.BackColor = System.Drawing.Color.Transparent;
            this.btnNum_8.BackgroundImage = global::DropOff_EDI_Connect.Properties.Resources.btn_8_sq;
            this.btnNum_8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnNum_8.FlatAppearance.BorderSize = 0;
            this.btnNum_8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum_8.Location = new System.Drawing.Point(621, 285);
            this.btnNum_8.Name = "btnNum_8";
            this.btnNum_8.Size = new System.Drawing.Size(70, 70);
            this.btnNum_8.TabIndex = 12;
            this.btnNum_8.UseVisualStyleBackColor = false;
            this.btnNum_8.Click += new System.EventHandler(this.btnNum_Click);
            // 
            // btnNum_7
            // 
            this.btnNum_7.BackColor = System.Drawing.Color.Transparent;
            this.btnNum_7.BackgroundImage = global::DropOff_EDI_Connect.Properties.Resources.btn_7_sq;
            this.btnNum_7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnNum_7.FlatAppearance.BorderSize = 0;
            this.btnNum_7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum_7.Location = new System.Drawing.Point(543, 285);
            this.btnNum_7.Name = "btnNum_7";
            this.btnNum_7.Size = new System.Drawing.Size(70, 70);
            this.btnNum_7.TabIndex = 11;
            this.btnNum_7.UseVisualStyleBackColor = false;
            this.btnNum_7.Click += new System.EventHandler(this.btnNum_Click);
            // 
            // btnNum_6
            // 
            this.btnNum_6.BackColor = System.Drawing.Color.Transparent;
            this.btnNum_6.BackgroundImage = global::DropOff_EDI_Connect.Properties.Resources.btn_6_sq;
            this.btnNum_6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnNum_6.FlatAppearance.BorderSize = 0;
            this.btnNum_6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum_6.Location = new System.Drawing.Point(465, 285);
            this.btnNum_6.Name = "btnNum_6";
            this.btnNum_6.Size = new System.Drawing.Size(70, 70);
            this.btnNum_6.TabIndex = 10;
            this.btnNum_6.UseVisualStyleBackColor = false;
            this.btnNum_6.Click += new System.EventHandler(this.btnNum_Click);
            // 
            // btnNum_5
            // 
            this.btnNum_5.BackColor = System.Drawing.Color.Transparent;
            this.btnNum_5.BackgroundImage = global::DropOff_EDI_Connect.Properties.Resources.btn_5_sq;
            this.btnNum_5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnNum_5.FlatAppearance.BorderSize = 0;
            this.btnNum_5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum_5.Location = new System.Drawing.Point(387, 285);
            this.btnNum_5.Name = "btnNum_5";
            this.btnNum_5.Size = new System.Drawing.Size(70, 70);
            this.btnNum_5.TabIndex = 9;
            this.btnNum_5.UseVisualStyleBackColor = false;
            this.btnNum_5.Click += new System.EventHandler(this.btnNum_Click);
            // 
            // btnNum_4
            // 
            this.btnNum_4.BackColor = System.Drawing.Color.Transparent;
            this.btnNum_4.BackgroundImage = global::DropOff_EDI_Connect.Properties.Resources.btn_4_sq;
            this.btnNum_4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnNum_4.FlatAppearance.BorderSize = 0;
            this.btnNum_4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum_4.Location = new System.Drawing.Point(308, 285);
            this.btnNum_4.Name = "btnNum_4";
            this.btnNum_4.Size = new System.Drawing.Size(70, 70);
            this.btnNum_4.TabIndex = 8;
            this.btnNum_4.UseVisualStyleBackColor = false;
            this.btnNum_4.Click += new System.EventHandler(this.btnNum_Click);
            // 
            // btnNum_3
            // 
            this.btnNum_3.BackColor = System.Drawing.Color.Transparent;
            this.btnNum_3.BackgroundImage = global::DropOff_EDI_Connect.Properties.Resources.btn_3_sq;
            this.btnNum_3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnNum_3.FlatAppearance.BorderSize = 0;
            this.btnNum_3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum_3.Location = new System.Drawing.Point(229, 285);
            this.btnNum_3.Name = "btnNum_3";
            this.btnNum_3.Size = new System.Drawing.Size(70, 70);
            this.btnNum_3.TabIndex = 7;
            this.btnNum_3.UseVisualStyleBackColor = false;
            this.btnNum_3.Click += new System.EventHandler(this.btnNum_Click);
            // 
            // btnNum_2
            // 
            this.btnNum_2.BackColor = System.Drawing.Color.Transparent;
            this.btnNum_2.BackgroundImage = global::DropOff_EDI_Connect.Properties.Resources.btn_2_sq;
            this.btnNum_2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnNum_2.FlatAppearance.BorderSize = 0;
            this.btnNum_2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum_2.Location = new System.Drawing.Point(150, 285);
            this.btnNum_2.Name = "btnNum_2";
            this.btnNum_2.Size = new System.Drawing.Size(70, 70);
            this.btnNum_2.TabIndex = 6;
            this.btnNum_2.UseVisualStyleBackColor = false;
            this.btnNum_2.Click += new System.EventHandler(this.btnNum_Click);
            // 
            // btnNum_1
            // 
            this.btnNum_1.BackColor = System.Drawing.Color.Transparent;
            this.btnNum_1.BackgroundImage = global::DropOff_EDI_Connect.Properties.Resources.btn_1_sq;
            this.btnNum_1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnNum_1.FlatAppearance.BorderSize = 0;
            this.btnNum_1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum_1.Location = new System.Drawing.Point(71, 285);
            this.btnNum_1.Name = "btnNum_1";
            this.btnNum_1.Size = new System.Drawing.Size(70, 70);
            this.btnNum_1.TabIndex = 5;
            this.btnNum_1.UseVisualStyleBackColor = false;
            this.btnNum_1.Click += new System.EventHandler(this.btnNum_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Angsana New", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(112)))), ((int)(((byte)(36)))));
            this.label1.Location = new System.Drawing.Point(397, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(225, 66);
            this.label1.TabIndex = 1;
            this.label1.Text = "พิมพ์ใบปะหน้า";
            // 
            // btnConfirm
            // 
            this.btnConfirm.BackgroundImage = global::DropOff_EDI_Connect.Properties.Resources.btn_finish_queue;
            this.btnConfirm.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnConfirm.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnConfirm.Enabled = false;
            this.btnConfirm.FlatAppearance.BorderSize = 0;
            this.btnConfirm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnConfirm.Location = new System.Drawing.Point(398, 200);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(217, 70);
            this.btnConfirm.TabIndex = 4;
            this.btnConfirm.UseVisualStyleBackColor = true;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Angsana New", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.label2.Location = new System.Drawing.Point(272, 57);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(472, 37);
            this.label2.TabIndex = 2;
            this.label2.Text = "กรุณาสแกน QR Code หรือ Barcode หรือ กรอกหมายเลขพัสดุ";
            // 
            // txtConsignment
            // 
            this.txtConsignment.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtConsignment.Font = new System.Drawing.Font("Microsoft Sans Serif", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtConsignment.Location = new System.Drawing.Point(139, 103);
            this.txtConsignment.Name = "txtConsignment";
            this.txtConsignment.Size = new System.Drawing.Size(632, 55);
            this.txtConsignment.TabIndex = 3;
            this.txtConsignment.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtConsignment_KeyPress);
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // frmKeyboardV2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1280, 620);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmKeyboardV2";
            this.Text = "frmKeyboardV2";
            this.Load += new System.EventHandler(this.frmKeyboardV2_Load);
            this.SizeChanged += new System.EventHandler(this.frmKeyboardV2_SizeChanged);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btn_del;
        private System.Windows.Forms.Button btnNum_0;
        private System.Windows.Forms.Button btnNum_9;
        private System.Windows.Forms.Button btnNum_8;
        private System.Windows.Forms.Button btnNum_7;
        private System.Windows.Forms.Button btnNum_6;
        private System.Windows.Forms.Button btnNum_5;
        private System.Windows.Forms.Button btnNum_4;
        private System.Windows.Forms.Button btnNum_3;
        private System.Windows.Forms.Button btnNum_2;
        private System.Windows.Forms.Button btnNum_1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnConfirm;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtConsignment;
        private System.Windows.Forms.Button btnChar_K;
        private System.Windows.Forms.Button btnChar_J;
        private System.Windows.Forms.Button btnChar_H;
        private System.Windows.Forms.Button btnChar_G;
        private System.Windows.Forms.Button btnChar_F;
        private System.Windows.Forms.Button btnChar_D;
        private System.Windows.Forms.Button btnChar_S;
        private System.Windows.Forms.Button btnChar_A;
        private System.Windows.Forms.Button btnChar_O;
        private System.Windows.Forms.Button btnChar_I;
        private System.Windows.Forms.Button btnChar_U;
        private System.Windows.Forms.Button btnChar_Y;
        private System.Windows.Forms.Button btnChar_T;
        private System.Windows.Forms.Button btnChar_R;
        private System.Windows.Forms.Button btnChar_E;
        private System.Windows.Forms.Button btnChar_W;
        private System.Windows.Forms.Button btnChar_Q;
        private System.Windows.Forms.Button btnChar_M;
        private System.Windows.Forms.Button btnChar_N;
        private System.Windows.Forms.Button btnChar_B;
        private System.Windows.Forms.Button btnChar_V;
        private System.Windows.Forms.Button btnChar_C;
        private System.Windows.Forms.Button btnChar_X;
        private System.Windows.Forms.Button btnChar_Z;
        private System.Windows.Forms.Button btnChar_L;
        private System.Windows.Forms.Button btnChar_P;
        private System.Windows.Forms.Button btnCallQueue;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label conErrorLabel;
    }
}
