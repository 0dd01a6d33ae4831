namespace SELVOMEX
{
    public partial class Config : System.Windows.Forms.Form
    {
        private void InitializeStateParametersPages()
        {
            // 
            // O1_pictureBox
            // 
            O1_pictureBox.Location = new System.Drawing.Point(28, 23);
            O1_pictureBox.Name = "O1_pictureBox";
            O1_pictureBox.Size = new System.Drawing.Size(20, 20);
            O1_pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            O1_pictureBox.TabIndex = 7;
            O1_pictureBox.TabStop = false;
            // 
            // label31
            // 
            label31.AutoSize = true;
            label31.Location = new System.Drawing.Point(6, 27);
            label31.Name = "label31";
            label31.Size = new System.Drawing.Size(16, 13);
            label31.TabIndex = 6;
            label31.Text = "O1";
            // 
            // label32
            // 
            label32.AutoSize = true;
            label32.Location = new System.Drawing.Point(56, 27);
            label32.Name = "label32";
            label32.Size = new System.Drawing.Size(16, 13);
            label32.TabIndex = 5;
            label32.Text = "O2";
            // 
            // label33
            // 
            label33.AutoSize = true;
            label33.Location = new System.Drawing.Point(106, 27);
            label33.Name = "label33";
            label33.Size = new System.Drawing.Size(16, 13);
            label33.TabIndex = 4;
            label33.Text = "O3";
            // 
            // label34
            // 
            label34.AutoSize = true;
            label34.Location = new System.Drawing.Point(156, 27);
            label34.Name = "label34";
            label34.Size = new System.Drawing.Size(31, 13);
            label34.TabIndex = 3;
            label34.Text = "MUTE";
            // 
            // O3_pictureBox
            // 
            O3_pictureBox.Location = new System.Drawing.Point(128, 23);
            O3_pictureBox.Name = "O3_pictureBox";
            O3_pictureBox.Size = new System.Drawing.Size(20, 20);
            O3_pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            O3_pictureBox.TabIndex = 2;
            O3_pictureBox.TabStop = false;
            // 
            // O2_pictureBox
            // 
            O2_pictureBox.Location = new System.Drawing.Point(78, 23);
            O2_pictureBox.Name = "O2_pictureBox";
            O2_pictureBox.Size = new System.Drawing.Size(20, 20);
            O2_pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            O2_pictureBox.TabIndex = 1;
            O2_pictureBox.TabStop = false;
            // 
            // MUTE_pictureBox
            // 
            MUTE_pictureBox.Location = new System.Drawing.Point(194, 23);
            MUTE_pictureBox.Name = "MUTE_pictureBox";
            MUTE_pictureBox.Size = new System.Drawing.Size(20, 20);
            MUTE_pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            MUTE_pictureBox.TabIndex = 0;
            MUTE_pictureBox.TabStop = false;
            // 
            // groupBox4
            // 
            groupBox4.Controls.Add(A1_textBox);
            groupBox4.Controls.Add(D6_textBox);
            groupBox4.Controls.Add(D5_textBox);
            groupBox4.Controls.Add(D4_textBox);
            groupBox4.Controls.Add(D3_textBox);
            groupBox4.Controls.Add(A2_textBox);
            groupBox4.Controls.Add(label23);
            groupBox4.Controls.Add(AF_pictureBox);
            groupBox4.Controls.Add(label22);
            groupBox4.Controls.Add(IGN_pictureBox);
            groupBox4.Controls.Add(ERA_PictureBox);
            groupBox4.Controls.Add(D6_pictureBox);
            groupBox4.Controls.Add(D4_pictureBox);
            groupBox4.Controls.Add(D5_pictureBox);
            groupBox4.Controls.Add(A2_pictureBox);
            groupBox4.Controls.Add(A1_pictureBox);
            groupBox4.Controls.Add(D3_pictureBox);
            groupBox4.Controls.Add(label30);
            groupBox4.Controls.Add(label28);
            groupBox4.Controls.Add(label29);
            groupBox4.Controls.Add(label42);
            groupBox4.Controls.Add(label41);
            groupBox4.Controls.Add(label40);
            groupBox4.Controls.Add(label39);
            groupBox4.Controls.Add(label38);
            groupBox4.Controls.Add(label37);
            groupBox4.Controls.Add(label27);
            groupBox4.Controls.Add(label26);
            groupBox4.Controls.Add(label25);
            groupBox4.Controls.Add(label24);
            groupBox4.Location = new System.Drawing.Point(292, 6);
            groupBox4.Name = "groupBox4";
            groupBox4.Size = new System.Drawing.Size(220, 250);
            groupBox4.TabIndex = 2;
            groupBox4.TabStop = false;
            groupBox4.Text = "Входы";
            // 
            // A1_textBox
            // 
            A1_textBox.Location = new System.Drawing.Point(66, 20);
            A1_textBox.Name = "A1_textBox";
            A1_textBox.Size = new System.Drawing.Size(100, 20);
            A1_textBox.TabIndex = 29;
            // 
            // D6_textBox
            // 
            D6_textBox.Location = new System.Drawing.Point(66, 140);
            D6_textBox.Name = "D6_textBox";
            D6_textBox.Size = new System.Drawing.Size(100, 20);
            D6_textBox.TabIndex = 28;
            // 
            // D5_textBox
            // 
            D5_textBox.Location = new System.Drawing.Point(66, 116);
            D5_textBox.Name = "D5_textBox";
            D5_textBox.Size = new System.Drawing.Size(100, 20);
            D5_textBox.TabIndex = 27;
            // 
            // D4_textBox
            // 
            D4_textBox.Location = new System.Drawing.Point(66, 92);
            D4_textBox.Name = "D4_textBox";
            D4_textBox.Size = new System.Drawing.Size(100, 20);
            D4_textBox.TabIndex = 26;
            // 
            // D3_textBox
            // 
            D3_textBox.Location = new System.Drawing.Point(66, 68);
            D3_textBox.Name = "D3_textBox";
            D3_textBox.Size = new System.Drawing.Size(100, 20);
            D3_textBox.TabIndex = 25;
            // 
            // A2_textBox
            // 
            A2_textBox.Location = new System.Drawing.Point(66, 44);
            A2_textBox.Name = "A2_textBox";
            A2_textBox.Size = new System.Drawing.Size(100, 20);
            A2_textBox.TabIndex = 24;
            // 
            // label23
            // 
            label23.AutoSize = true;
            label23.Location = new System.Drawing.Point(6, 215);
            label23.Name = "label23";
            label23.Size = new System.Drawing.Size(17, 13);
            label23.TabIndex = 23;
            label23.Text = "AF";
            // 
            // AF_pictureBox
            // 
            AF_pictureBox.Location = new System.Drawing.Point(40, 212);
            AF_pictureBox.Name = "AF_pictureBox";
            AF_pictureBox.Size = new System.Drawing.Size(20, 20);
            AF_pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            AF_pictureBox.TabIndex = 22;
            AF_pictureBox.TabStop = false;
            // 
            // label22
            // 
            label22.AutoSize = true;
            label22.Location = new System.Drawing.Point(6, 191);
            label22.Name = "label22";
            label22.Size = new System.Drawing.Size(24, 13);
            label22.TabIndex = 21;
            label22.Text = "ERA";
            // 
            // IGN_pictureBox
            // 
            IGN_pictureBox.Location = new System.Drawing.Point(40, 164);
            IGN_pictureBox.Name = "IGN_pictureBox";
            IGN_pictureBox.Size = new System.Drawing.Size(20, 20);
            IGN_pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            IGN_pictureBox.TabIndex = 20;
            IGN_pictureBox.TabStop = false;
            // 
            // ERA_PictureBox
            // 
            ERA_PictureBox.Location = new System.Drawing.Point(40, 188);
            ERA_PictureBox.Name = "ERA_PictureBox";
            ERA_PictureBox.Size = new System.Drawing.Size(20, 20);
            ERA_PictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            ERA_PictureBox.TabIndex = 19;
            ERA_PictureBox.TabStop = false;
            // 
            // D6_pictureBox
            // 
            D6_pictureBox.Location = new System.Drawing.Point(40, 140);
            D6_pictureBox.Name = "D6_pictureBox";
            D6_pictureBox.Size = new System.Drawing.Size(20, 20);
            D6_pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            D6_pictureBox.TabIndex = 18;
            D6_pictureBox.TabStop = false;
            // 
            // D4_pictureBox
            // 
            D4_pictureBox.Location = new System.Drawing.Point(40, 92);
            D4_pictureBox.Name = "D4_pictureBox";
            D4_pictureBox.Size = new System.Drawing.Size(20, 20);
            D4_pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            D4_pictureBox.TabIndex = 17;
            D4_pictureBox.TabStop = false;
            // 
            // D5_pictureBox
            // 
            D5_pictureBox.Location = new System.Drawing.Point(40, 116);
            D5_pictureBox.Name = "D5_pictureBox";
            D5_pictureBox.Size = new System.Drawing.Size(20, 20);
            D5_pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            D5_pictureBox.TabIndex = 16;
            D5_pictureBox.TabStop = false;
            // 
            // A2_pictureBox
            // 
            A2_pictureBox.Location = new System.Drawing.Point(40, 44);
            A2_pictureBox.Name = "A2_pictureBox";
            A2_pictureBox.Size = new System.Drawing.Size(20, 20);
            A2_pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            A2_pictureBox.TabIndex = 15;
            A2_pictureBox.TabStop = false;
            // 
            // A1_pictureBox
            // 
            A1_pictureBox.Location = new System.Drawing.Point(40, 20);
            A1_pictureBox.Name = "A1_pictureBox";
            A1_pictureBox.Size = new System.Drawing.Size(20, 20);
            A1_pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            A1_pictureBox.TabIndex = 14;
            A1_pictureBox.TabStop = false;
            // 
            // D3_pictureBox
            // 
            D3_pictureBox.Location = new System.Drawing.Point(40, 68);
            D3_pictureBox.Name = "D3_pictureBox";
            D3_pictureBox.Size = new System.Drawing.Size(20, 20);
            D3_pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            D3_pictureBox.TabIndex = 13;
            D3_pictureBox.TabStop = false;
            // 
            // label30
            // 
            label30.AutoSize = true;
            label30.Location = new System.Drawing.Point(6, 167);
            label30.Name = "label30";
            label30.Size = new System.Drawing.Size(24, 13);
            label30.TabIndex = 12;
            label30.Text = "IGN";
            // 
            // label28
            // 
            label28.AutoSize = true;
            label28.Location = new System.Drawing.Point(6, 119);
            label28.Name = "label28";
            label28.Size = new System.Drawing.Size(16, 13);
            label28.TabIndex = 11;
            label28.Text = "D5";
            // 
            // label29
            // 
            label29.AutoSize = true;
            label29.Location = new System.Drawing.Point(6, 143);
            label29.Name = "label29";
            label29.Size = new System.Drawing.Size(16, 13);
            label29.TabIndex = 10;
            label29.Text = "D6";
            // 
            // label42
            // 
            label42.AutoSize = true;
            label42.Location = new System.Drawing.Point(170, 143);
            label42.Name = "label42";
            label42.Size = new System.Drawing.Size(27, 13);
            label42.TabIndex = 9;
            label42.Text = "имп.";
            // 
            // label41
            // 
            label41.AutoSize = true;
            label41.Location = new System.Drawing.Point(170, 119);
            label41.Name = "label41";
            label41.Size = new System.Drawing.Size(27, 13);
            label41.TabIndex = 8;
            label41.Text = "имп.";
            // 
            // label40
            // 
            label40.AutoSize = true;
            label40.Location = new System.Drawing.Point(170, 95);
            label40.Name = "label40";
            label40.Size = new System.Drawing.Size(27, 13);
            label40.TabIndex = 7;
            label40.Text = "имп.";
            // 
            // label39
            // 
            label39.AutoSize = true;
            label39.Location = new System.Drawing.Point(170, 71);
            label39.Name = "label39";
            label39.Size = new System.Drawing.Size(27, 13);
            label39.TabIndex = 6;
            label39.Text = "имп.";
            // 
            // label38
            // 
            label38.AutoSize = true;
            label38.Location = new System.Drawing.Point(170, 47);
            label38.Name = "label38";
            label38.Size = new System.Drawing.Size(10, 13);
            label38.TabIndex = 5;
            label38.Text = "В";
            // 
            // label37
            // 
            label37.AutoSize = true;
            label37.Location = new System.Drawing.Point(170, 23);
            label37.Name = "label37";
            label37.Size = new System.Drawing.Size(10, 13);
            label37.TabIndex = 4;
            label37.Text = "В";
            // 
            // label27
            // 
            label27.AutoSize = true;
            label27.Location = new System.Drawing.Point(6, 95);
            label27.Name = "label27";
            label27.Size = new System.Drawing.Size(16, 13);
            label27.TabIndex = 3;
            label27.Text = "D4";
            // 
            // label26
            // 
            label26.AutoSize = true;
            label26.Location = new System.Drawing.Point(6, 71);
            label26.Name = "label26";
            label26.Size = new System.Drawing.Size(16, 13);
            label26.TabIndex = 2;
            label26.Text = "D3";
            // 
            // label25
            // 
            label25.AutoSize = true;
            label25.Location = new System.Drawing.Point(6, 47);
            label25.Name = "label25";
            label25.Size = new System.Drawing.Size(16, 13);
            label25.TabIndex = 1;
            label25.Text = "A2";
            // 
            // label24
            // 
            label24.AutoSize = true;
            label24.Location = new System.Drawing.Point(6, 23);
            label24.Name = "label24";
            label24.Size = new System.Drawing.Size(16, 13);
            label24.TabIndex = 0;
            label24.Text = "A1";
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(label18);
            groupBox2.Controls.Add(pictureBox1);
            groupBox2.Controls.Add(label17);
            groupBox2.Controls.Add(label15);
            groupBox2.Controls.Add(label20);
            groupBox2.Controls.Add(Alt_textBox);
            groupBox2.Controls.Add(Course_textBox);
            groupBox2.Controls.Add(Speed_textBox);
            groupBox2.Controls.Add(label21);
            groupBox2.Controls.Add(label19);
            groupBox2.Controls.Add(label47);
            groupBox2.Controls.Add(label46);
            groupBox2.Controls.Add(label45);
            groupBox2.Controls.Add(label16);
            groupBox2.Controls.Add(GPSState_Lael);
            groupBox2.Controls.Add(SatCaptured_TextBox);
            groupBox2.Controls.Add(SatView_textBox);
            groupBox2.Controls.Add(label14);
            groupBox2.Controls.Add(Lon_TextBox);
            groupBox2.Controls.Add(Lat_TextBox);
            groupBox2.Controls.Add(IMEI_TextBox);
            groupBox2.Location = new System.Drawing.Point(6, 6);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new System.Drawing.Size(284, 250);
            groupBox2.TabIndex = 1;
            groupBox2.TabStop = false;
            groupBox2.Text = "GPS/ГЛОНАСС";
            // 
            // label18
            // 
            label18.AutoSize = true;
            label18.Location = new System.Drawing.Point(6, 119);
            label18.Name = "label18";
            label18.Size = new System.Drawing.Size(46, 13);
            label18.TabIndex = 20;
            label18.Text = "Высота:";
            // 
            // pictureBox1
            // 
            pictureBox1.Location = new System.Drawing.Point(140, 44);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new System.Drawing.Size(20, 20);
            pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            pictureBox1.TabIndex = 19;
            pictureBox1.TabStop = false;
            // 
            // label17
            // 
            label17.AutoSize = true;
            label17.Location = new System.Drawing.Point(6, 95);
            label17.Name = "label17";
            label17.Size = new System.Drawing.Size(49, 13);
            label17.TabIndex = 18;
            label17.Text = "Долгота:";
            // 
            // label15
            // 
            label15.AutoSize = true;
            label15.Location = new System.Drawing.Point(6, 71);
            label15.Name = "label15";
            label15.Size = new System.Drawing.Size(43, 13);
            label15.TabIndex = 17;
            label15.Text = "Широта:";
            // 
            // label20
            // 
            label20.AutoSize = true;
            label20.Location = new System.Drawing.Point(6, 167);
            label20.Name = "label20";
            label20.Size = new System.Drawing.Size(55, 13);
            label20.TabIndex = 16;
            label20.Text = "Скорость:";
            // 
            // Alt_textBox
            // 
            Alt_textBox.Location = new System.Drawing.Point(140, 116);
            Alt_textBox.Name = "Alt_textBox";
            Alt_textBox.Size = new System.Drawing.Size(100, 20);
            Alt_textBox.TabIndex = 15;
            // 
            // Course_textBox
            // 
            Course_textBox.Location = new System.Drawing.Point(140, 140);
            Course_textBox.Name = "Course_textBox";
            Course_textBox.Size = new System.Drawing.Size(100, 20);
            Course_textBox.TabIndex = 14;
            // 
            // Speed_textBox
            // 
            Speed_textBox.Location = new System.Drawing.Point(140, 164);
            Speed_textBox.Name = "Speed_textBox";
            Speed_textBox.Size = new System.Drawing.Size(100, 20);
            Speed_textBox.TabIndex = 13;
            // 
            // label21
            // 
            label21.AutoSize = true;
            label21.Location = new System.Drawing.Point(6, 191);
            label21.Name = "label21";
            label21.Size = new System.Drawing.Size(106, 13);
            label21.TabIndex = 12;
            label21.Text = "Спутники видимые:";
            // 
            // label19
            // 
            label19.AutoSize = true;
            label19.Location = new System.Drawing.Point(6, 143);
            label19.Name = "label19";
            label19.Size = new System.Drawing.Size(31, 13);
            label19.TabIndex = 11;
            label19.Text = "Курс:";
            // 
            // label47
            // 
            label47.AutoSize = true;
            label47.Location = new System.Drawing.Point(6, 215);
            label47.Name = "label47";
            label47.Size = new System.Drawing.Size(127, 13);
            label47.TabIndex = 10;
            label47.Text = "Спутники захваченные:";
            // 
            // label46
            // 
            label46.AutoSize = true;
            label46.Location = new System.Drawing.Point(240, 167);
            label46.Name = "label46";
            label46.Size = new System.Drawing.Size(27, 13);
            label46.TabIndex = 9;
            label46.Text = "км/ч";
            // 
            // label45
            // 
            label45.AutoSize = true;
            label45.Location = new System.Drawing.Point(240, 119);
            label45.Name = "label45";
            label45.Size = new System.Drawing.Size(12, 13);
            label45.TabIndex = 8;
            label45.Text = "м";
            // 
            // label16
            // 
            label16.AutoSize = true;
            label16.Location = new System.Drawing.Point(6, 47);
            label16.Name = "label16";
            label16.Size = new System.Drawing.Size(61, 13);
            label16.TabIndex = 7;
            label16.Text = "Состояние:";
            // 
            // GPSState_Lael
            // 
            GPSState_Lael.AutoSize = true;
            GPSState_Lael.Location = new System.Drawing.Point(166, 47);
            GPSState_Lael.Name = "GPSState_Lael";
            GPSState_Lael.Size = new System.Drawing.Size(0, 13);
            GPSState_Lael.TabIndex = 6;
            // 
            // SatCaptured_TextBox
            // 
            SatCaptured_TextBox.Location = new System.Drawing.Point(140, 212);
            SatCaptured_TextBox.Name = "SatCaptured_TextBox";
            SatCaptured_TextBox.Size = new System.Drawing.Size(100, 20);
            SatCaptured_TextBox.TabIndex = 5;
            // 
            // SatView_textBox
            // 
            SatView_textBox.Location = new System.Drawing.Point(140, 188);
            SatView_textBox.Name = "SatView_textBox";
            SatView_textBox.Size = new System.Drawing.Size(100, 20);
            SatView_textBox.TabIndex = 4;
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.Location = new System.Drawing.Point(6, 23);
            label14.Name = "label14";
            label14.Size = new System.Drawing.Size(34, 13);
            label14.TabIndex = 3;
            label14.Text = "IMEI:";
            // 
            // Lon_TextBox
            // 
            Lon_TextBox.Location = new System.Drawing.Point(140, 92);
            Lon_TextBox.Name = "Lon_TextBox";
            Lon_TextBox.Size = new System.Drawing.Size(130, 20);
            Lon_TextBox.TabIndex = 2;
            // 
            // Lat_TextBox
            // 
            Lat_TextBox.Location = new System.Drawing.Point(140, 68);
            Lat_TextBox.Name = "Lat_TextBox";
            Lat_TextBox.Size = new System.Drawing.Size(130, 20);
            Lat_TextBox.TabIndex = 1;
            // 
            // IMEI_TextBox
            // 
            IMEI_TextBox.Location = new System.Drawing.Point(140, 20);
            IMEI_TextBox.Name = "IMEI_TextBox";
            IMEI_TextBox.Size = new System.Drawing.Size(130, 20);
            IMEI_TextBox.TabIndex = 0;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(label82);
            groupBox1.Controls.Add(label36);
            groupBox1.Controls.Add(label13);
            groupBox1.Controls.Add(label12);
            groupBox1.Controls.Add(label11);
            groupBox1.Controls.Add(label10);
            groupBox1.Controls.Add(WiFiLevel_textBox);
            groupBox1.Controls.Add(GSMLevel_textBox);
            groupBox1.Controls.Add(IntBat_TextBox);
            groupBox1.Controls.Add(ExtBat_TextBox);
            groupBox1.Controls.Add(DateTime_TextBox);
            groupBox1.Controls.Add(label44);
            groupBox1.Controls.Add(label43);
            groupBox1.Controls.Add(label9);
            groupBox1.Location = new System.Drawing.Point(6, 262);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(284, 150);
            groupBox1.TabIndex = 0;
            groupBox1.TabStop = false;
            groupBox1.Text = "Терминал";
            // 
            // label82
            // 
            label82.AutoSize = true;
            label82.Location = new System.Drawing.Point(6, 119);
            label82.Name = "label82";
            label82.Size = new System.Drawing.Size(78, 13);
            label82.TabIndex = 13;
            label82.Text = "Уровень WiFi:";
            // 
            // label36
            // 
            label36.AutoSize = true;
            label36.Location = new System.Drawing.Point(240, 119);
            label36.Name = "label36";
            label36.Size = new System.Drawing.Size(39, 13);
            label36.TabIndex = 12;
            label36.Text = "(0..100)";
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.Location = new System.Drawing.Point(240, 95);
            label13.Name = "label13";
            label13.Size = new System.Drawing.Size(33, 13);
            label13.TabIndex = 11;
            label13.Text = "(0..31)";
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Location = new System.Drawing.Point(6, 95);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(73, 13);
            label12.TabIndex = 10;
            label12.Text = "Уровень GSM:";
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Location = new System.Drawing.Point(6, 71);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(112, 13);
            label11.TabIndex = 9;
            label11.Text = "Внутреннее питание:";
            label11.Click += new System.EventHandler(this.label11_Click);
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Location = new System.Drawing.Point(6, 47);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(97, 13);
            label10.TabIndex = 8;
            label10.Text = "Внешнее питание:";
            // 
            // WiFiLevel_textBox
            // 
            WiFiLevel_textBox.Location = new System.Drawing.Point(140, 116);
            WiFiLevel_textBox.Name = "WiFiLevel_textBox";
            WiFiLevel_textBox.Size = new System.Drawing.Size(100, 20);
            WiFiLevel_textBox.TabIndex = 7;
            // 
            // GSMLevel_textBox
            // 
            GSMLevel_textBox.Location = new System.Drawing.Point(140, 92);
            GSMLevel_textBox.Name = "GSMLevel_textBox";
            GSMLevel_textBox.Size = new System.Drawing.Size(100, 20);
            GSMLevel_textBox.TabIndex = 6;
            // 
            // IntBat_TextBox
            // 
            IntBat_TextBox.Location = new System.Drawing.Point(140, 68);
            IntBat_TextBox.Name = "IntBat_TextBox";
            IntBat_TextBox.Size = new System.Drawing.Size(100, 20);
            IntBat_TextBox.TabIndex = 5;
            // 
            // ExtBat_TextBox
            // 
            ExtBat_TextBox.Location = new System.Drawing.Point(140, 44);
            ExtBat_TextBox.Name = "ExtBat_TextBox";
            ExtBat_TextBox.Size = new System.Drawing.Size(100, 20);
            ExtBat_TextBox.TabIndex = 4;
            // 
            // DateTime_TextBox
            // 
            DateTime_TextBox.Location = new System.Drawing.Point(140, 20);
            DateTime_TextBox.Name = "DateTime_TextBox";
            DateTime_TextBox.Size = new System.Drawing.Size(130, 20);
            DateTime_TextBox.TabIndex = 3;
            // 
            // label44
            // 
            label44.AutoSize = true;
            label44.Location = new System.Drawing.Point(240, 71);
            label44.Name = "label44";
            label44.Size = new System.Drawing.Size(10, 13);
            label44.TabIndex = 2;
            label44.Text = "В";
            // 
            // label43
            // 
            label43.AutoSize = true;
            label43.Location = new System.Drawing.Point(240, 47);
            label43.Name = "label43";
            label43.Size = new System.Drawing.Size(10, 13);
            label43.TabIndex = 1;
            label43.Text = "В";
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new System.Drawing.Point(6, 23);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(40, 13);
            label9.TabIndex = 0;
            label9.Text = "Время:";
            // 
            // tabPage1
            // 
            tabPage1.Controls.Add(random60_cb);
            tabPage1.Controls.Add(label126);
            tabPage1.Controls.Add(ignOffBtn);
            tabPage1.Controls.Add(ignOnBtn);
            tabPage1.Controls.Add(SlepTestOffTime);
            tabPage1.Controls.Add(SleepTestOnTime);
            tabPage1.Controls.Add(panel4);
            tabPage1.Controls.Add(ConfigTable);
            tabPage1.Controls.Add(panel3);
            tabPage1.Location = new System.Drawing.Point(4, 22);
            tabPage1.Name = "tabPage1";
            tabPage1.Size = new System.Drawing.Size(1014, 549);
            tabPage1.TabIndex = 0;
            tabPage1.Text = "Параметры";
            tabPage1.UseVisualStyleBackColor = true;
            // 
            // random60_cb
            // 
            random60_cb.AutoSize = true;
            random60_cb.Location = new System.Drawing.Point(658, 357);
            random60_cb.Name = "random60_cb";
            random60_cb.Size = new System.Drawing.Size(192, 17);
            random60_cb.TabIndex = 8;
            random60_cb.Text = "+ случайные 0..59 с к включению";
            random60_cb.UseVisualStyleBackColor = true;
            // 
            // label126
            // 
            label126.AutoSize = true;
            label126.Location = new System.Drawing.Point(655, 333);
            label126.Name = "label126";
            label126.Size = new System.Drawing.Size(79, 13);
            label126.TabIndex = 7;
            label126.Text = "Вкл. / выкл., с:";
            // 
            // ignOffBtn
            // 
            ignOffBtn.Location = new System.Drawing.Point(781, 385);
            ignOffBtn.Name = "ignOffBtn";
            ignOffBtn.Size = new System.Drawing.Size(120, 23);
            ignOffBtn.TabIndex = 6;
            ignOffBtn.Text = "Зажигание выкл.";
            ignOffBtn.UseVisualStyleBackColor = true;
            ignOffBtn.Click += new System.EventHandler(this.ignOffBtn_Click);
            // 
            // ignOnBtn
            // 
            ignOnBtn.Location = new System.Drawing.Point(655, 385);
            ignOnBtn.Name = "ignOnBtn";
            ignOnBtn.Size = new System.Drawing.Size(120, 23);
            ignOnBtn.TabIndex = 5;
            ignOnBtn.Text = "Зажигание вкл.";
            ignOnBtn.UseVisualStyleBackColor = true;
            ignOnBtn.Click += new System.EventHandler(this.ignOnBtn_Click);
            // 
            // SlepTestOffTime
            // 
            SlepTestOffTime.Location = new System.Drawing.Point(830, 331);
            SlepTestOffTime.Maximum = new decimal(new int[] { 3600, 0, 0, 0 });
            SlepTestOffTime.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            SlepTestOffTime.Name = "SlepTestOffTime";
            SlepTestOffTime.Size = new System.Drawing.Size(60, 20);
            SlepTestOffTime.TabIndex = 4;
            SlepTestOffTime.Value = new decimal(new int[] { 30, 0, 0, 0 });
            // 
            // SleepTestOnTime
            // 
            SleepTestOnTime.Location = new System.Drawing.Point(764, 331);
            SleepTestOnTime.Maximum = new decimal(new int[] { 3600, 0, 0, 0 });
            SleepTestOnTime.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            SleepTestOnTime.Name = "SleepTestOnTime";
            SleepTestOnTime.Size = new System.Drawing.Size(60, 20);
            SleepTestOnTime.TabIndex = 3;
            SleepTestOnTime.Value = new decimal(new int[] { 30, 0, 0, 0 });
            // 
            // panel4
            // 
            panel4.Controls.Add(ATCMD_Script_cycle_cb);
            panel4.Controls.Add(sendCommandFile);
            panel4.Controls.Add(button6);
            panel4.Controls.Add(button5);
            panel4.Controls.Add(atCmdCB);
            panel4.Controls.Add(AT_CMD_BTN);
            panel4.Controls.Add(FindParamBtn);
            panel4.Controls.Add(FindParamStr);
            panel4.Controls.Add(PacketToSendTB);
            panel4.Location = new System.Drawing.Point(652, 6);
            panel4.Name = "panel4";
            panel4.Size = new System.Drawing.Size(356, 148);
            panel4.TabIndex = 2;
            // 
            // ATCMD_Script_cycle_cb
            // 
            ATCMD_Script_cycle_cb.AutoSize = true;
            ATCMD_Script_cycle_cb.Location = new System.Drawing.Point(149, 36);
            ATCMD_Script_cycle_cb.Name = "ATCMD_Script_cycle_cb";
            ATCMD_Script_cycle_cb.Size = new System.Drawing.Size(73, 17);
            ATCMD_Script_cycle_cb.TabIndex = 8;
            ATCMD_Script_cycle_cb.Text = "Повторять";
            ATCMD_Script_cycle_cb.UseVisualStyleBackColor = true;
            // 
            // sendCommandFile
            // 
            sendCommandFile.Location = new System.Drawing.Point(3, 32);
            sendCommandFile.Name = "sendCommandFile";
            sendCommandFile.Size = new System.Drawing.Size(140, 23);
            sendCommandFile.TabIndex = 7;
            sendCommandFile.Text = "Скрипт из файла";
            sendCommandFile.UseVisualStyleBackColor = true;
            sendCommandFile.Click += new System.EventHandler(this.sendCommandFile_Click);
            // 
            // button6
            // 
            button6.Location = new System.Drawing.Point(91, 92);
            button6.Name = "button6";
            button6.Size = new System.Drawing.Size(82, 23);
            button6.TabIndex = 6;
            button6.Text = "button6";
            button6.UseVisualStyleBackColor = true;
            // 
            // button5
            // 
            button5.Location = new System.Drawing.Point(3, 92);
            button5.Name = "button5";
            button5.Size = new System.Drawing.Size(82, 23);
            button5.TabIndex = 5;
            button5.Text = "button5";
            button5.UseVisualStyleBackColor = true;
            // 
            // atCmdCB
            // 
            atCmdCB.FormattingEnabled = true;
            atCmdCB.Location = new System.Drawing.Point(3, 4);
            atCmdCB.Name = "atCmdCB";
            atCmdCB.Size = new System.Drawing.Size(262, 21);
            atCmdCB.TabIndex = 4;
            // 
            // AT_CMD_BTN
            // 
            AT_CMD_BTN.Location = new System.Drawing.Point(271, 3);
            AT_CMD_BTN.Name = "AT_CMD_BTN";
            AT_CMD_BTN.Size = new System.Drawing.Size(82, 23);
            AT_CMD_BTN.TabIndex = 3;
            AT_CMD_BTN.Text = "Отправить";
            AT_CMD_BTN.UseVisualStyleBackColor = true;
            AT_CMD_BTN.Click += new System.EventHandler(this.AT_CMD_BTN_Click);
            // 
            // FindParamBtn
            // 
            FindParamBtn.Location = new System.Drawing.Point(271, 62);
            FindParamBtn.Name = "FindParamBtn";
            FindParamBtn.Size = new System.Drawing.Size(82, 23);
            FindParamBtn.TabIndex = 2;
            FindParamBtn.Text = "Найти";
            FindParamBtn.UseVisualStyleBackColor = true;
            FindParamBtn.Click += new System.EventHandler(this.FindParamBtn_Click);
            // 
            // FindParamStr
            // 
            FindParamStr.Location = new System.Drawing.Point(3, 64);
            FindParamStr.Name = "FindParamStr";
            FindParamStr.Size = new System.Drawing.Size(262, 20);
            FindParamStr.TabIndex = 1;
            // 
            // PacketToSendTB
            // 
            PacketToSendTB.Location = new System.Drawing.Point(3, 124);
            PacketToSendTB.Name = "PacketToSendTB";
            PacketToSendTB.Size = new System.Drawing.Size(350, 20);
            PacketToSendTB.TabIndex = 0;
            // 
            // ConfigTable
            // 
            ConfigTable.ColumnModel = ConfigColumnModel;
            ConfigTable.Location = new System.Drawing.Point(6, 6);
            ConfigTable.Name = "ConfigTable";
            ConfigTable.Size = new System.Drawing.Size(640, 537);
            ConfigTable.TabIndex = 1;
            ConfigTable.TableModel = ConfigTableModel;
            ConfigTable.CellClick += new XPTable.Events.CellMouseEventHandler(this.ConfigTable_CellClick);
            // 
            // panel3
            // 
            panel3.Controls.Add(SPKCtrl);
            panel3.Controls.Add(micCtrl);
            panel3.Controls.Add(micPreAmplifierCB);
            panel3.Controls.Add(getMIKSPK);
            panel3.Controls.Add(setMICSPKbtn);
            panel3.Controls.Add(label90);
            panel3.Controls.Add(label89);
            panel3.Controls.Add(sleepTestLabel);
            panel3.Controls.Add(sleep_test_btn);
            panel3.Controls.Add(label80);
            panel3.Controls.Add(SendHexDataBtn);
            panel3.Location = new System.Drawing.Point(652, 156);
            panel3.Name = "panel3";
            panel3.Size = new System.Drawing.Size(356, 170);
            panel3.TabIndex = 0;
            // 
            // SPKCtrl
            // 
            SPKCtrl.Location = new System.Drawing.Point(220, 38);
            SPKCtrl.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            SPKCtrl.Name = "SPKCtrl";
            SPKCtrl.Size = new System.Drawing.Size(60, 20);
            SPKCtrl.TabIndex = 10;
            SPKCtrl.Value = new decimal(new int[] { 1, 0, 0, 0 });
            SPKCtrl.ValueChanged += new System.EventHandler(this.SPKtr_ValueChanged);
            // 
            // micCtrl
            // 
            micCtrl.Location = new System.Drawing.Point(80, 38);
            micCtrl.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            micCtrl.Name = "micCtrl";
            micCtrl.Size = new System.Drawing.Size(60, 20);
            micCtrl.TabIndex = 9;
            micCtrl.Value = new decimal(new int[] { 1, 0, 0, 0 });
            micCtrl.ValueChanged += new System.EventHandler(this.MICtr_ValueChanged);
            // 
            // micPreAmplifierCB
            // 
            micPreAmplifierCB.AutoSize = true;
            micPreAmplifierCB.Checked = true;
            micPreAmplifierCB.CheckState = System.Windows.Forms.CheckState.Checked;
            micPreAmplifierCB.Location = new System.Drawing.Point(3, 66);
            micPreAmplifierCB.Name = "micPreAmplifierCB";
            micPreAmplifierCB.Size = new System.Drawing.Size(157, 17);
            micPreAmplifierCB.TabIndex = 8;
            micPreAmplifierCB.Text = "Предусилитель микрофона";
            micPreAmplifierCB.UseVisualStyleBackColor = true;
            micPreAmplifierCB.CheckedChanged += new System.EventHandler(this.micPreAmplifierCB_CheckedChanged);
            // 
            // getMIKSPK
            // 
            getMIKSPK.Location = new System.Drawing.Point(129, 92);
            getMIKSPK.Name = "getMIKSPK";
            getMIKSPK.Size = new System.Drawing.Size(120, 23);
            getMIKSPK.TabIndex = 7;
            getMIKSPK.Text = "Считать";
            getMIKSPK.UseVisualStyleBackColor = true;
            getMIKSPK.Click += new System.EventHandler(this.getMIKSPK_Click);
            // 
            // setMICSPKbtn
            // 
            setMICSPKbtn.Location = new System.Drawing.Point(3, 92);
            setMICSPKbtn.Name = "setMICSPKbtn";
            setMICSPKbtn.Size = new System.Drawing.Size(120, 23);
            setMICSPKbtn.TabIndex = 6;
            setMICSPKbtn.Text = "Установить";
            setMICSPKbtn.UseVisualStyleBackColor = true;
            setMICSPKbtn.Click += new System.EventHandler(this.setMICSPKbtn_Click);
            // 
            // label90
            // 
            label90.AutoSize = true;
            label90.Location = new System.Drawing.Point(150, 41);
            label90.Name = "label90";
            label90.Size = new System.Drawing.Size(52, 13);
            label90.TabIndex = 5;
            label90.Text = "Динамик:";
            // 
            // label89
            // 
            label89.AutoSize = true;
            label89.Location = new System.Drawing.Point(0, 41);
            label89.Name = "label89";
            label89.Size = new System.Drawing.Size(55, 13);
            label89.TabIndex = 4;
            label89.Text = "Микрофон:";
            // 
            // sleepTestLabel
            // 
            sleepTestLabel.AutoSize = true;
            sleepTestLabel.Location = new System.Drawing.Point(129, 145);
            sleepTestLabel.Name = "sleepTestLabel";
            sleepTestLabel.Size = new System.Drawing.Size(0, 13);
            sleepTestLabel.TabIndex = 3;
            // 
            // sleep_test_btn
            // 
            sleep_test_btn.Location = new System.Drawing.Point(3, 140);
            sleep_test_btn.Name = "sleep_test_btn";
            sleep_test_btn.Size = new System.Drawing.Size(120, 23);
            sleep_test_btn.TabIndex = 2;
            sleep_test_btn.Text = "Sleep Test";
            sleep_test_btn.UseVisualStyleBackColor = true;
            sleep_test_btn.Click += new System.EventHandler(this.sleep_test_btn_Click);
            // 
            // label80
            // 
            label80.AutoSize = true;
            label80.Location = new System.Drawing.Point(0, 5);
            label80.Name = "label80";
            label80.Size = new System.Drawing.Size(135, 13);
            label80.TabIndex = 1;
            label80.Text = "HEX, байты через пробел";
            // 
            // SendHexDataBtn
            // 
            SendHexDataBtn.Location = new System.Drawing.Point(271, 0);
            SendHexDataBtn.Name = "SendHexDataBtn";
            SendHexDataBtn.Size = new System.Drawing.Size(82, 23);
            SendHexDataBtn.TabIndex = 0;
            SendHexDataBtn.Text = "Отправить";
            SendHexDataBtn.UseVisualStyleBackColor = true;
            SendHexDataBtn.Click += new System.EventHandler(this.SendHexDataBtn_Click);
            // 
            // tabControl1
            // 
            tabControl1.Controls.Add(tabPage1);
            tabControl1.Controls.Add(tabPage2);
            tabControl1.Controls.Add(tabPage3);
            tabControl1.Controls.Add(tabPage4);
            tabControl1.Controls.Add(tabPage5);
            tabControl1.Controls.Add(tabPage6);
            tabControl1.Controls.Add(tabPage7);
            tabControl1.Controls.Add(tabPage8);
            tabControl1.Controls.Add(VMLoadToTerminalBtn);
            tabControl1.Controls.Add(tabPage9);
            tabControl1.Controls.Add(tabPage10);
            tabControl1.Controls.Add(LogPage);
            tabControl1.Controls.Add(tabPage12);
            tabControl1.Controls.Add(SelfTestTab);
            tabControl1.Controls.Add(chartTabPage);
            tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            tabControl1.Location = new System.Drawing.Point(0, 0);
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            tabControl1.Size = new System.Drawing.Size(1022, 575);
            tabControl1.TabIndex = 0;
            // 
            // logReadTimer
            // 
            logReadTimer.Interval = 5000;
            logReadTimer.Tick += new System.EventHandler(this.logReadTimer_Tick);
            // 
            // button8
            // 
            button8.Location = new System.Drawing.Point(12, 12);
            button8.Name = "button8";
            button8.Size = new System.Drawing.Size(75, 23);
            button8.TabIndex = 1;
            button8.Text = "button8";
            button8.UseVisualStyleBackColor = true;
            // 
            // Config
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1022, 575);
            Controls.Add(tabControl1);
            Controls.Add(button8);
            Name = "Config";
            Text = "Инструменты";
            Load += new System.EventHandler(this.Config_Load);
            contextMenuStrip1.ResumeLayout(false);
            chartTabPage.ResumeLayout(false);
            panel5.ResumeLayout(false);
            panel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(graphHistorySecnumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(graphRefreshPeriodnumericUpDown)).EndInit();
            tabPage12.ResumeLayout(false);
            tabPage12.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(numericUpDown1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(break_nud)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(acc_nud)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(driveStyleXkoef)).EndInit();
            LogPage.ResumeLayout(false);
            LogPage.PerformLayout();
            tabPage10.ResumeLayout(false);
            tabPage9.ResumeLayout(false);
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(printerResolutionNUD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(h3numericUpDown1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(x2numericUpDown1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(x3numericUpDown1)).EndInit();
            VMLoadToTerminalBtn.ResumeLayout(false);
            VMLoadToTerminalBtn.PerformLayout();
            tabPage8.ResumeLayout(false);
            tabPage8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(BlockSizeNUD)).EndInit();
            tabPage3.ResumeLayout(false);
            tabPage3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(CountNum)).EndInit();
            SelfTestTab.ResumeLayout(false);
            SelfTestTab.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(SelfTestsPeriod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(selfTestsCount)).EndInit();
            groupBox8.ResumeLayout(false);
            groupBox8.PerformLayout();
            tabPage4.ResumeLayout(false);
            tabPage4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(ERAMRecCount)).EndInit();
            tabPage2.ResumeLayout(false);
            tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(ServerPortNUD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(RecSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(RecCount)).EndInit();
            tabPage5.ResumeLayout(false);
            tabPage5.PerformLayout();
            tabPage7.ResumeLayout(false);
            tabPage7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(accThresholdNUD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ProfileGridView)).EndInit();
            tabPage6.ResumeLayout(false);
            tabPage6.PerformLayout();
            groupBox6.ResumeLayout(false);
            groupBox6.PerformLayout();
            groupBox5.ResumeLayout(false);
            groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(StatusPollPeriod)).EndInit();
            groupBox7.ResumeLayout(false);
            groupBox7.PerformLayout();
            groupBox3.ResumeLayout(false);
            groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(O1_pictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(O3_pictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(O2_pictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(MUTE_pictureBox)).EndInit();
            groupBox4.ResumeLayout(false);
            groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(AF_pictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(IGN_pictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ERA_PictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(D6_pictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(D4_pictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(D5_pictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(A2_pictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(A1_pictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(D3_pictureBox)).EndInit();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBox1)).EndInit();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            tabPage1.ResumeLayout(false);
            tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(SlepTestOffTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(SleepTestOnTime)).EndInit();
            panel4.ResumeLayout(false);
            panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(ConfigTable)).EndInit();
            panel3.ResumeLayout(false);
            panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(SPKCtrl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(micCtrl)).EndInit();
            tabControl1.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
