namespace SELVOMEX
{
    public partial class Config : System.Windows.Forms.Form
    {
        private void InitializeBlackBoxTracksProfilesPages()
        {
            ERAMFormatButton.Click += new System.EventHandler(this.ERAMFormatButton_Click);
            // 
            // ERAMDelBtn
            // 
            ERAMDelBtn.Location = new System.Drawing.Point(791, 116);
            ERAMDelBtn.Name = "ERAMDelBtn";
            ERAMDelBtn.Size = new System.Drawing.Size(183, 23);
            ERAMDelBtn.TabIndex = 1;
            ERAMDelBtn.Text = "Delete records of type";
            ERAMDelBtn.UseVisualStyleBackColor = true;
            ERAMDelBtn.Click += new System.EventHandler(this.ERAMDelBtn_Click);
            // 
            // ERAMReadBtn
            // 
            ERAMReadBtn.Location = new System.Drawing.Point(224, 51);
            ERAMReadBtn.Name = "ERAMReadBtn";
            ERAMReadBtn.Size = new System.Drawing.Size(157, 23);
            ERAMReadBtn.TabIndex = 2;
            ERAMReadBtn.Text = "Read incident";
            ERAMReadBtn.UseVisualStyleBackColor = true;
            ERAMReadBtn.Click += new System.EventHandler(this.ERAMReadBtn_Click);
            // 
            // tabPage2
            // 
            tabPage2.Controls.Add(sendToServerRes);
            tabPage2.Controls.Add(ServerPortNUD);
            tabPage2.Controls.Add(ServerIPTextBox);
            tabPage2.Controls.Add(label88);
            tabPage2.Controls.Add(label87);
            tabPage2.Controls.Add(ReadAllBB);
            tabPage2.Controls.Add(label86);
            tabPage2.Controls.Add(label85);
            tabPage2.Controls.Add(label83);
            tabPage2.Controls.Add(PacketParseLB);
            tabPage2.Controls.Add(RecBBListBox);
            tabPage2.Controls.Add(EraseBBCheckBox);
            tabPage2.Controls.Add(WriteButton);
            tabPage2.Controls.Add(FormatBBButton);
            tabPage2.Controls.Add(label1);
            tabPage2.Controls.Add(BadLabel);
            tabPage2.Controls.Add(label84);
            tabPage2.Controls.Add(label2);
            tabPage2.Controls.Add(label3);
            tabPage2.Controls.Add(RecWritedLabel);
            tabPage2.Controls.Add(RecSize);
            tabPage2.Controls.Add(sendBBtoServerBtn);
            tabPage2.Controls.Add(OpenBBBtn);
            tabPage2.Controls.Add(SaveBBBtn);
            tabPage2.Controls.Add(ReadButton);
            tabPage2.Controls.Add(RecCount);
            tabPage2.Controls.Add(EndReadLabel);
            tabPage2.Location = new System.Drawing.Point(4, 22);
            tabPage2.Name = "tabPage2";
            tabPage2.Size = new System.Drawing.Size(1014, 549);
            tabPage2.TabIndex = 1;
            tabPage2.Text = "Черный ящик";
            tabPage2.UseVisualStyleBackColor = true;
            // 
            // sendToServerRes
            // 
            sendToServerRes.AutoSize = true;
            sendToServerRes.Location = new System.Drawing.Point(8, 470);
            sendToServerRes.Name = "sendToServerRes";
            sendToServerRes.Size = new System.Drawing.Size(0, 13);
            sendToServerRes.TabIndex = 26;
            // 
            // ServerPortNUD
            // 
            ServerPortNUD.Location = new System.Drawing.Point(820, 323);
            ServerPortNUD.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            ServerPortNUD.Name = "ServerPortNUD";
            ServerPortNUD.Size = new System.Drawing.Size(110, 20);
            ServerPortNUD.TabIndex = 25;
            ServerPortNUD.Value = new decimal(new int[] { 5000, 0, 0, 0 });
            // 
            // ServerIPTextBox
            // 
            ServerIPTextBox.Location = new System.Drawing.Point(820, 297);
            ServerIPTextBox.Name = "ServerIPTextBox";
            ServerIPTextBox.Size = new System.Drawing.Size(110, 20);
            ServerIPTextBox.TabIndex = 24;
            ServerIPTextBox.Text = "127.0.0.1";
            // 
            // label88
            // 
            label88.AutoSize = true;
            label88.Location = new System.Drawing.Point(700, 326);
            label88.Name = "label88";
            label88.Size = new System.Drawing.Size(31, 13);
            label88.TabIndex = 23;
            label88.Text = "Порт:";
            // 
            // label87
            // 
            label87.AutoSize = true;
            label87.Location = new System.Drawing.Point(700, 300);
            label87.Name = "label87";
            label87.Size = new System.Drawing.Size(98, 13);
            label87.TabIndex = 22;
            label87.Text = "IP адрес сервера:";
            // 
            // ReadAllBB
            // 
            ReadAllBB.AutoSize = true;
            ReadAllBB.Location = new System.Drawing.Point(703, 78);
            ReadAllBB.Name = "ReadAllBB";
            ReadAllBB.Size = new System.Drawing.Size(76, 17);
            ReadAllBB.TabIndex = 21;
            ReadAllBB.Text = "Читать все";
            ReadAllBB.UseVisualStyleBackColor = true;
            ReadAllBB.CheckedChanged += new System.EventHandler(this.ReadAllBB_CheckedChanged);
            // 
            // label86
            // 
            label86.AutoSize = true;
            label86.Location = new System.Drawing.Point(700, 428);
            label86.Name = "label86";
            label86.Size = new System.Drawing.Size(91, 13);
            label86.TabIndex = 20;
            label86.Text = "Код завершения:";
            // 
            // label85
            // 
            label85.AutoSize = true;
            label85.Location = new System.Drawing.Point(246, 8);
            label85.Name = "label85";
            label85.Size = new System.Drawing.Size(82, 13);
            label85.TabIndex = 19;
            label85.Text = "Разбор записи:";
            // 
            // label83
            // 
            label83.AutoSize = true;
            label83.Location = new System.Drawing.Point(8, 8);
            label83.Name = "label83";
            label83.Size = new System.Drawing.Size(43, 13);
            label83.TabIndex = 18;
            label83.Text = "Записи:";
            // 
            // PacketParseLB
            // 
            PacketParseLB.FormattingEnabled = true;
            PacketParseLB.HorizontalScrollbar = true;
            PacketParseLB.Location = new System.Drawing.Point(246, 26);
            PacketParseLB.Name = "PacketParseLB";
            PacketParseLB.Size = new System.Drawing.Size(440, 433);
            PacketParseLB.TabIndex = 17;
            // 
            // RecBBListBox
            // 
            RecBBListBox.FormattingEnabled = true;
            RecBBListBox.Location = new System.Drawing.Point(8, 26);
            RecBBListBox.Name = "RecBBListBox";
            RecBBListBox.Size = new System.Drawing.Size(230, 433);
            RecBBListBox.TabIndex = 16;
            RecBBListBox.SelectedIndexChanged += new System.EventHandler(this.RecBBListBox_SelectedIndexChanged);
            RecBBListBox.DoubleClick += new System.EventHandler(this.RecBBListBox_DoubleClick);
            // 
            // EraseBBCheckBox
            // 
            EraseBBCheckBox.AutoSize = true;
            EraseBBCheckBox.Location = new System.Drawing.Point(703, 101);
            EraseBBCheckBox.Name = "EraseBBCheckBox";
            EraseBBCheckBox.Size = new System.Drawing.Size(133, 17);
            EraseBBCheckBox.TabIndex = 15;
            EraseBBCheckBox.Text = "Стереть после чтения";
            EraseBBCheckBox.UseVisualStyleBackColor = true;
            // 
            // WriteButton
            // 
            WriteButton.Location = new System.Drawing.Point(820, 126);
            WriteButton.Name = "WriteButton";
            WriteButton.Size = new System.Drawing.Size(110, 23);
            WriteButton.TabIndex = 14;
            WriteButton.Text = "Записать";
            WriteButton.UseVisualStyleBackColor = true;
            WriteButton.Click += new System.EventHandler(this.WriteButton_Click);
            // 
            // FormatBBButton
            // 
            FormatBBButton.Location = new System.Drawing.Point(700, 155);
            FormatBBButton.Name = "FormatBBButton";
            FormatBBButton.Size = new System.Drawing.Size(230, 23);
            FormatBBButton.TabIndex = 13;
            FormatBBButton.Text = "Форматировать";
            FormatBBButton.UseVisualStyleBackColor = true;
            FormatBBButton.Click += new System.EventHandler(this.FormatBBButton_Click);
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(700, 27);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(85, 13);
            label1.TabIndex = 12;
            label1.Text = "Кол-во записей:";
            // 
            // BadLabel
            // 
            BadLabel.AutoSize = true;
            BadLabel.Location = new System.Drawing.Point(820, 219);
            BadLabel.Name = "BadLabel";
            BadLabel.Size = new System.Drawing.Size(9, 13);
            BadLabel.TabIndex = 11;
            BadLabel.Text = "0";
            // 
            // label84
            // 
            label84.AutoSize = true;
            label84.Location = new System.Drawing.Point(700, 219);
            label84.Name = "label84";
            label84.Size = new System.Drawing.Size(46, 13);
            label84.TabIndex = 10;
            label84.Text = "Ошибок:";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(700, 53);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(118, 13);
            label2.TabIndex = 9;
            label2.Text = "Размер записи (байт):";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(700, 199);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(118, 13);
            label3.TabIndex = 8;
            label3.Text = "Записано / прочитано:";
            // 
            // RecWritedLabel
            // 
            RecWritedLabel.AutoSize = true;
            RecWritedLabel.Location = new System.Drawing.Point(820, 199);
            RecWritedLabel.Name = "RecWritedLabel";
            RecWritedLabel.Size = new System.Drawing.Size(9, 13);
            RecWritedLabel.TabIndex = 7;
            RecWritedLabel.Text = "0";
            // 
            // RecSize
            // 
            RecSize.Location = new System.Drawing.Point(820, 50);
            RecSize.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            RecSize.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            RecSize.Name = "RecSize";
            RecSize.Size = new System.Drawing.Size(110, 20);
            RecSize.TabIndex = 6;
            RecSize.Value = new decimal(new int[] { 64, 0, 0, 0 });
            // 
            // sendBBtoServerBtn
            // 
            sendBBtoServerBtn.Location = new System.Drawing.Point(700, 351);
            sendBBtoServerBtn.Name = "sendBBtoServerBtn";
            sendBBtoServerBtn.Size = new System.Drawing.Size(230, 23);
            sendBBtoServerBtn.TabIndex = 5;
            sendBBtoServerBtn.Text = "Отправить на сервер";
            sendBBtoServerBtn.UseVisualStyleBackColor = true;
            sendBBtoServerBtn.Click += new System.EventHandler(this.button5_Click);
            // 
            // OpenBBBtn
            // 
            OpenBBBtn.Location = new System.Drawing.Point(820, 250);
            OpenBBBtn.Name = "OpenBBBtn";
            OpenBBBtn.Size = new System.Drawing.Size(110, 23);
            OpenBBBtn.TabIndex = 4;
            OpenBBBtn.Text = "Открыть";
            OpenBBBtn.UseVisualStyleBackColor = true;
            OpenBBBtn.Click += new System.EventHandler(this.OpenBBBtn_Click);
            // 
            // SaveBBBtn
            // 
            SaveBBBtn.Location = new System.Drawing.Point(700, 250);
            SaveBBBtn.Name = "SaveBBBtn";
            SaveBBBtn.Size = new System.Drawing.Size(110, 23);
            SaveBBBtn.TabIndex = 3;
            SaveBBBtn.Text = "Сохранить";
            SaveBBBtn.UseVisualStyleBackColor = true;
            SaveBBBtn.Click += new System.EventHandler(this.SaveBBBtn_Click);
            // 
            // ReadButton
            // 
            ReadButton.Location = new System.Drawing.Point(700, 126);
            ReadButton.Name = "ReadButton";
            ReadButton.Size = new System.Drawing.Size(110, 23);
            ReadButton.TabIndex = 2;
            ReadButton.Text = "Запросить";
            ReadButton.UseVisualStyleBackColor = true;
            ReadButton.Click += new System.EventHandler(this.ReadButton_Click);
            // 
            // RecCount
            // 
            RecCount.Location = new System.Drawing.Point(820, 24);
            RecCount.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            RecCount.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            RecCount.Name = "RecCount";
            RecCount.Size = new System.Drawing.Size(110, 20);
            RecCount.TabIndex = 1;
            RecCount.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // tabPage5
            // 
            tabPage5.Controls.Add(kml2clipboardBtn);
            tabPage5.Controls.Add(onlyThisTrackCB);
            tabPage5.Controls.Add(TrackLBCopy);
            tabPage5.Controls.Add(TrackWriteDataBtn);
            tabPage5.Controls.Add(TrackListBox);
            tabPage5.Controls.Add(TrackEraseBtn);
            tabPage5.Controls.Add(TrackReadBtn);
            tabPage5.Controls.Add(TrackWriteBtn);
            tabPage5.Location = new System.Drawing.Point(4, 22);
            tabPage5.Name = "tabPage5";
            tabPage5.Size = new System.Drawing.Size(1014, 549);
            tabPage5.TabIndex = 4;
            tabPage5.Text = "Треки";
            tabPage5.UseVisualStyleBackColor = true;
            // 
            // kml2clipboardBtn
            // 
            kml2clipboardBtn.Location = new System.Drawing.Point(720, 214);
            kml2clipboardBtn.Name = "kml2clipboardBtn";
            kml2clipboardBtn.Size = new System.Drawing.Size(200, 23);
            kml2clipboardBtn.TabIndex = 7;
            kml2clipboardBtn.Text = "KML в буфер обмена";
            kml2clipboardBtn.UseVisualStyleBackColor = true;
            kml2clipboardBtn.Click += new System.EventHandler(this.kml2clipboardBtn_Click);
            // 
            // onlyThisTrackCB
            // 
            onlyThisTrackCB.AutoSize = true;
            onlyThisTrackCB.Location = new System.Drawing.Point(723, 37);
            onlyThisTrackCB.Name = "onlyThisTrackCB";
            onlyThisTrackCB.Size = new System.Drawing.Size(130, 17);
            onlyThisTrackCB.TabIndex = 6;
            onlyThisTrackCB.Text = "Только текущий трек";
            onlyThisTrackCB.UseVisualStyleBackColor = true;
            // 
            // TrackLBCopy
            // 
            TrackLBCopy.Location = new System.Drawing.Point(720, 185);
            TrackLBCopy.Name = "TrackLBCopy";
            TrackLBCopy.Size = new System.Drawing.Size(200, 23);
            TrackLBCopy.TabIndex = 5;
            TrackLBCopy.Text = "Копировать";
            TrackLBCopy.UseVisualStyleBackColor = true;
            TrackLBCopy.Click += new System.EventHandler(this.TrackLBCopy_Click);
            // 
            // TrackWriteDataBtn
            // 
            TrackWriteDataBtn.Location = new System.Drawing.Point(720, 140);
            TrackWriteDataBtn.Name = "TrackWriteDataBtn";
            TrackWriteDataBtn.Size = new System.Drawing.Size(200, 23);
            TrackWriteDataBtn.TabIndex = 4;
            TrackWriteDataBtn.Text = "Загрузить трек из файла";
            TrackWriteDataBtn.UseVisualStyleBackColor = true;
            TrackWriteDataBtn.Click += new System.EventHandler(this.TrackWriteDataBtn_Click);
            // 
            // TrackListBox
            // 
            TrackListBox.FormattingEnabled = true;
            TrackListBox.HorizontalScrollbar = true;
            TrackListBox.Location = new System.Drawing.Point(8, 8);
            TrackListBox.Name = "TrackListBox";
            TrackListBox.Size = new System.Drawing.Size(700, 511);
            TrackListBox.TabIndex = 3;
            // 
            // TrackEraseBtn
            // 
            TrackEraseBtn.Location = new System.Drawing.Point(720, 95);
            TrackEraseBtn.Name = "TrackEraseBtn";
            TrackEraseBtn.Size = new System.Drawing.Size(200, 23);
            TrackEraseBtn.TabIndex = 2;
            TrackEraseBtn.Text = "Стереть треки";
            TrackEraseBtn.UseVisualStyleBackColor = true;
            TrackEraseBtn.Click += new System.EventHandler(this.TrackEraseBtn_Click);
            // 
            // TrackReadBtn
            // 
            TrackReadBtn.Location = new System.Drawing.Point(720, 8);
            TrackReadBtn.Name = "TrackReadBtn";
            TrackReadBtn.Size = new System.Drawing.Size(200, 23);
            TrackReadBtn.TabIndex = 1;
            TrackReadBtn.Text = "Прочитать треки";
            TrackReadBtn.UseVisualStyleBackColor = true;
            TrackReadBtn.Click += new System.EventHandler(this.TrackReadBtn_Click);
            // 
            // TrackWriteBtn
            // 
            TrackWriteBtn.Location = new System.Drawing.Point(720, 66);
            TrackWriteBtn.Name = "TrackWriteBtn";
            TrackWriteBtn.Size = new System.Drawing.Size(200, 23);
            TrackWriteBtn.TabIndex = 0;
            TrackWriteBtn.Text = "Сохранить текущий трек";
            TrackWriteBtn.UseVisualStyleBackColor = true;
            TrackWriteBtn.Click += new System.EventHandler(this.TrackWriteBtn_Click);
            // 
            // tabPage7
            // 
            tabPage7.Controls.Add(accTresholdLbl);
            tabPage7.Controls.Add(accThresholdNUD);
            tabPage7.Controls.Add(XMLOpenBtn);
            tabPage7.Controls.Add(integral_lbl);
            tabPage7.Controls.Add(onlyThisProfileCB);
            tabPage7.Controls.Add(maxASI15_lbl);
            tabPage7.Controls.Add(maxASI_lbl);
            tabPage7.Controls.Add(label95);
            tabPage7.Controls.Add(label96);
            tabPage7.Controls.Add(ProfileProgressLabel);
            tabPage7.Controls.Add(ProfileProgressBar);
            tabPage7.Controls.Add(ExportBtn);
            tabPage7.Controls.Add(ProfileGridView);
            tabPage7.Controls.Add(zg1);
            tabPage7.Controls.Add(button1);
            tabPage7.Controls.Add(Profile5Btn);
            tabPage7.Controls.Add(Profile4Btn);
            tabPage7.Controls.Add(Profile3Btn);
            tabPage7.Controls.Add(Profile2Btn);
            tabPage7.Controls.Add(Profile1Btn);
            tabPage7.Controls.Add(ProfileListBox);
            tabPage7.Controls.Add(DelProfileBtn);
            tabPage7.Controls.Add(ReadProfileBtn);
            tabPage7.Location = new System.Drawing.Point(4, 22);
            tabPage7.Name = "tabPage7";
            tabPage7.Size = new System.Drawing.Size(1014, 549);
            tabPage7.TabIndex = 6;
            tabPage7.Text = "Профили";
            tabPage7.UseVisualStyleBackColor = true;
            // 
            // accTresholdLbl
            // 
            accTresholdLbl.AutoSize = true;
            accTresholdLbl.Location = new System.Drawing.Point(626, 316);
            accTresholdLbl.Name = "accTresholdLbl";
            accTresholdLbl.Size = new System.Drawing.Size(0, 13);
            accTresholdLbl.TabIndex = 22;
            // 
            // accThresholdNUD
            // 
            accThresholdNUD.DecimalPlaces = 1;
            accThresholdNUD.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            accThresholdNUD.Location = new System.Drawing.Point(560, 313);
            accThresholdNUD.Maximum = new decimal(new int[] { 16, 0, 0, 0 });
            accThresholdNUD.Name = "accThresholdNUD";
            accThresholdNUD.Size = new System.Drawing.Size(60, 20);
            accThresholdNUD.TabIndex = 21;
            accThresholdNUD.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // XMLOpenBtn
            // 
            XMLOpenBtn.Location = new System.Drawing.Point(8, 483);
            XMLOpenBtn.Name = "XMLOpenBtn";
            XMLOpenBtn.Size = new System.Drawing.Size(96, 23);
            XMLOpenBtn.TabIndex = 20;
            XMLOpenBtn.Text = "Открыть XML";
            XMLOpenBtn.UseVisualStyleBackColor = true;
            XMLOpenBtn.Click += new System.EventHandler(this.XMLOpenBtn_Click);
            // 
            // integral_lbl
            // 
            integral_lbl.AutoSize = true;
            integral_lbl.Location = new System.Drawing.Point(316, 338);
            integral_lbl.Name = "integral_lbl";
            integral_lbl.Size = new System.Drawing.Size(0, 13);
            integral_lbl.TabIndex = 19;
            // 
            // onlyThisProfileCB
            // 
            onlyThisProfileCB.AutoSize = true;
            onlyThisProfileCB.Location = new System.Drawing.Point(11, 37);
            onlyThisProfileCB.Name = "onlyThisProfileCB";
            onlyThisProfileCB.Size = new System.Drawing.Size(148, 17);
            onlyThisProfileCB.TabIndex = 18;
            onlyThisProfileCB.Text = "Только текущий профиль";
            onlyThisProfileCB.UseVisualStyleBackColor = true;
            // 
            // maxASI15_lbl
            // 
            maxASI15_lbl.AutoSize = true;
            maxASI15_lbl.Location = new System.Drawing.Point(497, 316);
            maxASI15_lbl.Name = "maxASI15_lbl";
            maxASI15_lbl.Size = new System.Drawing.Size(9, 13);
            maxASI15_lbl.TabIndex = 17;
            maxASI15_lbl.Text = "0";
            // 
            // maxASI_lbl
            // 
            maxASI_lbl.AutoSize = true;
            maxASI_lbl.Location = new System.Drawing.Point(370, 316);
            maxASI_lbl.Name = "maxASI_lbl";
            maxASI_lbl.Size = new System.Drawing.Size(9, 13);
            maxASI_lbl.TabIndex = 16;
            maxASI_lbl.Text = "0";
            // 
            // label95
            // 
            label95.AutoSize = true;
            label95.Location = new System.Drawing.Point(316, 316);
            label95.Name = "label95";
            label95.Size = new System.Drawing.Size(51, 13);
            label95.TabIndex = 15;
            label95.Text = "max ASI:";
            // 
            // label96
            // 
            label96.AutoSize = true;
            label96.Location = new System.Drawing.Point(430, 316);
            label96.Name = "label96";
            label96.Size = new System.Drawing.Size(63, 13);
            label96.TabIndex = 14;
            label96.Text = "max ASI15:";
            // 
            // ProfileProgressLabel
            // 
            ProfileProgressLabel.AutoSize = true;
            ProfileProgressLabel.Location = new System.Drawing.Point(8, 88);
            ProfileProgressLabel.Name = "ProfileProgressLabel";
            ProfileProgressLabel.Size = new System.Drawing.Size(0, 13);
            ProfileProgressLabel.TabIndex = 13;
            // 
            // ProfileProgressBar
            // 
            ProfileProgressBar.Location = new System.Drawing.Point(8, 60);
            ProfileProgressBar.Name = "ProfileProgressBar";
            ProfileProgressBar.Size = new System.Drawing.Size(300, 23);
            ProfileProgressBar.TabIndex = 12;
            // 
            // ExportBtn
            // 
            ExportBtn.Location = new System.Drawing.Point(212, 483);
            ExportBtn.Name = "ExportBtn";
            ExportBtn.Size = new System.Drawing.Size(96, 23);
            ExportBtn.TabIndex = 11;
            ExportBtn.Text = "Экспорт CSV";
            ExportBtn.UseVisualStyleBackColor = true;
            ExportBtn.Click += new System.EventHandler(this.ExportBtn_Click);
            // 
            // ProfileGridView
            // 
            ProfileGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            ProfileGridView.Location = new System.Drawing.Point(316, 358);
            ProfileGridView.Name = "ProfileGridView";
            ProfileGridView.Size = new System.Drawing.Size(690, 160);
            ProfileGridView.TabIndex = 10;
            // 
            // zg1
            // 
            zg1.Cursor = System.Windows.Forms.Cursors.Default;
            zg1.IsShowPointValues = true;
            zg1.Location = new System.Drawing.Point(316, 8);
            zg1.Name = "zg1";
            zg1.ScrollGrace = 0D;
            zg1.ScrollMaxX = 0D;
            zg1.ScrollMaxY = 0D;
            zg1.ScrollMaxY2 = 0D;
            zg1.ScrollMinX = 0D;
            zg1.ScrollMinY = 0D;
            zg1.ScrollMinY2 = 0D;
            zg1.Size = new System.Drawing.Size(690, 300);
            zg1.TabIndex = 9;
            zg1.ContextMenuBuilder += new ZedGraph.ZedGraphControl.ContextMenuBuilderEventHandler(this.zg1_ContextMenuBuilder);
            // 
            // button1
            // 
            button1.Location = new System.Drawing.Point(110, 483);
            button1.Name = "button1";
            button1.Size = new System.Drawing.Size(96, 23);
            button1.TabIndex = 8;
            button1.Text = "Показать";
            button1.UseVisualStyleBackColor = true;
            button1.Click += new System.EventHandler(this.button1_Click_2);
            // 
            // Profile5Btn
            // 
            Profile5Btn.Location = new System.Drawing.Point(252, 454);
            Profile5Btn.Name = "Profile5Btn";
            Profile5Btn.Size = new System.Drawing.Size(56, 23);
            Profile5Btn.TabIndex = 7;
            Profile5Btn.Text = "№5";
            Profile5Btn.UseVisualStyleBackColor = true;
            Profile5Btn.Click += new System.EventHandler(this.Profile5Btn_Click);
            // 
            // Profile4Btn
            // 
            Profile4Btn.Location = new System.Drawing.Point(191, 454);
            Profile4Btn.Name = "Profile4Btn";
            Profile4Btn.Size = new System.Drawing.Size(56, 23);
            Profile4Btn.TabIndex = 6;
            Profile4Btn.Text = "№4";
            Profile4Btn.UseVisualStyleBackColor = true;
            Profile4Btn.Click += new System.EventHandler(this.Profile4Btn_Click);
            // 
            // Profile3Btn
            // 
            Profile3Btn.Location = new System.Drawing.Point(130, 454);
            Profile3Btn.Name = "Profile3Btn";
            Profile3Btn.Size = new System.Drawing.Size(56, 23);
            Profile3Btn.TabIndex = 5;
            Profile3Btn.Text = "№3";
            Profile3Btn.UseVisualStyleBackColor = true;
            Profile3Btn.Click += new System.EventHandler(this.Profile3Btn_Click);
            // 
            // Profile2Btn
            // 
            Profile2Btn.Location = new System.Drawing.Point(69, 454);
            Profile2Btn.Name = "Profile2Btn";
            Profile2Btn.Size = new System.Drawing.Size(56, 23);
            Profile2Btn.TabIndex = 4;
            Profile2Btn.Text = "№2";
            Profile2Btn.UseVisualStyleBackColor = true;
            Profile2Btn.Click += new System.EventHandler(this.Profile2Btn_Click);
            // 
            // Profile1Btn
            // 
            Profile1Btn.Location = new System.Drawing.Point(8, 454);
            Profile1Btn.Name = "Profile1Btn";
            Profile1Btn.Size = new System.Drawing.Size(56, 23);
            Profile1Btn.TabIndex = 3;
            Profile1Btn.Text = "№1";
            Profile1Btn.UseVisualStyleBackColor = true;
            Profile1Btn.Click += new System.EventHandler(this.Profile1Btn_Click);
            // 
            // ProfileListBox
            // 
            ProfileListBox.FormattingEnabled = true;
            ProfileListBox.HorizontalScrollbar = true;
            ProfileListBox.Location = new System.Drawing.Point(8, 106);
            ProfileListBox.Name = "ProfileListBox";
            ProfileListBox.Size = new System.Drawing.Size(300, 342);
            ProfileListBox.TabIndex = 2;
            // 
            // DelProfileBtn
            // 
            DelProfileBtn.Location = new System.Drawing.Point(134, 8);
            DelProfileBtn.Name = "DelProfileBtn";
            DelProfileBtn.Size = new System.Drawing.Size(120, 23);
            DelProfileBtn.TabIndex = 1;
            DelProfileBtn.Text = "Стереть";
            DelProfileBtn.UseVisualStyleBackColor = true;
            DelProfileBtn.Click += new System.EventHandler(this.DelProfileBtn_Click);
            // 
            // ReadProfileBtn
            // 
            ReadProfileBtn.Location = new System.Drawing.Point(8, 8);
            ReadProfileBtn.Name = "ReadProfileBtn";
            ReadProfileBtn.Size = new System.Drawing.Size(120, 23);
            ReadProfileBtn.TabIndex = 0;
            ReadProfileBtn.Text = "Прочитать";
            ReadProfileBtn.UseVisualStyleBackColor = true;
            ReadProfileBtn.Click += new System.EventHandler(this.ReadProfileBtn_Click);
            // 
            // tabPage6
            // 
            tabPage6.Controls.Add(PacketCopyBtn);
            tabPage6.Controls.Add(listBox2);
            tabPage6.Controls.Add(groupBox6);
            tabPage6.Controls.Add(groupBox5);
            tabPage6.Controls.Add(label35);
            tabPage6.Controls.Add(StatusPollPeriod);
            tabPage6.Controls.Add(UsePoll_checkBox);
            tabPage6.Controls.Add(RequestStateBtn);
            tabPage6.Controls.Add(groupBox7);
            tabPage6.Controls.Add(groupBox3);
            tabPage6.Controls.Add(groupBox4);
            tabPage6.Controls.Add(groupBox2);
            tabPage6.Controls.Add(groupBox1);
            tabPage6.Location = new System.Drawing.Point(4, 22);
            tabPage6.Name = "tabPage6";
            tabPage6.Size = new System.Drawing.Size(1014, 549);
            tabPage6.TabIndex = 5;
            tabPage6.Text = "Состояние";
            tabPage6.UseVisualStyleBackColor = true;
            // 
            // PacketCopyBtn
            // 
            PacketCopyBtn.Location = new System.Drawing.Point(6, 519);
            PacketCopyBtn.Name = "PacketCopyBtn";
            PacketCopyBtn.Size = new System.Drawing.Size(110, 23);
            PacketCopyBtn.TabIndex = 12;
            PacketCopyBtn.Text = "Копировать";
            PacketCopyBtn.UseVisualStyleBackColor = true;
            PacketCopyBtn.Click += new System.EventHandler(this.PacketCopyBtn_Click);
            // 
            // listBox2
            // 
            listBox2.FormattingEnabled = true;
            listBox2.HorizontalScrollbar = true;
            listBox2.Location = new System.Drawing.Point(6, 418);
            listBox2.Name = "listBox2";
            listBox2.Size = new System.Drawing.Size(1002, 95);
            listBox2.TabIndex = 11;
            // 
            // groupBox6
            // 
            groupBox6.Controls.Add(CAN_Weight_textBox);
            groupBox6.Controls.Add(CANrpm_textBox);
            groupBox6.Controls.Add(CANfuelLevel2_textBox);
            groupBox6.Controls.Add(CANfuellevel1_textBox);
            groupBox6.Controls.Add(CANfuelcount_textBox);
            groupBox6.Controls.Add(CANmotohours_textBox);
            groupBox6.Controls.Add(CANmileage_textBox);
            groupBox6.Controls.Add(CAN_Speed_textBox);
            groupBox6.Controls.Add(label57);
            groupBox6.Controls.Add(label58);
            groupBox6.Controls.Add(label65);
            groupBox6.Controls.Add(label56);
            groupBox6.Controls.Add(label70);
            groupBox6.Controls.Add(label69);
            groupBox6.Controls.Add(label68);
            groupBox6.Controls.Add(label67);
            groupBox6.Controls.Add(label72);
            groupBox6.Controls.Add(label66);
            groupBox6.Controls.Add(label71);
            groupBox6.Controls.Add(label59);
            groupBox6.Controls.Add(label64);
            groupBox6.Controls.Add(label60);
            groupBox6.Controls.Add(label61);
            groupBox6.Controls.Add(label62);
            groupBox6.Controls.Add(label63);
            groupBox6.Location = new System.Drawing.Point(518, 6);
            groupBox6.Name = "groupBox6";
            groupBox6.Size = new System.Drawing.Size(250, 250);
            groupBox6.TabIndex = 10;
            groupBox6.TabStop = false;
            groupBox6.Text = "CAN";
            // 
            // CAN_Weight_textBox
            // 
            CAN_Weight_textBox.Location = new System.Drawing.Point(116, 212);
            CAN_Weight_textBox.Name = "CAN_Weight_textBox";
            CAN_Weight_textBox.Size = new System.Drawing.Size(80, 20);
            CAN_Weight_textBox.TabIndex = 24;
            // 
            // CANrpm_textBox
            // 
            CANrpm_textBox.Location = new System.Drawing.Point(116, 116);
            CANrpm_textBox.Name = "CANrpm_textBox";
            CANrpm_textBox.Size = new System.Drawing.Size(80, 20);
            CANrpm_textBox.TabIndex = 23;
            // 
            // CANfuelLevel2_textBox
            // 
            CANfuelLevel2_textBox.Location = new System.Drawing.Point(116, 188);
            CANfuelLevel2_textBox.Name = "CANfuelLevel2_textBox";
            CANfuelLevel2_textBox.Size = new System.Drawing.Size(80, 20);
            CANfuelLevel2_textBox.TabIndex = 22;
            // 
            // CANfuellevel1_textBox
            // 
            CANfuellevel1_textBox.Location = new System.Drawing.Point(116, 164);
            CANfuellevel1_textBox.Name = "CANfuellevel1_textBox";
            CANfuellevel1_textBox.Size = new System.Drawing.Size(80, 20);
            CANfuellevel1_textBox.TabIndex = 21;
            // 
            // CANfuelcount_textBox
            // 
            CANfuelcount_textBox.Location = new System.Drawing.Point(116, 92);
            CANfuelcount_textBox.Name = "CANfuelcount_textBox";
            CANfuelcount_textBox.Size = new System.Drawing.Size(80, 20);
            CANfuelcount_textBox.TabIndex = 20;
            // 
            // CANmotohours_textBox
            // 
            CANmotohours_textBox.Location = new System.Drawing.Point(116, 68);
            CANmotohours_textBox.Name = "CANmotohours_textBox";
            CANmotohours_textBox.Size = new System.Drawing.Size(80, 20);
            CANmotohours_textBox.TabIndex = 19;
            // 
            // CANmileage_textBox
            // 
            CANmileage_textBox.Location = new System.Drawing.Point(116, 44);
            CANmileage_textBox.Name = "CANmileage_textBox";
            CANmileage_textBox.Size = new System.Drawing.Size(80, 20);
            CANmileage_textBox.TabIndex = 18;
            // 
            // CAN_Speed_textBox
            // 
            CAN_Speed_textBox.Location = new System.Drawing.Point(116, 20);
            CAN_Speed_textBox.Name = "CAN_Speed_textBox";
            CAN_Speed_textBox.Size = new System.Drawing.Size(80, 20);
            CAN_Speed_textBox.TabIndex = 17;
            // 
            // label57
            // 
            label57.AutoSize = true;
            label57.Location = new System.Drawing.Point(200, 23);
            label57.Name = "label57";
            label57.Size = new System.Drawing.Size(27, 13);
            label57.TabIndex = 16;
            label57.Text = "км/ч";
            // 
            // label58
            // 
            label58.AutoSize = true;
            label58.Location = new System.Drawing.Point(6, 47);
            label58.Name = "label58";
            label58.Size = new System.Drawing.Size(43, 13);
            label58.TabIndex = 15;
            label58.Text = "Пробег:";
            // 
            // label65
            // 
            label65.AutoSize = true;
            label65.Location = new System.Drawing.Point(200, 119);
            label65.Name = "label65";
            label65.Size = new System.Drawing.Size(39, 13);
            label65.TabIndex = 14;
            label65.Text = "об/мин";
            // 
            // label56
            // 
            label56.AutoSize = true;
            label56.Location = new System.Drawing.Point(6, 23);
            label56.Name = "label56";
            label56.Size = new System.Drawing.Size(55, 13);
            label56.TabIndex = 13;
            label56.Text = "Скорость:";
            // 
            // label70
            // 
            label70.AutoSize = true;
            label70.Location = new System.Drawing.Point(200, 191);
            label70.Name = "label70";
            label70.Size = new System.Drawing.Size(9, 13);
            label70.TabIndex = 12;
            label70.Text = "%";
            // 
            // label69
            // 
            label69.AutoSize = true;
            label69.Location = new System.Drawing.Point(6, 191);
            label69.Name = "label69";
            label69.Size = new System.Drawing.Size(42, 13);
            label69.TabIndex = 11;
            label69.Text = "   бак 2:";
            // 
            // label68
            // 
            label68.AutoSize = true;
            label68.Location = new System.Drawing.Point(200, 167);
            label68.Name = "label68";
            label68.Size = new System.Drawing.Size(9, 13);
            label68.TabIndex = 10;
            label68.Text = "%";
            // 
            // label67
            // 
            label67.AutoSize = true;
            label67.Location = new System.Drawing.Point(6, 167);
            label67.Name = "label67";
            label67.Size = new System.Drawing.Size(42, 13);
            label67.TabIndex = 9;
            label67.Text = "   бак 1:";
            // 
            // label72
            // 
            label72.AutoSize = true;
            label72.Location = new System.Drawing.Point(200, 215);
            label72.Name = "label72";
            label72.Size = new System.Drawing.Size(15, 13);
            label72.TabIndex = 8;
            label72.Text = "кг";
            // 
            // label66
            // 
            label66.AutoSize = true;
            label66.Location = new System.Drawing.Point(6, 143);
            label66.Name = "label66";
            label66.Size = new System.Drawing.Size(91, 13);
            label66.TabIndex = 7;
            label66.Text = "Уровень топлива";
            // 
            // label71
            // 
            label71.AutoSize = true;
            label71.Location = new System.Drawing.Point(6, 215);
            label71.Name = "label71";
            label71.Size = new System.Drawing.Size(91, 13);
            label71.TabIndex = 6;
            label71.Text = "Нагрузка на ось:";
            // 
            // label59
            // 
            label59.AutoSize = true;
            label59.Location = new System.Drawing.Point(200, 47);
            label59.Name = "label59";
            label59.Size = new System.Drawing.Size(18, 13);
            label59.TabIndex = 5;
            label59.Text = "км";
            // 
            // label64
            // 
            label64.AutoSize = true;
            label64.Location = new System.Drawing.Point(6, 119);
            label64.Name = "label64";
            label64.Size = new System.Drawing.Size(52, 13);
            label64.TabIndex = 4;
            label64.Text = "Обороты:";
            // 
            // label60
            // 
            label60.AutoSize = true;
            label60.Location = new System.Drawing.Point(6, 71);
            label60.Name = "label60";
            label60.Size = new System.Drawing.Size(58, 13);
            label60.TabIndex = 3;
            label60.Text = "Моточасы:";
            // 
            // label61
            // 
            label61.AutoSize = true;
            label61.Location = new System.Drawing.Point(200, 71);
            label61.Name = "label61";
            label61.Size = new System.Drawing.Size(9, 13);
            label61.TabIndex = 2;
            label61.Text = "ч";
            // 
            // label62
            // 
            label62.AutoSize = true;
            label62.Location = new System.Drawing.Point(6, 95);
            label62.Name = "label62";
            label62.Size = new System.Drawing.Size(88, 13);
            label62.TabIndex = 1;
            label62.Text = "Расход топлива:";
            // 
            // label63
            // 
            label63.AutoSize = true;
            label63.Location = new System.Drawing.Point(200, 95);
            label63.Name = "label63";
            label63.Size = new System.Drawing.Size(9, 13);
            label63.TabIndex = 0;
            label63.Text = "л";
            // 
            // groupBox5
            // 
            groupBox5.Controls.Add(LLS8_textBox);
            groupBox5.Controls.Add(LLS7_textBox);
            groupBox5.Controls.Add(LLS6_textBox);
            groupBox5.Controls.Add(LLS5_textBox);
            groupBox5.Controls.Add(LLS4_textBox);
            groupBox5.Controls.Add(LLS3_textBox);
            groupBox5.Controls.Add(LLS2_textBox);
            groupBox5.Controls.Add(LLS1_textBox);
            groupBox5.Controls.Add(label55);
            groupBox5.Controls.Add(label54);
            groupBox5.Controls.Add(label53);
            groupBox5.Controls.Add(label52);
            groupBox5.Controls.Add(label51);
            groupBox5.Controls.Add(label50);
            groupBox5.Controls.Add(label49);
            groupBox5.Controls.Add(label48);
            groupBox5.Location = new System.Drawing.Point(518, 262);
            groupBox5.Name = "groupBox5";
            groupBox5.Size = new System.Drawing.Size(250, 126);
            groupBox5.TabIndex = 9;
            groupBox5.TabStop = false;
            groupBox5.Text = "Датчики уровня топлива (LLS)";
            // 
            // LLS8_textBox
            // 
            LLS8_textBox.Location = new System.Drawing.Point(174, 92);
            LLS8_textBox.Name = "LLS8_textBox";
            LLS8_textBox.Size = new System.Drawing.Size(66, 20);
            LLS8_textBox.TabIndex = 15;
            // 
            // LLS7_textBox
            // 
            LLS7_textBox.Location = new System.Drawing.Point(174, 68);
            LLS7_textBox.Name = "LLS7_textBox";
            LLS7_textBox.Size = new System.Drawing.Size(66, 20);
            LLS7_textBox.TabIndex = 14;
            // 
            // LLS6_textBox
            // 
            LLS6_textBox.Location = new System.Drawing.Point(174, 44);
            LLS6_textBox.Name = "LLS6_textBox";
            LLS6_textBox.Size = new System.Drawing.Size(66, 20);
            LLS6_textBox.TabIndex = 13;
            // 
            // LLS5_textBox
            // 
            LLS5_textBox.Location = new System.Drawing.Point(174, 20);
            LLS5_textBox.Name = "LLS5_textBox";
            LLS5_textBox.Size = new System.Drawing.Size(66, 20);
            LLS5_textBox.TabIndex = 12;
            // 
            // LLS4_textBox
            // 
            LLS4_textBox.Location = new System.Drawing.Point(50, 92);
            LLS4_textBox.Name = "LLS4_textBox";
            LLS4_textBox.Size = new System.Drawing.Size(66, 20);
            LLS4_textBox.TabIndex = 11;
            // 
            // LLS3_textBox
            // 
            LLS3_textBox.Location = new System.Drawing.Point(50, 68);
            LLS3_textBox.Name = "LLS3_textBox";
            LLS3_textBox.Size = new System.Drawing.Size(66, 20);
            LLS3_textBox.TabIndex = 10;
            // 
            // LLS2_textBox
            // 
            LLS2_textBox.Location = new System.Drawing.Point(50, 44);
            LLS2_textBox.Name = "LLS2_textBox";
            LLS2_textBox.Size = new System.Drawing.Size(66, 20);
            LLS2_textBox.TabIndex = 9;
            // 
            // LLS1_textBox
            // 
            LLS1_textBox.Location = new System.Drawing.Point(50, 20);
            LLS1_textBox.Name = "LLS1_textBox";
            LLS1_textBox.Size = new System.Drawing.Size(66, 20);
            LLS1_textBox.TabIndex = 8;
            // 
            // label55
            // 
            label55.AutoSize = true;
            label55.Location = new System.Drawing.Point(130, 95);
            label55.Name = "label55";
            label55.Size = new System.Drawing.Size(36, 13);
            label55.TabIndex = 7;
            label55.Text = "LLS 8:";
            // 
            // label54
            // 
            label54.AutoSize = true;
            label54.Location = new System.Drawing.Point(130, 71);
            label54.Name = "label54";
            label54.Size = new System.Drawing.Size(36, 13);
            label54.TabIndex = 6;
            label54.Text = "LLS 7:";
            // 
            // label53
            // 
            label53.AutoSize = true;
            label53.Location = new System.Drawing.Point(130, 47);
            label53.Name = "label53";
            label53.Size = new System.Drawing.Size(36, 13);
            label53.TabIndex = 5;
            label53.Text = "LLS 6:";
            // 
            // label52
            // 
            label52.AutoSize = true;
            label52.Location = new System.Drawing.Point(130, 23);
            label52.Name = "label52";
            label52.Size = new System.Drawing.Size(36, 13);
            label52.TabIndex = 4;
            label52.Text = "LLS 5:";
            // 
            // label51
            // 
            label51.AutoSize = true;
            label51.Location = new System.Drawing.Point(6, 95);
            label51.Name = "label51";
            label51.Size = new System.Drawing.Size(36, 13);
            label51.TabIndex = 3;
            label51.Text = "LLS 4:";
            // 
            // label50
            // 
            label50.AutoSize = true;
            label50.Location = new System.Drawing.Point(6, 71);
            label50.Name = "label50";
            label50.Size = new System.Drawing.Size(36, 13);
            label50.TabIndex = 2;
            label50.Text = "LLS 3:";
            // 
            // label49
            // 
            label49.AutoSize = true;
            label49.Location = new System.Drawing.Point(6, 47);
            label49.Name = "label49";
            label49.Size = new System.Drawing.Size(36, 13);
            label49.TabIndex = 1;
            label49.Text = "LLS 2:";
            // 
            // label48
            // 
            label48.AutoSize = true;
            label48.Location = new System.Drawing.Point(6, 23);
            label48.Name = "label48";
            label48.Size = new System.Drawing.Size(36, 13);
            label48.TabIndex = 0;
            label48.Text = "LLS 1:";
            // 
            // label35
            // 
            label35.AutoSize = true;
            label35.Location = new System.Drawing.Point(774, 61);
            label35.Name = "label35";
            label35.Size = new System.Drawing.Size(94, 13);
            label35.TabIndex = 8;
            label35.Text = "Период опроса, с:";
            // 
            // StatusPollPeriod
            // 
            StatusPollPeriod.DecimalPlaces = 1;
            StatusPollPeriod.Increment = new decimal(new int[] { 5, 0, 0, 65536 });
            StatusPollPeriod.Location = new System.Drawing.Point(880, 58);
            StatusPollPeriod.Maximum = new decimal(new int[] { 3600, 0, 0, 0 });
            StatusPollPeriod.Minimum = new decimal(new int[] { 5, 0, 0, 65536 });
            StatusPollPeriod.Name = "StatusPollPeriod";
            StatusPollPeriod.Size = new System.Drawing.Size(70, 20);
            StatusPollPeriod.TabIndex = 7;
            StatusPollPeriod.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // UsePoll_checkBox
            // 
            UsePoll_checkBox.AutoSize = true;
            UsePoll_checkBox.Location = new System.Drawing.Point(777, 35);
            UsePoll_checkBox.Name = "UsePoll_checkBox";
            UsePoll_checkBox.Size = new System.Drawing.Size(130, 17);
            UsePoll_checkBox.TabIndex = 6;
            UsePoll_checkBox.Text = "Периодический опрос";
            UsePoll_checkBox.UseVisualStyleBackColor = true;
            // 
            // RequestStateBtn
            // 
            RequestStateBtn.Location = new System.Drawing.Point(774, 6);
            RequestStateBtn.Name = "RequestStateBtn";
            RequestStateBtn.Size = new System.Drawing.Size(120, 23);
            RequestStateBtn.TabIndex = 5;
            RequestStateBtn.Text = "Запросить";
            RequestStateBtn.UseVisualStyleBackColor = true;
            RequestStateBtn.Click += new System.EventHandler(this.RequestStateBtn_Click);
            // 
            // groupBox7
            // 
            groupBox7.Controls.Add(label74);
            groupBox7.Controls.Add(label75);
            groupBox7.Controls.Add(onewirehex_textBox);
            groupBox7.Controls.Add(onewiredec_textBox);
            groupBox7.Location = new System.Drawing.Point(292, 320);
            groupBox7.Name = "groupBox7";
            groupBox7.Size = new System.Drawing.Size(220, 76);
            groupBox7.TabIndex = 4;
            groupBox7.TabStop = false;
            groupBox7.Text = "1-Wire";
            // 
            // label74
            // 
            label74.AutoSize = true;
            label74.Location = new System.Drawing.Point(6, 23);
            label74.Name = "label74";
            label74.Size = new System.Drawing.Size(27, 13);
            label74.TabIndex = 3;
            label74.Text = "HEX:";
            // 
            // label75
            // 
            label75.AutoSize = true;
            label75.Location = new System.Drawing.Point(6, 47);
            label75.Name = "label75";
            label75.Size = new System.Drawing.Size(27, 13);
            label75.TabIndex = 2;
            label75.Text = "DEC:";
            // 
            // onewirehex_textBox
            // 
            onewirehex_textBox.Location = new System.Drawing.Point(46, 20);
            onewirehex_textBox.Name = "onewirehex_textBox";
            onewirehex_textBox.Size = new System.Drawing.Size(166, 20);
            onewirehex_textBox.TabIndex = 1;
            // 
            // onewiredec_textBox
            // 
            onewiredec_textBox.Location = new System.Drawing.Point(46, 44);
            onewiredec_textBox.Name = "onewiredec_textBox";
            onewiredec_textBox.Size = new System.Drawing.Size(166, 20);
            onewiredec_textBox.TabIndex = 0;
            // 
            // groupBox3
            // 
            groupBox3.Controls.Add(O1_pictureBox);
            groupBox3.Controls.Add(label31);
            groupBox3.Controls.Add(label32);
            groupBox3.Controls.Add(label33);
            groupBox3.Controls.Add(label34);
            groupBox3.Controls.Add(O3_pictureBox);
            groupBox3.Controls.Add(O2_pictureBox);
            groupBox3.Controls.Add(MUTE_pictureBox);
            groupBox3.Location = new System.Drawing.Point(292, 262);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new System.Drawing.Size(220, 52);
            groupBox3.TabIndex = 3;
            groupBox3.TabStop = false;
            groupBox3.Text = "Выходы";
        }
    }
}
