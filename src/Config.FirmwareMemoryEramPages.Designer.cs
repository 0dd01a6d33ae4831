namespace SELVOMEX
{
    public partial class Config : System.Windows.Forms.Form
    {
        private void InitializeFirmwareMemoryEramPages()
        {
            tstAccBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            tstAccBtn.Location = new System.Drawing.Point(13, 266);
            tstAccBtn.Name = "tstAccBtn";
            tstAccBtn.Size = new System.Drawing.Size(172, 23);
            tstAccBtn.TabIndex = 0;
            tstAccBtn.Text = "Акселерометр";
            tstAccBtn.UseVisualStyleBackColor = true;
            tstAccBtn.Click += new System.EventHandler(this.tstAccBtn_Click);
            // 
            // tstGpsBtn
            // 
            tstGpsBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            tstGpsBtn.Location = new System.Drawing.Point(13, 295);
            tstGpsBtn.Name = "tstGpsBtn";
            tstGpsBtn.Size = new System.Drawing.Size(172, 23);
            tstGpsBtn.TabIndex = 0;
            tstGpsBtn.Text = "GPS/ГЛОНАСС";
            tstGpsBtn.UseVisualStyleBackColor = true;
            tstGpsBtn.Click += new System.EventHandler(this.tstGpsBtn_Click);
            // 
            // tstVBBtn
            // 
            tstVBBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            tstVBBtn.Location = new System.Drawing.Point(13, 237);
            tstVBBtn.Name = "tstVBBtn";
            tstVBBtn.Size = new System.Drawing.Size(172, 23);
            tstVBBtn.TabIndex = 0;
            tstVBBtn.Text = "Контроллер заряда";
            tstVBBtn.UseVisualStyleBackColor = true;
            tstVBBtn.Click += new System.EventHandler(this.tstVBBtn_Click);
            // 
            // GSM_FW_VER_Btn
            // 
            GSM_FW_VER_Btn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            GSM_FW_VER_Btn.Location = new System.Drawing.Point(246, 281);
            GSM_FW_VER_Btn.Name = "GSM_FW_VER_Btn";
            GSM_FW_VER_Btn.Size = new System.Drawing.Size(117, 23);
            GSM_FW_VER_Btn.TabIndex = 0;
            GSM_FW_VER_Btn.Text = "  GSM FW Version";
            GSM_FW_VER_Btn.UseVisualStyleBackColor = true;
            GSM_FW_VER_Btn.Click += new System.EventHandler(this.tstVEBtn_Click);
            // 
            // tstVEBtn
            // 
            tstVEBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            tstVEBtn.Location = new System.Drawing.Point(191, 236);
            tstVEBtn.Name = "tstVEBtn";
            tstVEBtn.Size = new System.Drawing.Size(172, 23);
            tstVEBtn.TabIndex = 0;
            tstVEBtn.Text = "Внешнее питание";
            tstVEBtn.UseVisualStyleBackColor = true;
            tstVEBtn.Click += new System.EventHandler(this.tstVEBtn_Click);
            // 
            // tst1WireBtn
            // 
            tst1WireBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            tst1WireBtn.Location = new System.Drawing.Point(13, 324);
            tst1WireBtn.Name = "tst1WireBtn";
            tst1WireBtn.Size = new System.Drawing.Size(172, 23);
            tst1WireBtn.TabIndex = 0;
            tst1WireBtn.Text = "1-Wire";
            tst1WireBtn.UseVisualStyleBackColor = true;
            tst1WireBtn.Click += new System.EventHandler(this.tst1WireBtn_Click);
            // 
            // tstGSMBtn
            // 
            tstGSMBtn.BackColor = System.Drawing.Color.White;
            tstGSMBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            tstGSMBtn.Location = new System.Drawing.Point(13, 382);
            tstGSMBtn.Name = "tstGSMBtn";
            tstGSMBtn.Size = new System.Drawing.Size(172, 23);
            tstGSMBtn.TabIndex = 0;
            tstGSMBtn.Text = "GSM";
            tstGSMBtn.UseVisualStyleBackColor = false;
            tstGSMBtn.Click += new System.EventHandler(this.tstCANBtn_Click);
            // 
            // tstCANBtn
            // 
            tstCANBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            tstCANBtn.Location = new System.Drawing.Point(13, 353);
            tstCANBtn.Name = "tstCANBtn";
            tstCANBtn.Size = new System.Drawing.Size(172, 23);
            tstCANBtn.TabIndex = 0;
            tstCANBtn.Text = "CAN";
            tstCANBtn.UseVisualStyleBackColor = true;
            tstCANBtn.Click += new System.EventHandler(this.tstCANBtn_Click);
            // 
            // tstSIMBtn
            // 
            tstSIMBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            tstSIMBtn.Location = new System.Drawing.Point(12, 411);
            tstSIMBtn.Name = "tstSIMBtn";
            tstSIMBtn.Size = new System.Drawing.Size(173, 23);
            tstSIMBtn.TabIndex = 0;
            tstSIMBtn.Text = "SIM";
            tstSIMBtn.UseVisualStyleBackColor = true;
            tstSIMBtn.Click += new System.EventHandler(this.tstRs485Rnt_Click);
            // 
            // tstRs232Rnt
            // 
            tstRs232Rnt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            tstRs232Rnt.Location = new System.Drawing.Point(191, 353);
            tstRs232Rnt.Name = "tstRs232Rnt";
            tstRs232Rnt.Size = new System.Drawing.Size(172, 23);
            tstRs232Rnt.TabIndex = 0;
            tstRs232Rnt.Text = "RS-232";
            tstRs232Rnt.UseVisualStyleBackColor = true;
            tstRs232Rnt.Click += new System.EventHandler(this.tstRs485Rnt_Click);
            // 
            // tstRs485Rnt
            // 
            tstRs485Rnt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            tstRs485Rnt.Location = new System.Drawing.Point(191, 324);
            tstRs485Rnt.Name = "tstRs485Rnt";
            tstRs485Rnt.Size = new System.Drawing.Size(172, 23);
            tstRs485Rnt.TabIndex = 0;
            tstRs485Rnt.Text = "RS-485";
            tstRs485Rnt.UseVisualStyleBackColor = true;
            tstRs485Rnt.Click += new System.EventHandler(this.tstRs485Rnt_Click);
            // 
            // tstD7Btn
            // 
            tstD7Btn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            tstD7Btn.Location = new System.Drawing.Point(13, 92);
            tstD7Btn.Name = "tstD7Btn";
            tstD7Btn.Size = new System.Drawing.Size(172, 23);
            tstD7Btn.TabIndex = 0;
            tstD7Btn.Text = "D7";
            tstD7Btn.UseVisualStyleBackColor = true;
            // 
            // tstD5Btn
            // 
            tstD5Btn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            tstD5Btn.Location = new System.Drawing.Point(13, 64);
            tstD5Btn.Name = "tstD5Btn";
            tstD5Btn.Size = new System.Drawing.Size(172, 23);
            tstD5Btn.TabIndex = 0;
            tstD5Btn.Text = "D5";
            tstD5Btn.UseVisualStyleBackColor = true;
            // 
            // tst12VBtn
            // 
            tst12VBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            tst12VBtn.Location = new System.Drawing.Point(13, 150);
            tst12VBtn.Name = "tst12VBtn";
            tst12VBtn.Size = new System.Drawing.Size(172, 23);
            tst12VBtn.TabIndex = 0;
            tst12VBtn.Text = "12V";
            tst12VBtn.UseVisualStyleBackColor = true;
            // 
            // tstIndBtn
            // 
            tstIndBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            tstIndBtn.Location = new System.Drawing.Point(13, 179);
            tstIndBtn.Name = "tstIndBtn";
            tstIndBtn.Size = new System.Drawing.Size(172, 23);
            tstIndBtn.TabIndex = 0;
            tstIndBtn.Text = "Индикатор";
            tstIndBtn.UseVisualStyleBackColor = true;
            tstIndBtn.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // tstO2Btn
            // 
            tstO2Btn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            tstO2Btn.Location = new System.Drawing.Point(191, 150);
            tstO2Btn.Name = "tstO2Btn";
            tstO2Btn.Size = new System.Drawing.Size(172, 23);
            tstO2Btn.TabIndex = 0;
            tstO2Btn.Text = "O2";
            tstO2Btn.UseVisualStyleBackColor = true;
            // 
            // tstO4Btn
            // 
            tstO4Btn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            tstO4Btn.Location = new System.Drawing.Point(191, 208);
            tstO4Btn.Name = "tstO4Btn";
            tstO4Btn.Size = new System.Drawing.Size(172, 23);
            tstO4Btn.TabIndex = 0;
            tstO4Btn.Text = "O4";
            tstO4Btn.UseVisualStyleBackColor = true;
            // 
            // tstO3Btn
            // 
            tstO3Btn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            tstO3Btn.Location = new System.Drawing.Point(191, 179);
            tstO3Btn.Name = "tstO3Btn";
            tstO3Btn.Size = new System.Drawing.Size(172, 23);
            tstO3Btn.TabIndex = 0;
            tstO3Btn.Text = "O3";
            tstO3Btn.UseVisualStyleBackColor = true;
            // 
            // tstO1Btn
            // 
            tstO1Btn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            tstO1Btn.Location = new System.Drawing.Point(191, 121);
            tstO1Btn.Name = "tstO1Btn";
            tstO1Btn.Size = new System.Drawing.Size(172, 23);
            tstO1Btn.TabIndex = 0;
            tstO1Btn.Text = "O1";
            tstO1Btn.UseVisualStyleBackColor = true;
            // 
            // tstIGNBtn
            // 
            tstIGNBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            tstIGNBtn.Location = new System.Drawing.Point(13, 121);
            tstIGNBtn.Name = "tstIGNBtn";
            tstIGNBtn.Size = new System.Drawing.Size(172, 23);
            tstIGNBtn.TabIndex = 0;
            tstIGNBtn.Text = "Зажигание";
            tstIGNBtn.UseVisualStyleBackColor = true;
            // 
            // tstD8Btn
            // 
            tstD8Btn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            tstD8Btn.Location = new System.Drawing.Point(191, 92);
            tstD8Btn.Name = "tstD8Btn";
            tstD8Btn.Size = new System.Drawing.Size(172, 23);
            tstD8Btn.TabIndex = 0;
            tstD8Btn.Text = "D8";
            tstD8Btn.UseVisualStyleBackColor = true;
            // 
            // tstD6Btn
            // 
            tstD6Btn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            tstD6Btn.Location = new System.Drawing.Point(191, 64);
            tstD6Btn.Name = "tstD6Btn";
            tstD6Btn.Size = new System.Drawing.Size(172, 23);
            tstD6Btn.TabIndex = 0;
            tstD6Btn.Text = "D6";
            tstD6Btn.UseVisualStyleBackColor = true;
            // 
            // tstD4Btn
            // 
            tstD4Btn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            tstD4Btn.Location = new System.Drawing.Point(191, 35);
            tstD4Btn.Name = "tstD4Btn";
            tstD4Btn.Size = new System.Drawing.Size(172, 23);
            tstD4Btn.TabIndex = 0;
            tstD4Btn.Text = "D4";
            tstD4Btn.UseVisualStyleBackColor = true;
            // 
            // tstD3Btn
            // 
            tstD3Btn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            tstD3Btn.Location = new System.Drawing.Point(13, 35);
            tstD3Btn.Name = "tstD3Btn";
            tstD3Btn.Size = new System.Drawing.Size(172, 23);
            tstD3Btn.TabIndex = 0;
            tstD3Btn.Text = "D3";
            tstD3Btn.UseVisualStyleBackColor = true;
            // 
            // tstA2Btn
            // 
            tstA2Btn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            tstA2Btn.Location = new System.Drawing.Point(191, 6);
            tstA2Btn.Name = "tstA2Btn";
            tstA2Btn.Size = new System.Drawing.Size(172, 23);
            tstA2Btn.TabIndex = 0;
            tstA2Btn.Text = "A2";
            tstA2Btn.UseVisualStyleBackColor = true;
            // 
            // tstA1Btn
            // 
            tstA1Btn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            tstA1Btn.Location = new System.Drawing.Point(13, 6);
            tstA1Btn.Name = "tstA1Btn";
            tstA1Btn.Size = new System.Drawing.Size(172, 23);
            tstA1Btn.TabIndex = 0;
            tstA1Btn.Text = "A1";
            tstA1Btn.UseVisualStyleBackColor = true;
            // 
            // tstFlashBtn
            // 
            tstFlashBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            tstFlashBtn.Location = new System.Drawing.Point(13, 208);
            tstFlashBtn.Name = "tstFlashBtn";
            tstFlashBtn.Size = new System.Drawing.Size(172, 23);
            tstFlashBtn.TabIndex = 0;
            tstFlashBtn.Text = "Flash";
            tstFlashBtn.UseVisualStyleBackColor = true;
            tstFlashBtn.Click += new System.EventHandler(this.tstFlashBtn_Click);
            // 
            // TestsTreeView
            // 
            TestsTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            TestsTreeView.ImageIndex = 0;
            TestsTreeView.ImageList = imageList1;
            TestsTreeView.Location = new System.Drawing.Point(0, 91);
            TestsTreeView.Name = "TestsTreeView";
            TestsTreeView.SelectedImageIndex = 0;
            TestsTreeView.Size = new System.Drawing.Size(1014, 458);
            TestsTreeView.TabIndex = 2;
            // 
            // panel1
            // 
            panel1.Controls.Add(protocolButton);
            panel1.Controls.Add(SetNewCodeBtn);
            panel1.Controls.Add(printerResolutionNUD);
            panel1.Controls.Add(printerNameCB);
            panel1.Controls.Add(imeiTestPrintBtn);
            panel1.Controls.Add(getIMEIbtn);
            panel1.Controls.Add(button2);
            panel1.Controls.Add(h3numericUpDown1);
            panel1.Controls.Add(x2numericUpDown1);
            panel1.Controls.Add(x3numericUpDown1);
            panel1.Controls.Add(ReadTestResButton);
            panel1.Controls.Add(HWVerTextBox);
            panel1.Controls.Add(DevTypeTextBox);
            panel1.Controls.Add(label81);
            panel1.Controls.Add(PCodeTextBox);
            panel1.Controls.Add(label78);
            panel1.Controls.Add(label76);
            panel1.Controls.Add(label77);
            panel1.Controls.Add(PrintBC2Btn);
            panel1.Controls.Add(PrintBCButton);
            panel1.Controls.Add(GetTestByCodeButton);
            panel1.Controls.Add(GetTestsButton);
            panel1.Controls.Add(imeiTextBox);
            panel1.Dock = System.Windows.Forms.DockStyle.Top;
            panel1.Location = new System.Drawing.Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(1014, 91);
            panel1.TabIndex = 1;
            // 
            // protocolButton
            // 
            protocolButton.Location = new System.Drawing.Point(8, 62);
            protocolButton.Name = "protocolButton";
            protocolButton.Size = new System.Drawing.Size(142, 23);
            protocolButton.TabIndex = 15;
            protocolButton.Text = "Протокол тестирования";
            protocolButton.UseVisualStyleBackColor = true;
            protocolButton.Click += new System.EventHandler(this.protocolButton_Click);
            // 
            // SetNewCodeBtn
            // 
            SetNewCodeBtn.Enabled = false;
            SetNewCodeBtn.Location = new System.Drawing.Point(414, 62);
            SetNewCodeBtn.Name = "SetNewCodeBtn";
            SetNewCodeBtn.Size = new System.Drawing.Size(124, 23);
            SetNewCodeBtn.TabIndex = 12;
            SetNewCodeBtn.Text = "Задать новый код";
            SetNewCodeBtn.UseVisualStyleBackColor = true;
            SetNewCodeBtn.Visible = false;
            SetNewCodeBtn.Click += new System.EventHandler(this.SetNewCodeBtn_Click);
            // 
            // printerResolutionNUD
            // 
            printerResolutionNUD.Location = new System.Drawing.Point(937, 0);
            printerResolutionNUD.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            printerResolutionNUD.Name = "printerResolutionNUD";
            printerResolutionNUD.Size = new System.Drawing.Size(47, 20);
            printerResolutionNUD.TabIndex = 11;
            printerResolutionNUD.Value = new decimal(new int[] { 300, 0, 0, 0 });
            printerResolutionNUD.ValueChanged += new System.EventHandler(this.printerResolutionNUD_ValueChanged);
            // 
            // printerNameCB
            // 
            printerNameCB.Location = new System.Drawing.Point(815, 1);
            printerNameCB.Name = "printerNameCB";
            printerNameCB.Size = new System.Drawing.Size(112, 20);
            printerNameCB.TabIndex = 10;
            printerNameCB.TextChanged += new System.EventHandler(this.printerNameCB_TextChanged);
            // 
            // imeiTestPrintBtn
            // 
            imeiTestPrintBtn.Location = new System.Drawing.Point(814, 55);
            imeiTestPrintBtn.Name = "imeiTestPrintBtn";
            imeiTestPrintBtn.Size = new System.Drawing.Size(156, 23);
            imeiTestPrintBtn.TabIndex = 9;
            imeiTestPrintBtn.Text = "Запрос + печать 2";
            imeiTestPrintBtn.UseVisualStyleBackColor = true;
            imeiTestPrintBtn.Visible = false;
            imeiTestPrintBtn.Click += new System.EventHandler(this.imeiTestPrintBtn_Click);
            // 
            // getIMEIbtn
            // 
            getIMEIbtn.Location = new System.Drawing.Point(178, 52);
            getIMEIbtn.Name = "getIMEIbtn";
            getIMEIbtn.Size = new System.Drawing.Size(170, 20);
            getIMEIbtn.TabIndex = 8;
            getIMEIbtn.Text = "Запросить IMEI из устройства";
            getIMEIbtn.UseVisualStyleBackColor = true;
            getIMEIbtn.Click += new System.EventHandler(this.getIMEIbtn_Click);
            // 
            // button2
            // 
            button2.Enabled = false;
            button2.Location = new System.Drawing.Point(717, 1);
            button2.Name = "button2";
            button2.Size = new System.Drawing.Size(75, 23);
            button2.TabIndex = 7;
            button2.Text = "button2";
            button2.UseVisualStyleBackColor = true;
            button2.Visible = false;
            button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // h3numericUpDown1
            // 
            h3numericUpDown1.Location = new System.Drawing.Point(645, 3);
            h3numericUpDown1.Name = "h3numericUpDown1";
            h3numericUpDown1.Size = new System.Drawing.Size(52, 20);
            h3numericUpDown1.TabIndex = 6;
            h3numericUpDown1.Value = new decimal(new int[] { 60, 0, 0, 0 });
            h3numericUpDown1.Visible = false;
            // 
            // x2numericUpDown1
            // 
            x2numericUpDown1.Location = new System.Drawing.Point(529, 3);
            x2numericUpDown1.Name = "x2numericUpDown1";
            x2numericUpDown1.Size = new System.Drawing.Size(52, 20);
            x2numericUpDown1.TabIndex = 6;
            x2numericUpDown1.Value = new decimal(new int[] { 32, 0, 0, 0 });
            x2numericUpDown1.Visible = false;
            // 
            // x3numericUpDown1
            // 
            x3numericUpDown1.Location = new System.Drawing.Point(587, 3);
            x3numericUpDown1.Name = "x3numericUpDown1";
            x3numericUpDown1.Size = new System.Drawing.Size(52, 20);
            x3numericUpDown1.TabIndex = 6;
            x3numericUpDown1.Value = new decimal(new int[] { 32, 0, 0, 0 });
            x3numericUpDown1.Visible = false;
            // 
            // ReadTestResButton
            // 
            ReadTestResButton.Location = new System.Drawing.Point(8, 24);
            ReadTestResButton.Name = "ReadTestResButton";
            ReadTestResButton.Size = new System.Drawing.Size(136, 23);
            ReadTestResButton.TabIndex = 5;
            ReadTestResButton.Text = "Считать из устройства";
            ReadTestResButton.UseVisualStyleBackColor = true;
            ReadTestResButton.Click += new System.EventHandler(this.ReadTestResButton_Click);
            // 
            // HWVerTextBox
            // 
            HWVerTextBox.Location = new System.Drawing.Point(680, 52);
            HWVerTextBox.Name = "HWVerTextBox";
            HWVerTextBox.ReadOnly = true;
            HWVerTextBox.Size = new System.Drawing.Size(112, 20);
            HWVerTextBox.TabIndex = 4;
            // 
            // DevTypeTextBox
            // 
            DevTypeTextBox.Location = new System.Drawing.Point(680, 26);
            DevTypeTextBox.Name = "DevTypeTextBox";
            DevTypeTextBox.ReadOnly = true;
            DevTypeTextBox.Size = new System.Drawing.Size(112, 20);
            DevTypeTextBox.TabIndex = 4;
            // 
            // label81
            // 
            label81.AutoSize = true;
            label81.Location = new System.Drawing.Point(627, 55);
            label81.Name = "label81";
            label81.Size = new System.Drawing.Size(48, 13);
            label81.TabIndex = 3;
            label81.Text = "HW Ver:";
            // 
            // PCodeTextBox
            // 
            PCodeTextBox.Location = new System.Drawing.Point(446, 26);
            PCodeTextBox.Name = "PCodeTextBox";
            PCodeTextBox.Size = new System.Drawing.Size(112, 20);
            PCodeTextBox.TabIndex = 4;
            // 
            // label78
            // 
            label78.AutoSize = true;
            label78.Location = new System.Drawing.Point(645, 29);
            label78.Name = "label78";
            label78.Size = new System.Drawing.Size(29, 13);
            label78.TabIndex = 3;
            label78.Text = "Тип:";
            // 
            // label76
            // 
            label76.AutoSize = true;
            label76.Location = new System.Drawing.Point(411, 29);
            label76.Name = "label76";
            label76.Size = new System.Drawing.Size(29, 13);
            label76.TabIndex = 3;
            label76.Text = "Код:";
            // 
            // label77
            // 
            label77.AutoSize = true;
            label77.Location = new System.Drawing.Point(162, 29);
            label77.Name = "label77";
            label77.Size = new System.Drawing.Size(32, 13);
            label77.TabIndex = 3;
            label77.Text = "IMEI:";
            // 
            // PrintBC2Btn
            // 
            PrintBC2Btn.Location = new System.Drawing.Point(895, 23);
            PrintBC2Btn.Name = "PrintBC2Btn";
            PrintBC2Btn.Size = new System.Drawing.Size(75, 23);
            PrintBC2Btn.TabIndex = 2;
            PrintBC2Btn.Text = "2 Этикетки";
            PrintBC2Btn.UseVisualStyleBackColor = true;
            PrintBC2Btn.Click += new System.EventHandler(this.PrintBC2Btn_Click);
            // 
            // PrintBCButton
            // 
            PrintBCButton.Location = new System.Drawing.Point(814, 23);
            PrintBCButton.Name = "PrintBCButton";
            PrintBCButton.Size = new System.Drawing.Size(75, 23);
            PrintBCButton.TabIndex = 2;
            PrintBCButton.Text = "Этикетка";
            PrintBCButton.UseVisualStyleBackColor = true;
            PrintBCButton.Click += new System.EventHandler(this.PrintBCButton_Click);
            // 
            // GetTestByCodeButton
            // 
            GetTestByCodeButton.Location = new System.Drawing.Point(564, 24);
            GetTestByCodeButton.Name = "GetTestByCodeButton";
            GetTestByCodeButton.Size = new System.Drawing.Size(75, 23);
            GetTestByCodeButton.TabIndex = 1;
            GetTestByCodeButton.Text = "Запросить";
            GetTestByCodeButton.UseVisualStyleBackColor = true;
            GetTestByCodeButton.Click += new System.EventHandler(this.GetTestByCodeButton_Click);
            // 
            // GetTestsButton
            // 
            GetTestsButton.Location = new System.Drawing.Point(326, 24);
            GetTestsButton.Name = "GetTestsButton";
            GetTestsButton.Size = new System.Drawing.Size(75, 23);
            GetTestsButton.TabIndex = 1;
            GetTestsButton.Text = "Запросить";
            GetTestsButton.UseVisualStyleBackColor = true;
            GetTestsButton.Click += new System.EventHandler(this.GetTestsButton_Click);
            // 
            // imeiTextBox
            // 
            imeiTextBox.Location = new System.Drawing.Point(197, 26);
            imeiTextBox.Name = "imeiTextBox";
            imeiTextBox.Size = new System.Drawing.Size(123, 20);
            imeiTextBox.TabIndex = 0;
            // 
            // VMLoadToTerminalBtn
            // 
            VMLoadToTerminalBtn.Controls.Add(label79);
            VMLoadToTerminalBtn.Controls.Add(FormatFlashBtn);
            VMLoadToTerminalBtn.Controls.Add(VMSendToTermBtn);
            VMLoadToTerminalBtn.Controls.Add(voicemsgLoadBtn);
            VMLoadToTerminalBtn.Location = new System.Drawing.Point(4, 22);
            VMLoadToTerminalBtn.Name = "VMLoadToTerminalBtn";
            VMLoadToTerminalBtn.Size = new System.Drawing.Size(1014, 549);
            VMLoadToTerminalBtn.TabIndex = 9;
            VMLoadToTerminalBtn.Text = "Голосовые сообщения";
            VMLoadToTerminalBtn.UseVisualStyleBackColor = true;
            // 
            // label79
            // 
            label79.AutoSize = true;
            label79.Location = new System.Drawing.Point(563, 79);
            label79.Name = "label79";
            label79.Size = new System.Drawing.Size(0, 13);
            label79.TabIndex = 3;
            // 
            // FormatFlashBtn
            // 
            FormatFlashBtn.Location = new System.Drawing.Point(482, 30);
            FormatFlashBtn.Name = "FormatFlashBtn";
            FormatFlashBtn.Size = new System.Drawing.Size(114, 23);
            FormatFlashBtn.TabIndex = 2;
            FormatFlashBtn.Text = "Форматировать";
            FormatFlashBtn.UseVisualStyleBackColor = true;
            FormatFlashBtn.Click += new System.EventHandler(this.FormatFlashBtn_Click);
            // 
            // VMSendToTermBtn
            // 
            VMSendToTermBtn.Location = new System.Drawing.Point(482, 116);
            VMSendToTermBtn.Name = "VMSendToTermBtn";
            VMSendToTermBtn.Size = new System.Drawing.Size(75, 23);
            VMSendToTermBtn.TabIndex = 1;
            VMSendToTermBtn.Text = "Передать";
            VMSendToTermBtn.UseVisualStyleBackColor = true;
            VMSendToTermBtn.Click += new System.EventHandler(this.VMSendToTermBtn_Click);
            // 
            // voicemsgLoadBtn
            // 
            voicemsgLoadBtn.Location = new System.Drawing.Point(482, 74);
            voicemsgLoadBtn.Name = "voicemsgLoadBtn";
            voicemsgLoadBtn.Size = new System.Drawing.Size(75, 23);
            voicemsgLoadBtn.TabIndex = 0;
            voicemsgLoadBtn.Text = "Открыть";
            voicemsgLoadBtn.UseVisualStyleBackColor = true;
            voicemsgLoadBtn.Click += new System.EventHandler(this.voicemsgLoadBtn_Click);
            // 
            // tabPage8
            // 
            tabPage8.Controls.Add(label73);
            tabPage8.Controls.Add(BlockSizeNUD);
            tabPage8.Controls.Add(FWareListBox);
            tabPage8.Controls.Add(WriteFWareBtn);
            tabPage8.Controls.Add(FormatFWareBtn);
            tabPage8.Location = new System.Drawing.Point(4, 22);
            tabPage8.Name = "tabPage8";
            tabPage8.Size = new System.Drawing.Size(1014, 549);
            tabPage8.TabIndex = 7;
            tabPage8.Text = "Firmware";
            tabPage8.UseVisualStyleBackColor = true;
            // 
            // label73
            // 
            label73.AutoSize = true;
            label73.Location = new System.Drawing.Point(465, 203);
            label73.Name = "label73";
            label73.Size = new System.Drawing.Size(82, 13);
            label73.TabIndex = 19;
            label73.Text = "Размер блока:";
            // 
            // BlockSizeNUD
            // 
            BlockSizeNUD.Increment = new decimal(new int[] { 128, 0, 0, 0 });
            BlockSizeNUD.Location = new System.Drawing.Point(561, 201);
            BlockSizeNUD.Maximum = new decimal(new int[] { 1024, 0, 0, 0 });
            BlockSizeNUD.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            BlockSizeNUD.Name = "BlockSizeNUD";
            BlockSizeNUD.Size = new System.Drawing.Size(66, 20);
            BlockSizeNUD.TabIndex = 18;
            BlockSizeNUD.Value = new decimal(new int[] { 240, 0, 0, 0 });
            // 
            // FWareListBox
            // 
            FWareListBox.FormattingEnabled = true;
            FWareListBox.Location = new System.Drawing.Point(28, 22);
            FWareListBox.Name = "FWareListBox";
            FWareListBox.Size = new System.Drawing.Size(417, 459);
            FWareListBox.TabIndex = 2;
            // 
            // WriteFWareBtn
            // 
            WriteFWareBtn.Location = new System.Drawing.Point(468, 143);
            WriteFWareBtn.Name = "WriteFWareBtn";
            WriteFWareBtn.Size = new System.Drawing.Size(119, 23);
            WriteFWareBtn.TabIndex = 1;
            WriteFWareBtn.Text = "Загрузить";
            WriteFWareBtn.UseVisualStyleBackColor = true;
            WriteFWareBtn.Click += new System.EventHandler(this.WriteFWareBtn_Click);
            // 
            // FormatFWareBtn
            // 
            FormatFWareBtn.Location = new System.Drawing.Point(468, 85);
            FormatFWareBtn.Name = "FormatFWareBtn";
            FormatFWareBtn.Size = new System.Drawing.Size(119, 23);
            FormatFWareBtn.TabIndex = 0;
            FormatFWareBtn.Text = "Форматировать";
            FormatFWareBtn.UseVisualStyleBackColor = true;
            FormatFWareBtn.Click += new System.EventHandler(this.FormatFWareBtn_Click);
            // 
            // tabPage3
            // 
            tabPage3.Controls.Add(clearAuthMBtn);
            tabPage3.Controls.Add(ReadAuthMBtn);
            tabPage3.Controls.Add(clearAuthBtn);
            tabPage3.Controls.Add(ReadAuthBtn);
            tabPage3.Controls.Add(writeToMemoryBtn);
            tabPage3.Controls.Add(loadMemoryPB);
            tabPage3.Controls.Add(readMemToFileBtn);
            tabPage3.Controls.Add(clearMemoryBox);
            tabPage3.Controls.Add(CountNum);
            tabPage3.Controls.Add(label5);
            tabPage3.Controls.Add(label4);
            tabPage3.Controls.Add(MemAddressText);
            tabPage3.Controls.Add(ReadMemBtn);
            tabPage3.Controls.Add(memRWListBox);
            tabPage3.Location = new System.Drawing.Point(4, 22);
            tabPage3.Name = "tabPage3";
            tabPage3.Size = new System.Drawing.Size(1014, 549);
            tabPage3.TabIndex = 2;
            tabPage3.Text = "Memory";
            tabPage3.UseVisualStyleBackColor = true;
            // 
            // clearAuthMBtn
            // 
            clearAuthMBtn.Location = new System.Drawing.Point(859, 491);
            clearAuthMBtn.Name = "clearAuthMBtn";
            clearAuthMBtn.Size = new System.Drawing.Size(105, 23);
            clearAuthMBtn.TabIndex = 25;
            clearAuthMBtn.Text = "ClearAuth M";
            clearAuthMBtn.UseVisualStyleBackColor = true;
            clearAuthMBtn.Click += new System.EventHandler(this.clearAuthMBtn_Click);
            // 
            // ReadAuthMBtn
            // 
            ReadAuthMBtn.Location = new System.Drawing.Point(859, 462);
            ReadAuthMBtn.Name = "ReadAuthMBtn";
            ReadAuthMBtn.Size = new System.Drawing.Size(105, 23);
            ReadAuthMBtn.TabIndex = 24;
            ReadAuthMBtn.Text = "ReadAuth M";
            ReadAuthMBtn.UseVisualStyleBackColor = true;
            ReadAuthMBtn.Click += new System.EventHandler(this.ReadAuthMBtn_Click);
            // 
            // clearAuthBtn
            // 
            clearAuthBtn.Location = new System.Drawing.Point(755, 491);
            clearAuthBtn.Name = "clearAuthBtn";
            clearAuthBtn.Size = new System.Drawing.Size(98, 23);
            clearAuthBtn.TabIndex = 23;
            clearAuthBtn.Text = "ClearAuth E";
            clearAuthBtn.UseVisualStyleBackColor = true;
            clearAuthBtn.Click += new System.EventHandler(this.clearAuthBtn_Click);
            // 
            // ReadAuthBtn
            // 
            ReadAuthBtn.Location = new System.Drawing.Point(755, 462);
            ReadAuthBtn.Name = "ReadAuthBtn";
            ReadAuthBtn.Size = new System.Drawing.Size(98, 23);
            ReadAuthBtn.TabIndex = 22;
            ReadAuthBtn.Text = "ReadAuth E";
            ReadAuthBtn.UseVisualStyleBackColor = true;
            ReadAuthBtn.Click += new System.EventHandler(this.ReadAuthBtn_Click);
            // 
            // writeToMemoryBtn
            // 
            writeToMemoryBtn.Location = new System.Drawing.Point(748, 36);
            writeToMemoryBtn.Name = "writeToMemoryBtn";
            writeToMemoryBtn.Size = new System.Drawing.Size(105, 23);
            writeToMemoryBtn.TabIndex = 21;
            writeToMemoryBtn.Text = "Загрузить файл";
            writeToMemoryBtn.UseVisualStyleBackColor = true;
            writeToMemoryBtn.Click += new System.EventHandler(this.writeToMemoryBtn_Click);
            // 
            // loadMemoryPB
            // 
            loadMemoryPB.Location = new System.Drawing.Point(16, 396);
            loadMemoryPB.Name = "loadMemoryPB";
            loadMemoryPB.Size = new System.Drawing.Size(296, 23);
            loadMemoryPB.TabIndex = 20;
            // 
            // readMemToFileBtn
            // 
            readMemToFileBtn.Location = new System.Drawing.Point(633, 35);
            readMemToFileBtn.Name = "readMemToFileBtn";
            readMemToFileBtn.Size = new System.Drawing.Size(109, 23);
            readMemToFileBtn.TabIndex = 19;
            readMemToFileBtn.Text = "Читать в файл";
            readMemToFileBtn.UseVisualStyleBackColor = true;
            readMemToFileBtn.Click += new System.EventHandler(this.readMemToFileBtn_Click);
            // 
            // clearMemoryBox
            // 
            clearMemoryBox.Location = new System.Drawing.Point(552, 36);
            clearMemoryBox.Name = "clearMemoryBox";
            clearMemoryBox.Size = new System.Drawing.Size(75, 23);
            clearMemoryBox.TabIndex = 18;
            clearMemoryBox.Text = "Очистить";
            clearMemoryBox.UseVisualStyleBackColor = true;
            clearMemoryBox.Click += new System.EventHandler(this.clearMemoryBox_Click);
            // 
            // CountNum
            // 
            CountNum.Location = new System.Drawing.Point(331, 35);
            CountNum.Maximum = new decimal(new int[] { 512000, 0, 0, 0 });
            CountNum.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            CountNum.Name = "CountNum";
            CountNum.Size = new System.Drawing.Size(101, 20);
            CountNum.TabIndex = 17;
            CountNum.Value = new decimal(new int[] { 128, 0, 0, 0 });
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(255, 38);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(70, 13);
            label5.TabIndex = 16;
            label5.Text = "Кол-во байт:";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(32, 38);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(72, 13);
            label4.TabIndex = 16;
            label4.Text = "Адрес (HEX):";
            // 
            // MemAddressText
            // 
            MemAddressText.Location = new System.Drawing.Point(106, 35);
            MemAddressText.Name = "MemAddressText";
            MemAddressText.Size = new System.Drawing.Size(133, 20);
            MemAddressText.TabIndex = 15;
            MemAddressText.Text = "10000000";
            // 
            // ReadMemBtn
            // 
            ReadMemBtn.Location = new System.Drawing.Point(471, 36);
            ReadMemBtn.Name = "ReadMemBtn";
            ReadMemBtn.Size = new System.Drawing.Size(75, 23);
            ReadMemBtn.TabIndex = 14;
            ReadMemBtn.Text = "Читать";
            ReadMemBtn.UseVisualStyleBackColor = true;
            ReadMemBtn.Click += new System.EventHandler(this.ReadMemBtn_Click);
            // 
            // memRWListBox
            // 
            memRWListBox.ContextMenuStrip = contextMenuStrip1;
            memRWListBox.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(204));
            memRWListBox.FormattingEnabled = true;
            memRWListBox.ItemHeight = 18;
            memRWListBox.Location = new System.Drawing.Point(16, 65);
            memRWListBox.Name = "memRWListBox";
            memRWListBox.Size = new System.Drawing.Size(801, 328);
            memRWListBox.TabIndex = 13;
            // 
            // SelfTestTab
            // 
            SelfTestTab.Controls.Add(label121);
            SelfTestTab.Controls.Add(label122);
            SelfTestTab.Controls.Add(label110);
            SelfTestTab.Controls.Add(SelfTestsPeriod);
            SelfTestTab.Controls.Add(selfTestsCount);
            SelfTestTab.Controls.Add(selfTessProgress);
            SelfTestTab.Controls.Add(SelfTestLog);
            SelfTestTab.Controls.Add(groupBox8);
            SelfTestTab.Controls.Add(seltest_cycling_CB);
            SelfTestTab.Controls.Add(selfTest_cnt_clear);
            SelfTestTab.Controls.Add(startSelfTestBtn);
            SelfTestTab.Controls.Add(label114);
            SelfTestTab.Controls.Add(label113);
            SelfTestTab.Controls.Add(label112);
            SelfTestTab.Controls.Add(label111);
            SelfTestTab.Controls.Add(label130);
            SelfTestTab.Controls.Add(selfTest_failure_cnt);
            SelfTestTab.Controls.Add(selfTest_success_cnt);
            SelfTestTab.Controls.Add(label102);
            SelfTestTab.Location = new System.Drawing.Point(4, 22);
            SelfTestTab.Name = "SelfTestTab";
            SelfTestTab.Size = new System.Drawing.Size(1014, 549);
            SelfTestTab.TabIndex = 13;
            SelfTestTab.Text = "Самотестирование";
            SelfTestTab.UseVisualStyleBackColor = true;
            // 
            // label121
            // 
            label121.AutoSize = true;
            label121.Location = new System.Drawing.Point(789, 88);
            label121.Name = "label121";
            label121.Size = new System.Drawing.Size(45, 13);
            label121.TabIndex = 18;
            label121.Text = "Период";
            // 
            // label122
            // 
            label122.AutoSize = true;
            label122.Location = new System.Drawing.Point(917, 89);
            label122.Name = "label122";
            label122.Size = new System.Drawing.Size(30, 13);
            label122.TabIndex = 18;
            label122.Text = "мин.";
            // 
            // label110
            // 
            label110.AutoSize = true;
            label110.Location = new System.Drawing.Point(917, 56);
            label110.Name = "label110";
            label110.Size = new System.Drawing.Size(25, 13);
            label110.TabIndex = 18;
            label110.Text = "раз";
            // 
            // SelfTestsPeriod
            // 
            SelfTestsPeriod.Location = new System.Drawing.Point(840, 86);
            SelfTestsPeriod.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            SelfTestsPeriod.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            SelfTestsPeriod.Name = "SelfTestsPeriod";
            SelfTestsPeriod.Size = new System.Drawing.Size(70, 20);
            SelfTestsPeriod.TabIndex = 17;
            SelfTestsPeriod.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // selfTestsCount
            // 
            selfTestsCount.Location = new System.Drawing.Point(840, 52);
            selfTestsCount.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            selfTestsCount.Name = "selfTestsCount";
            selfTestsCount.Size = new System.Drawing.Size(70, 20);
            selfTestsCount.TabIndex = 17;
            // 
            // selfTessProgress
            // 
            selfTessProgress.Location = new System.Drawing.Point(435, 110);
            selfTessProgress.Name = "selfTessProgress";
            selfTessProgress.Size = new System.Drawing.Size(399, 23);
            selfTessProgress.TabIndex = 16;
            // 
            // SelfTestLog
            // 
            SelfTestLog.FormattingEnabled = true;
            SelfTestLog.Location = new System.Drawing.Point(435, 140);
            SelfTestLog.Name = "SelfTestLog";
            SelfTestLog.Size = new System.Drawing.Size(399, 342);
            SelfTestLog.TabIndex = 15;
            // 
            // groupBox8
            // 
            groupBox8.Controls.Add(selfTestExtPower);
            groupBox8.Controls.Add(selfTestProfileRAM);
            groupBox8.Controls.Add(selfTestTrackRAM);
            groupBox8.Controls.Add(selfTestERAM);
            groupBox8.Controls.Add(selfTestFLASH);
            groupBox8.Controls.Add(selfTestBAT);
            groupBox8.Controls.Add(selfTestACC);
            groupBox8.Controls.Add(selfTestGSMAnt);
            groupBox8.Controls.Add(selfTestSpk);
            groupBox8.Controls.Add(selfTestMic);
            groupBox8.Controls.Add(selfTestERAbtn);
            groupBox8.Controls.Add(selfTestGPSAnt);
            groupBox8.Controls.Add(selfTestGPS);
            groupBox8.Controls.Add(selfTestGSM);
            groupBox8.Controls.Add(selfTestCRC);
            groupBox8.Controls.Add(selfTestDateTime);
            groupBox8.Controls.Add(label109);
            groupBox8.Controls.Add(label108);
            groupBox8.Controls.Add(label105);
            groupBox8.Controls.Add(label99);
            groupBox8.Controls.Add(label107);
            groupBox8.Controls.Add(label104);
            groupBox8.Controls.Add(label98);
            groupBox8.Controls.Add(label106);
            groupBox8.Controls.Add(label103);
            groupBox8.Controls.Add(label117);
            groupBox8.Controls.Add(label120);
            groupBox8.Controls.Add(label119);
            groupBox8.Controls.Add(label118);
            groupBox8.Controls.Add(label100);
            groupBox8.Controls.Add(label101);
            groupBox8.Controls.Add(label97);
            groupBox8.Location = new System.Drawing.Point(24, 21);
            groupBox8.Name = "groupBox8";
            groupBox8.Size = new System.Drawing.Size(394, 493);
            groupBox8.TabIndex = 3;
            groupBox8.TabStop = false;
            groupBox8.Text = "Результаты последнего теста";
            // 
            // selfTestExtPower
            // 
            selfTestExtPower.AutoSize = true;
            selfTestExtPower.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)(204));
            selfTestExtPower.Location = new System.Drawing.Point(259, 307);
            selfTestExtPower.Name = "selfTestExtPower";
            selfTestExtPower.Size = new System.Drawing.Size(11, 13);
            selfTestExtPower.TabIndex = 1;
            selfTestExtPower.Text = "-";
            // 
            // selfTestProfileRAM
            // 
            selfTestProfileRAM.AutoSize = true;
            selfTestProfileRAM.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)(204));
            selfTestProfileRAM.Location = new System.Drawing.Point(259, 283);
            selfTestProfileRAM.Name = "selfTestProfileRAM";
            selfTestProfileRAM.Size = new System.Drawing.Size(11, 13);
            selfTestProfileRAM.TabIndex = 1;
            selfTestProfileRAM.Text = "-";
            // 
            // selfTestTrackRAM
            // 
            selfTestTrackRAM.AutoSize = true;
            selfTestTrackRAM.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)(204));
            selfTestTrackRAM.Location = new System.Drawing.Point(259, 256);
            selfTestTrackRAM.Name = "selfTestTrackRAM";
            selfTestTrackRAM.Size = new System.Drawing.Size(11, 13);
            selfTestTrackRAM.TabIndex = 1;
            selfTestTrackRAM.Text = "-";
            // 
            // selfTestERAM
            // 
            selfTestERAM.AutoSize = true;
            selfTestERAM.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)(204));
            selfTestERAM.Location = new System.Drawing.Point(259, 229);
            selfTestERAM.Name = "selfTestERAM";
            selfTestERAM.Size = new System.Drawing.Size(11, 13);
            selfTestERAM.TabIndex = 1;
            selfTestERAM.Text = "-";
            // 
            // selfTestFLASH
            // 
            selfTestFLASH.AutoSize = true;
            selfTestFLASH.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)(204));
            selfTestFLASH.Location = new System.Drawing.Point(259, 202);
            selfTestFLASH.Name = "selfTestFLASH";
            selfTestFLASH.Size = new System.Drawing.Size(11, 13);
            selfTestFLASH.TabIndex = 1;
            selfTestFLASH.Text = "-";
            // 
            // selfTestBAT
            // 
            selfTestBAT.AutoSize = true;
            selfTestBAT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)(204));
            selfTestBAT.Location = new System.Drawing.Point(259, 177);
            selfTestBAT.Name = "selfTestBAT";
            selfTestBAT.Size = new System.Drawing.Size(11, 13);
            selfTestBAT.TabIndex = 1;
            selfTestBAT.Text = "-";
            // 
            // selfTestACC
            // 
            selfTestACC.AutoSize = true;
            selfTestACC.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)(204));
            selfTestACC.Location = new System.Drawing.Point(259, 148);
            selfTestACC.Name = "selfTestACC";
            selfTestACC.Size = new System.Drawing.Size(11, 13);
            selfTestACC.TabIndex = 1;
            selfTestACC.Text = "-";
            // 
            // selfTestGSMAnt
            // 
            selfTestGSMAnt.AutoSize = true;
            selfTestGSMAnt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)(204));
            selfTestGSMAnt.Location = new System.Drawing.Point(260, 336);
            selfTestGSMAnt.Name = "selfTestGSMAnt";
            selfTestGSMAnt.Size = new System.Drawing.Size(11, 13);
            selfTestGSMAnt.TabIndex = 1;
            selfTestGSMAnt.Text = "-";
            // 
            // selfTestSpk
            // 
            selfTestSpk.AutoSize = true;
            selfTestSpk.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)(204));
            selfTestSpk.Location = new System.Drawing.Point(259, 439);
            selfTestSpk.Name = "selfTestSpk";
            selfTestSpk.Size = new System.Drawing.Size(11, 13);
            selfTestSpk.TabIndex = 1;
            selfTestSpk.Text = "-";
            // 
            // selfTestMic
            // 
            selfTestMic.AutoSize = true;
            selfTestMic.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)(204));
            selfTestMic.Location = new System.Drawing.Point(259, 413);
            selfTestMic.Name = "selfTestMic";
            selfTestMic.Size = new System.Drawing.Size(11, 13);
            selfTestMic.TabIndex = 1;
            selfTestMic.Text = "-";
            // 
            // selfTestERAbtn
            // 
            selfTestERAbtn.AutoSize = true;
            selfTestERAbtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)(204));
            selfTestERAbtn.Location = new System.Drawing.Point(259, 387);
            selfTestERAbtn.Name = "selfTestERAbtn";
            selfTestERAbtn.Size = new System.Drawing.Size(11, 13);
            selfTestERAbtn.TabIndex = 1;
            selfTestERAbtn.Text = "-";
            // 
            // selfTestGPSAnt
            // 
            selfTestGPSAnt.AutoSize = true;
            selfTestGPSAnt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)(204));
            selfTestGPSAnt.Location = new System.Drawing.Point(260, 363);
            selfTestGPSAnt.Name = "selfTestGPSAnt";
            selfTestGPSAnt.Size = new System.Drawing.Size(11, 13);
            selfTestGPSAnt.TabIndex = 1;
            selfTestGPSAnt.Text = "-";
            // 
            // selfTestGPS
            // 
            selfTestGPS.AutoSize = true;
            selfTestGPS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)(204));
            selfTestGPS.Location = new System.Drawing.Point(260, 121);
            selfTestGPS.Name = "selfTestGPS";
            selfTestGPS.Size = new System.Drawing.Size(11, 13);
            selfTestGPS.TabIndex = 1;
            selfTestGPS.Text = "-";
            // 
            // selfTestGSM
            // 
            selfTestGSM.AutoSize = true;
            selfTestGSM.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)(204));
            selfTestGSM.Location = new System.Drawing.Point(260, 92);
            selfTestGSM.Name = "selfTestGSM";
            selfTestGSM.Size = new System.Drawing.Size(11, 13);
            selfTestGSM.TabIndex = 1;
            selfTestGSM.Text = "-";
            // 
            // selfTestCRC
            // 
            selfTestCRC.AutoSize = true;
            selfTestCRC.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)(204));
            selfTestCRC.Location = new System.Drawing.Point(260, 67);
            selfTestCRC.Name = "selfTestCRC";
            selfTestCRC.Size = new System.Drawing.Size(11, 13);
            selfTestCRC.TabIndex = 1;
            selfTestCRC.Text = "-";
            // 
            // selfTestDateTime
            // 
            selfTestDateTime.AutoSize = true;
            selfTestDateTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(204));
            selfTestDateTime.Location = new System.Drawing.Point(260, 30);
            selfTestDateTime.Name = "selfTestDateTime";
            selfTestDateTime.Size = new System.Drawing.Size(10, 13);
            selfTestDateTime.TabIndex = 1;
            selfTestDateTime.Text = "-";
            // 
            // label109
            // 
            label109.AutoSize = true;
            label109.Location = new System.Drawing.Point(13, 309);
            label109.Name = "label109";
            label109.Size = new System.Drawing.Size(240, 13);
            label109.TabIndex = 0;
            label109.Text = "Внешнее питание................................................";
            // 
            // label108
            // 
            label108.AutoSize = true;
            label108.Location = new System.Drawing.Point(13, 259);
            label108.Name = "label108";
            label108.Size = new System.Drawing.Size(240, 13);
            label108.TabIndex = 0;
            label108.Text = "Тест памяти: треки движения...........................";
            // 
            // label105
            // 
            label105.AutoSize = true;
            label105.Location = new System.Drawing.Point(13, 204);
            label105.Name = "label105";
            label105.Size = new System.Drawing.Size(240, 13);
            label105.TabIndex = 0;
            label105.Text = "Исправность Flash..............................................";
            // 
            // label99
            // 
            label99.AutoSize = true;
            label99.Location = new System.Drawing.Point(13, 123);
            label99.Name = "label99";
            label99.Size = new System.Drawing.Size(241, 13);
            label99.TabIndex = 0;
            label99.Text = "Исправность ГНСС модуля................................";
            // 
            // label107
            // 
            label107.AutoSize = true;
            label107.Location = new System.Drawing.Point(13, 285);
            label107.Name = "label107";
            label107.Size = new System.Drawing.Size(240, 13);
            label107.TabIndex = 0;
            label107.Text = "Тест памяти: профили ускорения.....................";
            // 
            // label104
            // 
            label104.AutoSize = true;
            label104.Location = new System.Drawing.Point(13, 179);
            label104.Name = "label104";
            label104.Size = new System.Drawing.Size(241, 13);
            label104.TabIndex = 0;
            label104.Text = "Исправность/заряд резервной АКБ.................";
            // 
            // label98
            // 
            label98.AutoSize = true;
            label98.Location = new System.Drawing.Point(13, 94);
            label98.Name = "label98";
            label98.Size = new System.Drawing.Size(243, 13);
            label98.TabIndex = 0;
            label98.Text = "Исправность GSM модуля..................................";
            // 
            // label106
            // 
            label106.AutoSize = true;
            label106.Location = new System.Drawing.Point(13, 231);
            label106.Name = "label106";
            label106.Size = new System.Drawing.Size(241, 13);
            label106.TabIndex = 0;
            label106.Text = "Тест памяти: ERAM (хранение МНД)................";
            // 
            // label103
            // 
            label103.AutoSize = true;
            label103.Location = new System.Drawing.Point(13, 150);
            label103.Name = "label103";
            label103.Size = new System.Drawing.Size(240, 13);
            label103.TabIndex = 0;
            label103.Text = "Исправность акселерометра............................";
            // 
            // label117
            // 
            label117.AutoSize = true;
            label117.Location = new System.Drawing.Point(14, 337);
            label117.Name = "label117";
            label117.Size = new System.Drawing.Size(237, 13);
            label117.TabIndex = 0;
            label117.Text = "Исправность GSM антенны..............................";
            label117.Click += new System.EventHandler(this.label100_Click);
            // 
            // label120
            // 
            label120.AutoSize = true;
            label120.Location = new System.Drawing.Point(13, 440);
            label120.Name = "label120";
            label120.Size = new System.Drawing.Size(240, 13);
            label120.TabIndex = 0;
            label120.Text = "Подключение динамика.....................................";
            label120.Click += new System.EventHandler(this.label100_Click);
            // 
            // label119
            // 
            label119.AutoSize = true;
            label119.Location = new System.Drawing.Point(13, 414);
            label119.Name = "label119";
            label119.Size = new System.Drawing.Size(239, 13);
            label119.TabIndex = 0;
            label119.Text = "Подключение микрофона..................................";
            label119.Click += new System.EventHandler(this.label100_Click);
            // 
            // label118
            // 
            label118.AutoSize = true;
            label118.Location = new System.Drawing.Point(15, 388);
            label118.Name = "label118";
            label118.Size = new System.Drawing.Size(238, 13);
            label118.TabIndex = 0;
            label118.Text = "Подключение кн. ЭРА........................................";
            label118.Click += new System.EventHandler(this.label100_Click);
            // 
            // label100
            // 
            label100.AutoSize = true;
            label100.Location = new System.Drawing.Point(14, 365);
            label100.Name = "label100";
            label100.Size = new System.Drawing.Size(241, 13);
            label100.TabIndex = 0;
            label100.Text = "Исправность ГНСС антенны..............................";
            label100.Click += new System.EventHandler(this.label100_Click);
            // 
            // label101
            // 
            label101.AutoSize = true;
            label101.Location = new System.Drawing.Point(13, 30);
            label101.Name = "label101";
            label101.Size = new System.Drawing.Size(241, 13);
            label101.TabIndex = 0;
            label101.Text = "Дата/время выполнения теста.........................";
            // 
            // label97
            // 
            label97.AutoSize = true;
            label97.Location = new System.Drawing.Point(13, 68);
            label97.Name = "label97";
            label97.Size = new System.Drawing.Size(243, 13);
            label97.TabIndex = 0;
            label97.Text = "Контрольная сумма встроенного ПО................";
            // 
            // seltest_cycling_CB
            // 
            seltest_cycling_CB.AutoSize = true;
            seltest_cycling_CB.Location = new System.Drawing.Point(716, 55);
            seltest_cycling_CB.Name = "seltest_cycling_CB";
            seltest_cycling_CB.Size = new System.Drawing.Size(118, 17);
            seltest_cycling_CB.TabIndex = 1;
            seltest_cycling_CB.Text = "Циклический тест";
            seltest_cycling_CB.UseVisualStyleBackColor = true;
            // 
            // selfTest_cnt_clear
            // 
            selfTest_cnt_clear.Location = new System.Drawing.Point(498, 69);
            selfTest_cnt_clear.Name = "selfTest_cnt_clear";
            selfTest_cnt_clear.Size = new System.Drawing.Size(81, 22);
            selfTest_cnt_clear.TabIndex = 0;
            selfTest_cnt_clear.Text = "Обнулить";
            selfTest_cnt_clear.UseVisualStyleBackColor = true;
            selfTest_cnt_clear.Click += new System.EventHandler(this.selfTest_cnt_clear_Click);
            // 
            // startSelfTestBtn
            // 
            startSelfTestBtn.Location = new System.Drawing.Point(696, 17);
            startSelfTestBtn.Name = "startSelfTestBtn";
            startSelfTestBtn.Size = new System.Drawing.Size(138, 28);
            startSelfTestBtn.TabIndex = 0;
            startSelfTestBtn.Text = "Запустить";
            startSelfTestBtn.UseVisualStyleBackColor = true;
            startSelfTestBtn.Click += new System.EventHandler(this.startSelfTestBtn_Click);
            // 
            // label114
            // 
            label114.AutoSize = true;
            label114.Location = new System.Drawing.Point(454, 531);
            label114.Name = "label114";
            label114.Size = new System.Drawing.Size(481, 13);
            label114.TabIndex = 0;
            label114.Text = "самодиагностика во время экстренного вызова и последующих передач данных недоступна";
            // 
            // label113
            // 
            label113.AutoSize = true;
            label113.Location = new System.Drawing.Point(433, 517);
            label113.Name = "label113";
            label113.Size = new System.Drawing.Size(397, 13);
            label113.TabIndex = 0;
            label113.Text = "*** - Процесс самодиагностики доступен только при включенном зажигании";
            // 
            // label112
            // 
            label112.AutoSize = true;
            label112.Location = new System.Drawing.Point(438, 501);
            label112.Name = "label112";
            label112.Size = new System.Drawing.Size(319, 13);
            label112.TabIndex = 0;
            label112.Text = "** - Время выполнения цикла самодиагностики - до 1 минуты";
            // 
            // label111
            // 
            label111.AutoSize = true;
            label111.Location = new System.Drawing.Point(443, 485);
            label111.Name = "label111";
            label111.Size = new System.Drawing.Size(263, 13);
            label111.TabIndex = 0;
            label111.Text = "* - Лог дублируется в файл selftest каталога History";
            // 
            // label130
            // 
            label130.AutoSize = true;
            label130.Location = new System.Drawing.Point(432, 49);
            label130.Name = "label130";
            label130.Size = new System.Drawing.Size(116, 13);
            label130.TabIndex = 0;
            label130.Text = "Обнаружены ошибки:";
            // 
            // selfTest_failure_cnt
            // 
            selfTest_failure_cnt.AutoSize = true;
            selfTest_failure_cnt.Location = new System.Drawing.Point(566, 49);
            selfTest_failure_cnt.Name = "selfTest_failure_cnt";
            selfTest_failure_cnt.Size = new System.Drawing.Size(13, 13);
            selfTest_failure_cnt.TabIndex = 0;
            selfTest_failure_cnt.Text = "0";
            // 
            // selfTest_success_cnt
            // 
            selfTest_success_cnt.AutoSize = true;
            selfTest_success_cnt.Location = new System.Drawing.Point(566, 25);
            selfTest_success_cnt.Name = "selfTest_success_cnt";
            selfTest_success_cnt.Size = new System.Drawing.Size(13, 13);
            selfTest_success_cnt.TabIndex = 0;
            selfTest_success_cnt.Text = "0";
            // 
            // label102
            // 
            label102.AutoSize = true;
            label102.Location = new System.Drawing.Point(433, 25);
            label102.Name = "label102";
            label102.Size = new System.Drawing.Size(56, 13);
            label102.TabIndex = 0;
            label102.Text = "Успешно:";
            // 
            // tabPage4
            // 
            tabPage4.Controls.Add(stopReadERAMBtn);
            tabPage4.Controls.Add(label116);
            tabPage4.Controls.Add(label115);
            tabPage4.Controls.Add(ERAMreadAllBtn);
            tabPage4.Controls.Add(notSendedERAMReadBtn);
            tabPage4.Controls.Add(eramLBCopy);
            tabPage4.Controls.Add(EramRecReaded);
            tabPage4.Controls.Add(label7);
            tabPage4.Controls.Add(button7);
            tabPage4.Controls.Add(typeERAMRecCB);
            tabPage4.Controls.Add(ERAMRecListBox);
            tabPage4.Controls.Add(label8);
            tabPage4.Controls.Add(label6);
            tabPage4.Controls.Add(ERAMRecCount);
            tabPage4.Controls.Add(ERAMFormatButton);
            tabPage4.Controls.Add(ERAMDelBtn);
            tabPage4.Controls.Add(ERAMReadBtn);
            tabPage4.Location = new System.Drawing.Point(4, 22);
            tabPage4.Name = "tabPage4";
            tabPage4.Size = new System.Drawing.Size(1014, 549);
            tabPage4.TabIndex = 3;
            tabPage4.Text = "ERAM";
            tabPage4.UseVisualStyleBackColor = true;
            // 
            // stopReadERAMBtn
            // 
            stopReadERAMBtn.Location = new System.Drawing.Point(320, 501);
            stopReadERAMBtn.Name = "stopReadERAMBtn";
            stopReadERAMBtn.Size = new System.Drawing.Size(129, 23);
            stopReadERAMBtn.TabIndex = 23;
            stopReadERAMBtn.Text = "Прекратить чтение";
            stopReadERAMBtn.UseVisualStyleBackColor = true;
            stopReadERAMBtn.Visible = false;
            stopReadERAMBtn.Click += new System.EventHandler(this.stopReadERAMBtn_Click);
            // 
            // label116
            // 
            label116.AutoSize = true;
            label116.Location = new System.Drawing.Point(652, 90);
            label116.Name = "label116";
            label116.Size = new System.Drawing.Size(282, 13);
            label116.TabIndex = 22;
            label116.Text = "окончания генерации перед следующими действиями";
            // 
            // label115
            // 
            label115.AutoSize = true;
            label115.Location = new System.Drawing.Point(592, 75);
            label115.Name = "label115";
            label115.Size = new System.Drawing.Size(382, 13);
            label115.TabIndex = 21;
            label115.Text = "Внимание!: На генерацию одной записи требуется 1 секунда, дождитесь ";
            // 
            // ERAMreadAllBtn
            // 
            ERAMreadAllBtn.Location = new System.Drawing.Point(224, 80);
            ERAMreadAllBtn.Name = "ERAMreadAllBtn";
            ERAMreadAllBtn.Size = new System.Drawing.Size(157, 23);
            ERAMreadAllBtn.TabIndex = 20;
            ERAMreadAllBtn.Text = "Read all";
            ERAMreadAllBtn.UseVisualStyleBackColor = true;
            ERAMreadAllBtn.Click += new System.EventHandler(this.ERAMreadAllBtn_Click);
            // 
            // notSendedERAMReadBtn
            // 
            notSendedERAMReadBtn.Location = new System.Drawing.Point(224, 22);
            notSendedERAMReadBtn.Name = "notSendedERAMReadBtn";
            notSendedERAMReadBtn.Size = new System.Drawing.Size(157, 23);
            notSendedERAMReadBtn.TabIndex = 19;
            notSendedERAMReadBtn.Text = "Read unsent";
            notSendedERAMReadBtn.UseVisualStyleBackColor = true;
            notSendedERAMReadBtn.Click += new System.EventHandler(this.notSendedERAMReadBtn_Click);
            // 
            // eramLBCopy
            // 
            eramLBCopy.Location = new System.Drawing.Point(30, 501);
            eramLBCopy.Name = "eramLBCopy";
            eramLBCopy.Size = new System.Drawing.Size(75, 23);
            eramLBCopy.TabIndex = 18;
            eramLBCopy.Text = "Copy";
            eramLBCopy.UseVisualStyleBackColor = true;
            eramLBCopy.Click += new System.EventHandler(this.eramLBCopy_Click);
            // 
            // EramRecReaded
            // 
            EramRecReaded.AutoSize = true;
            EramRecReaded.Location = new System.Drawing.Point(277, 498);
            EramRecReaded.Name = "EramRecReaded";
            EramRecReaded.Size = new System.Drawing.Size(13, 13);
            EramRecReaded.TabIndex = 17;
            EramRecReaded.Text = "0";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new System.Drawing.Point(181, 498);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(99, 13);
            label7.TabIndex = 17;
            label7.Text = "Считано записей: ";
            // 
            // button7
            // 
            button7.Location = new System.Drawing.Point(712, 49);
            button7.Name = "button7";
            button7.Size = new System.Drawing.Size(153, 23);
            button7.TabIndex = 16;
            button7.Text = "Generate records";
            button7.UseVisualStyleBackColor = true;
            button7.Click += new System.EventHandler(this.button7_Click);
            // 
            // typeERAMRecCB
            // 
            typeERAMRecCB.FormattingEnabled = true;
            typeERAMRecCB.Items.AddRange(new object[] { "MSD", "Reserved", "Reserved", "Reserved", "Reserved", "Logs", "Reserved" });
            typeERAMRecCB.Location = new System.Drawing.Point(92, 21);
            typeERAMRecCB.Name = "typeERAMRecCB";
            typeERAMRecCB.Size = new System.Drawing.Size(101, 21);
            typeERAMRecCB.TabIndex = 15;
            // 
            // ERAMRecListBox
            // 
            ERAMRecListBox.FormattingEnabled = true;
            ERAMRecListBox.HorizontalScrollbar = true;
            ERAMRecListBox.Location = new System.Drawing.Point(21, 114);
            ERAMRecListBox.Name = "ERAMRecListBox";
            ERAMRecListBox.Size = new System.Drawing.Size(764, 381);
            ERAMRecListBox.TabIndex = 14;
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new System.Drawing.Point(582, 51);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(38, 13);
            label8.TabIndex = 13;
            label8.Text = "Count:";
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(18, 21);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(68, 13);
            label6.TabIndex = 12;
            label6.Text = "Record type:";
            // 
            // ERAMRecCount
            // 
            ERAMRecCount.Location = new System.Drawing.Point(632, 49);
            ERAMRecCount.Maximum = new decimal(new int[] { 250, 0, 0, 0 });
            ERAMRecCount.Name = "ERAMRecCount";
            ERAMRecCount.Size = new System.Drawing.Size(74, 20);
            ERAMRecCount.TabIndex = 11;
            ERAMRecCount.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // ERAMFormatButton
            // 
            ERAMFormatButton.Location = new System.Drawing.Point(791, 145);
            ERAMFormatButton.Name = "ERAMFormatButton";
            ERAMFormatButton.Size = new System.Drawing.Size(183, 23);
            ERAMFormatButton.TabIndex = 0;
            ERAMFormatButton.Text = "Erase ERAM";
            ERAMFormatButton.UseVisualStyleBackColor = true;
        }
    }
}
