namespace SELVOMEX
{
    public partial class Config : System.Windows.Forms.Form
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Config));
            this.ConfigColumnModel = new XPTable.Models.ColumnModel();
            this.VarName = new XPTable.Models.TextColumn();
            this.VarValue = new XPTable.Models.TextColumn();
            this.VarGet = new XPTable.Models.ButtonColumn();
            this.VarSet = new XPTable.Models.ButtonColumn();
            this.ConfigTableModel = new XPTable.Models.TableModel();
            this.EndReadLabel = new System.Windows.Forms.Label();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.CopyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ClearToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.скопироватьВсеToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.StatusPoll_timer = new System.Windows.Forms.Timer(this.components);
            this.CSVsaveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.FWareOpenFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.openWavFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.tstTimer = new System.Windows.Forms.Timer(this.components);
            this.saveDMPFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.CertOpenFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.BBsaveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.BBopenFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.sleepTestTimer = new System.Windows.Forms.Timer(this.components);
            this.ASI_chart_Timer = new System.Windows.Forms.Timer(this.components);
            this.selftestTimer = new System.Windows.Forms.Timer(this.components);
            this.txtOpenFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.ATCMD_Script_Timer = new System.Windows.Forms.Timer(this.components);
            this.selfTestCycleTimer = new System.Windows.Forms.Timer(this.components);
            this.graphRefreshTimer = new System.Windows.Forms.Timer(this.components);
            this.fileToMomoryDialog = new System.Windows.Forms.OpenFileDialog();
            this.XMLOpenFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.chartTabPage = new System.Windows.Forms.TabPage();
            this.graphControlGraph = new ZedGraph.ZedGraphControl();
            this.panel5 = new System.Windows.Forms.Panel();
            this.pausePaintChartbutton = new System.Windows.Forms.Button();
            this.graphCurvescheckedListBox = new System.Windows.Forms.CheckedListBox();
            this.graphClearbutton = new System.Windows.Forms.Button();
            this.graphHistorySecnumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label125 = new System.Windows.Forms.Label();
            this.label124 = new System.Windows.Forms.Label();
            this.graphRefreshPeriodnumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label123 = new System.Windows.Forms.Label();
            this.tabPage12 = new System.Windows.Forms.TabPage();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.break_nud = new System.Windows.Forms.NumericUpDown();
            this.acc_nud = new System.Windows.Forms.NumericUpDown();
            this.label94 = new System.Windows.Forms.Label();
            this.label93 = new System.Windows.Forms.Label();
            this.label92 = new System.Windows.Forms.Label();
            this.label91 = new System.Windows.Forms.Label();
            this.driveStyleXkoef = new System.Windows.Forms.NumericUpDown();
            this.asi_calc_max_l = new System.Windows.Forms.Label();
            this.asi_max_l = new System.Windows.Forms.Label();
            this.asi_calc_cb = new System.Windows.Forms.CheckBox();
            this.asi_cb = new System.Windows.Forms.CheckBox();
            this.z_cb = new System.Windows.Forms.CheckBox();
            this.y_cb = new System.Windows.Forms.CheckBox();
            this.x_cb = new System.Windows.Forms.CheckBox();
            this.ASI_charting_begin_btn = new System.Windows.Forms.Button();
            this.zedGraph = new ZedGraph.ZedGraphControl();
            this.LogPage = new System.Windows.Forms.TabPage();
            this.log_crcerrors_cnt = new System.Windows.Forms.Label();
            this.log_msgs_cnt = new System.Windows.Forms.Label();
            this.log_packets_cnt = new System.Windows.Forms.Label();
            this.label129 = new System.Windows.Forms.Label();
            this.label128 = new System.Windows.Forms.Label();
            this.label127 = new System.Windows.Forms.Label();
            this.LogClearBtn = new System.Windows.Forms.Button();
            this.stopLogReadBtn = new System.Windows.Forms.Button();
            this.LogCopyBtn = new System.Windows.Forms.Button();
            this.LogFormatBtn = new System.Windows.Forms.Button();
            this.LogStartBtn = new System.Windows.Forms.Button();
            this.LogReadBtn = new System.Windows.Forms.Button();
            this.ERALogLB = new System.Windows.Forms.ListBox();
            this.UserLogLB = new System.Windows.Forms.ListBox();
            this.tabPage10 = new System.Windows.Forms.TabPage();
            this.button4 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.canListBox = new System.Windows.Forms.ListBox();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tstProgressLabel = new System.Windows.Forms.Label();
            this.tstGSMResLbl = new System.Windows.Forms.Label();
            this.tstGPSResLbl = new System.Windows.Forms.Label();
            this.tstIndResLbl = new System.Windows.Forms.Label();
            this.tstAccResLbl = new System.Windows.Forms.Label();
            this.tstClearBtn = new System.Windows.Forms.Button();
            this.tstAccBtn = new System.Windows.Forms.Button();
            this.tstGpsBtn = new System.Windows.Forms.Button();
            this.tstVBBtn = new System.Windows.Forms.Button();
            this.GSM_FW_VER_Btn = new System.Windows.Forms.Button();
            this.tstVEBtn = new System.Windows.Forms.Button();
            this.tst1WireBtn = new System.Windows.Forms.Button();
            this.tstGSMBtn = new System.Windows.Forms.Button();
            this.tstCANBtn = new System.Windows.Forms.Button();
            this.tstSIMBtn = new System.Windows.Forms.Button();
            this.tstRs232Rnt = new System.Windows.Forms.Button();
            this.tstRs485Rnt = new System.Windows.Forms.Button();
            this.tstD7Btn = new System.Windows.Forms.Button();
            this.tstD5Btn = new System.Windows.Forms.Button();
            this.tst12VBtn = new System.Windows.Forms.Button();
            this.tstIndBtn = new System.Windows.Forms.Button();
            this.tstO2Btn = new System.Windows.Forms.Button();
            this.tstO4Btn = new System.Windows.Forms.Button();
            this.tstO3Btn = new System.Windows.Forms.Button();
            this.tstO1Btn = new System.Windows.Forms.Button();
            this.tstIGNBtn = new System.Windows.Forms.Button();
            this.tstD8Btn = new System.Windows.Forms.Button();
            this.tstD6Btn = new System.Windows.Forms.Button();
            this.tstD4Btn = new System.Windows.Forms.Button();
            this.tstD3Btn = new System.Windows.Forms.Button();
            this.tstA2Btn = new System.Windows.Forms.Button();
            this.tstA1Btn = new System.Windows.Forms.Button();
            this.tstFlashBtn = new System.Windows.Forms.Button();
            this.TestsTreeView = new System.Windows.Forms.TreeView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.protocolButton = new System.Windows.Forms.Button();
            this.SetNewCodeBtn = new System.Windows.Forms.Button();
            this.printerResolutionNUD = new System.Windows.Forms.NumericUpDown();
            this.printerNameCB = new System.Windows.Forms.TextBox();
            this.imeiTestPrintBtn = new System.Windows.Forms.Button();
            this.getIMEIbtn = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.h3numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.x2numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.x3numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.ReadTestResButton = new System.Windows.Forms.Button();
            this.HWVerTextBox = new System.Windows.Forms.TextBox();
            this.DevTypeTextBox = new System.Windows.Forms.TextBox();
            this.label81 = new System.Windows.Forms.Label();
            this.PCodeTextBox = new System.Windows.Forms.TextBox();
            this.label78 = new System.Windows.Forms.Label();
            this.label76 = new System.Windows.Forms.Label();
            this.label77 = new System.Windows.Forms.Label();
            this.PrintBC2Btn = new System.Windows.Forms.Button();
            this.PrintBCButton = new System.Windows.Forms.Button();
            this.GetTestByCodeButton = new System.Windows.Forms.Button();
            this.GetTestsButton = new System.Windows.Forms.Button();
            this.imeiTextBox = new System.Windows.Forms.TextBox();
            this.VMLoadToTerminalBtn = new System.Windows.Forms.TabPage();
            this.label79 = new System.Windows.Forms.Label();
            this.FormatFlashBtn = new System.Windows.Forms.Button();
            this.VMSendToTermBtn = new System.Windows.Forms.Button();
            this.voicemsgLoadBtn = new System.Windows.Forms.Button();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.label73 = new System.Windows.Forms.Label();
            this.BlockSizeNUD = new System.Windows.Forms.NumericUpDown();
            this.FWareListBox = new System.Windows.Forms.ListBox();
            this.WriteFWareBtn = new System.Windows.Forms.Button();
            this.FormatFWareBtn = new System.Windows.Forms.Button();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.clearAuthMBtn = new System.Windows.Forms.Button();
            this.ReadAuthMBtn = new System.Windows.Forms.Button();
            this.clearAuthBtn = new System.Windows.Forms.Button();
            this.ReadAuthBtn = new System.Windows.Forms.Button();
            this.writeToMemoryBtn = new System.Windows.Forms.Button();
            this.loadMemoryPB = new System.Windows.Forms.ProgressBar();
            this.readMemToFileBtn = new System.Windows.Forms.Button();
            this.clearMemoryBox = new System.Windows.Forms.Button();
            this.CountNum = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.MemAddressText = new System.Windows.Forms.TextBox();
            this.ReadMemBtn = new System.Windows.Forms.Button();
            this.memRWListBox = new System.Windows.Forms.ListBox();
            this.SelfTestTab = new System.Windows.Forms.TabPage();
            this.label121 = new System.Windows.Forms.Label();
            this.label122 = new System.Windows.Forms.Label();
            this.label110 = new System.Windows.Forms.Label();
            this.SelfTestsPeriod = new System.Windows.Forms.NumericUpDown();
            this.selfTestsCount = new System.Windows.Forms.NumericUpDown();
            this.selfTessProgress = new System.Windows.Forms.ProgressBar();
            this.SelfTestLog = new System.Windows.Forms.ListBox();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.selfTestExtPower = new System.Windows.Forms.Label();
            this.selfTestProfileRAM = new System.Windows.Forms.Label();
            this.selfTestTrackRAM = new System.Windows.Forms.Label();
            this.selfTestERAM = new System.Windows.Forms.Label();
            this.selfTestFLASH = new System.Windows.Forms.Label();
            this.selfTestBAT = new System.Windows.Forms.Label();
            this.selfTestACC = new System.Windows.Forms.Label();
            this.selfTestGSMAnt = new System.Windows.Forms.Label();
            this.selfTestSpk = new System.Windows.Forms.Label();
            this.selfTestMic = new System.Windows.Forms.Label();
            this.selfTestERAbtn = new System.Windows.Forms.Label();
            this.selfTestGPSAnt = new System.Windows.Forms.Label();
            this.selfTestGPS = new System.Windows.Forms.Label();
            this.selfTestGSM = new System.Windows.Forms.Label();
            this.selfTestCRC = new System.Windows.Forms.Label();
            this.selfTestDateTime = new System.Windows.Forms.Label();
            this.label109 = new System.Windows.Forms.Label();
            this.label108 = new System.Windows.Forms.Label();
            this.label105 = new System.Windows.Forms.Label();
            this.label99 = new System.Windows.Forms.Label();
            this.label107 = new System.Windows.Forms.Label();
            this.label104 = new System.Windows.Forms.Label();
            this.label98 = new System.Windows.Forms.Label();
            this.label106 = new System.Windows.Forms.Label();
            this.label103 = new System.Windows.Forms.Label();
            this.label117 = new System.Windows.Forms.Label();
            this.label120 = new System.Windows.Forms.Label();
            this.label119 = new System.Windows.Forms.Label();
            this.label118 = new System.Windows.Forms.Label();
            this.label100 = new System.Windows.Forms.Label();
            this.label101 = new System.Windows.Forms.Label();
            this.label97 = new System.Windows.Forms.Label();
            this.seltest_cycling_CB = new System.Windows.Forms.CheckBox();
            this.selfTest_cnt_clear = new System.Windows.Forms.Button();
            this.startSelfTestBtn = new System.Windows.Forms.Button();
            this.label114 = new System.Windows.Forms.Label();
            this.label113 = new System.Windows.Forms.Label();
            this.label112 = new System.Windows.Forms.Label();
            this.label111 = new System.Windows.Forms.Label();
            this.label130 = new System.Windows.Forms.Label();
            this.selfTest_failure_cnt = new System.Windows.Forms.Label();
            this.selfTest_success_cnt = new System.Windows.Forms.Label();
            this.label102 = new System.Windows.Forms.Label();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.stopReadERAMBtn = new System.Windows.Forms.Button();
            this.label116 = new System.Windows.Forms.Label();
            this.label115 = new System.Windows.Forms.Label();
            this.ERAMreadAllBtn = new System.Windows.Forms.Button();
            this.notSendedERAMReadBtn = new System.Windows.Forms.Button();
            this.eramLBCopy = new System.Windows.Forms.Button();
            this.EramRecReaded = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.button7 = new System.Windows.Forms.Button();
            this.typeERAMRecCB = new System.Windows.Forms.ComboBox();
            this.ERAMRecListBox = new System.Windows.Forms.ListBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.ERAMRecCount = new System.Windows.Forms.NumericUpDown();
            this.ERAMFormatButton = new System.Windows.Forms.Button();
            this.ERAMDelBtn = new System.Windows.Forms.Button();
            this.ERAMReadBtn = new System.Windows.Forms.Button();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.sendToServerRes = new System.Windows.Forms.Label();
            this.ServerPortNUD = new System.Windows.Forms.NumericUpDown();
            this.ServerIPTextBox = new System.Windows.Forms.TextBox();
            this.label88 = new System.Windows.Forms.Label();
            this.label87 = new System.Windows.Forms.Label();
            this.ReadAllBB = new System.Windows.Forms.CheckBox();
            this.label86 = new System.Windows.Forms.Label();
            this.label85 = new System.Windows.Forms.Label();
            this.label83 = new System.Windows.Forms.Label();
            this.PacketParseLB = new System.Windows.Forms.ListBox();
            this.RecBBListBox = new System.Windows.Forms.ListBox();
            this.EraseBBCheckBox = new System.Windows.Forms.CheckBox();
            this.WriteButton = new System.Windows.Forms.Button();
            this.FormatBBButton = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.BadLabel = new System.Windows.Forms.Label();
            this.label84 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.RecWritedLabel = new System.Windows.Forms.Label();
            this.RecSize = new System.Windows.Forms.NumericUpDown();
            this.sendBBtoServerBtn = new System.Windows.Forms.Button();
            this.OpenBBBtn = new System.Windows.Forms.Button();
            this.SaveBBBtn = new System.Windows.Forms.Button();
            this.ReadButton = new System.Windows.Forms.Button();
            this.RecCount = new System.Windows.Forms.NumericUpDown();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.kml2clipboardBtn = new System.Windows.Forms.Button();
            this.onlyThisTrackCB = new System.Windows.Forms.CheckBox();
            this.TrackLBCopy = new System.Windows.Forms.Button();
            this.TrackWriteDataBtn = new System.Windows.Forms.Button();
            this.TrackListBox = new System.Windows.Forms.ListBox();
            this.TrackEraseBtn = new System.Windows.Forms.Button();
            this.TrackReadBtn = new System.Windows.Forms.Button();
            this.TrackWriteBtn = new System.Windows.Forms.Button();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.accTresholdLbl = new System.Windows.Forms.Label();
            this.accThresholdNUD = new System.Windows.Forms.NumericUpDown();
            this.XMLOpenBtn = new System.Windows.Forms.Button();
            this.integral_lbl = new System.Windows.Forms.Label();
            this.onlyThisProfileCB = new System.Windows.Forms.CheckBox();
            this.maxASI15_lbl = new System.Windows.Forms.Label();
            this.maxASI_lbl = new System.Windows.Forms.Label();
            this.label95 = new System.Windows.Forms.Label();
            this.label96 = new System.Windows.Forms.Label();
            this.ProfileProgressLabel = new System.Windows.Forms.Label();
            this.ProfileProgressBar = new System.Windows.Forms.ProgressBar();
            this.ExportBtn = new System.Windows.Forms.Button();
            this.ProfileGridView = new System.Windows.Forms.DataGridView();
            this.zg1 = new ZedGraph.ZedGraphControl();
            this.button1 = new System.Windows.Forms.Button();
            this.Profile5Btn = new System.Windows.Forms.Button();
            this.Profile4Btn = new System.Windows.Forms.Button();
            this.Profile3Btn = new System.Windows.Forms.Button();
            this.Profile2Btn = new System.Windows.Forms.Button();
            this.Profile1Btn = new System.Windows.Forms.Button();
            this.ProfileListBox = new System.Windows.Forms.ListBox();
            this.DelProfileBtn = new System.Windows.Forms.Button();
            this.ReadProfileBtn = new System.Windows.Forms.Button();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.PacketCopyBtn = new System.Windows.Forms.Button();
            this.listBox2 = new System.Windows.Forms.ListBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.CAN_Weight_textBox = new System.Windows.Forms.TextBox();
            this.CANrpm_textBox = new System.Windows.Forms.TextBox();
            this.CANfuelLevel2_textBox = new System.Windows.Forms.TextBox();
            this.CANfuellevel1_textBox = new System.Windows.Forms.TextBox();
            this.CANfuelcount_textBox = new System.Windows.Forms.TextBox();
            this.CANmotohours_textBox = new System.Windows.Forms.TextBox();
            this.CANmileage_textBox = new System.Windows.Forms.TextBox();
            this.CAN_Speed_textBox = new System.Windows.Forms.TextBox();
            this.label57 = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.label65 = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.label70 = new System.Windows.Forms.Label();
            this.label69 = new System.Windows.Forms.Label();
            this.label68 = new System.Windows.Forms.Label();
            this.label67 = new System.Windows.Forms.Label();
            this.label72 = new System.Windows.Forms.Label();
            this.label66 = new System.Windows.Forms.Label();
            this.label71 = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.label64 = new System.Windows.Forms.Label();
            this.label60 = new System.Windows.Forms.Label();
            this.label61 = new System.Windows.Forms.Label();
            this.label62 = new System.Windows.Forms.Label();
            this.label63 = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.LLS8_textBox = new System.Windows.Forms.TextBox();
            this.LLS7_textBox = new System.Windows.Forms.TextBox();
            this.LLS6_textBox = new System.Windows.Forms.TextBox();
            this.LLS5_textBox = new System.Windows.Forms.TextBox();
            this.LLS4_textBox = new System.Windows.Forms.TextBox();
            this.LLS3_textBox = new System.Windows.Forms.TextBox();
            this.LLS2_textBox = new System.Windows.Forms.TextBox();
            this.LLS1_textBox = new System.Windows.Forms.TextBox();
            this.label55 = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.StatusPollPeriod = new System.Windows.Forms.NumericUpDown();
            this.UsePoll_checkBox = new System.Windows.Forms.CheckBox();
            this.RequestStateBtn = new System.Windows.Forms.Button();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.label74 = new System.Windows.Forms.Label();
            this.label75 = new System.Windows.Forms.Label();
            this.onewirehex_textBox = new System.Windows.Forms.TextBox();
            this.onewiredec_textBox = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.O1_pictureBox = new System.Windows.Forms.PictureBox();
            this.label31 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.O3_pictureBox = new System.Windows.Forms.PictureBox();
            this.O2_pictureBox = new System.Windows.Forms.PictureBox();
            this.MUTE_pictureBox = new System.Windows.Forms.PictureBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.A1_textBox = new System.Windows.Forms.TextBox();
            this.D6_textBox = new System.Windows.Forms.TextBox();
            this.D5_textBox = new System.Windows.Forms.TextBox();
            this.D4_textBox = new System.Windows.Forms.TextBox();
            this.D3_textBox = new System.Windows.Forms.TextBox();
            this.A2_textBox = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.AF_pictureBox = new System.Windows.Forms.PictureBox();
            this.label22 = new System.Windows.Forms.Label();
            this.IGN_pictureBox = new System.Windows.Forms.PictureBox();
            this.ERA_PictureBox = new System.Windows.Forms.PictureBox();
            this.D6_pictureBox = new System.Windows.Forms.PictureBox();
            this.D4_pictureBox = new System.Windows.Forms.PictureBox();
            this.D5_pictureBox = new System.Windows.Forms.PictureBox();
            this.A2_pictureBox = new System.Windows.Forms.PictureBox();
            this.A1_pictureBox = new System.Windows.Forms.PictureBox();
            this.D3_pictureBox = new System.Windows.Forms.PictureBox();
            this.label30 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label18 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.Alt_textBox = new System.Windows.Forms.TextBox();
            this.Course_textBox = new System.Windows.Forms.TextBox();
            this.Speed_textBox = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.GPSState_Lael = new System.Windows.Forms.Label();
            this.SatCaptured_TextBox = new System.Windows.Forms.TextBox();
            this.SatView_textBox = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.Lon_TextBox = new System.Windows.Forms.TextBox();
            this.Lat_TextBox = new System.Windows.Forms.TextBox();
            this.IMEI_TextBox = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label82 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.WiFiLevel_textBox = new System.Windows.Forms.TextBox();
            this.GSMLevel_textBox = new System.Windows.Forms.TextBox();
            this.IntBat_TextBox = new System.Windows.Forms.TextBox();
            this.ExtBat_TextBox = new System.Windows.Forms.TextBox();
            this.DateTime_TextBox = new System.Windows.Forms.TextBox();
            this.label44 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.random60_cb = new System.Windows.Forms.CheckBox();
            this.label126 = new System.Windows.Forms.Label();
            this.ignOffBtn = new System.Windows.Forms.Button();
            this.ignOnBtn = new System.Windows.Forms.Button();
            this.SlepTestOffTime = new System.Windows.Forms.NumericUpDown();
            this.SleepTestOnTime = new System.Windows.Forms.NumericUpDown();
            this.panel4 = new System.Windows.Forms.Panel();
            this.ATCMD_Script_cycle_cb = new System.Windows.Forms.CheckBox();
            this.sendCommandFile = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.atCmdCB = new System.Windows.Forms.ComboBox();
            this.AT_CMD_BTN = new System.Windows.Forms.Button();
            this.FindParamBtn = new System.Windows.Forms.Button();
            this.FindParamStr = new System.Windows.Forms.TextBox();
            this.PacketToSendTB = new System.Windows.Forms.TextBox();
            this.ConfigTable = new XPTable.Models.Table();
            this.panel3 = new System.Windows.Forms.Panel();
            this.SPKCtrl = new System.Windows.Forms.NumericUpDown();
            this.micCtrl = new System.Windows.Forms.NumericUpDown();
            this.micPreAmplifierCB = new System.Windows.Forms.CheckBox();
            this.getMIKSPK = new System.Windows.Forms.Button();
            this.setMICSPKbtn = new System.Windows.Forms.Button();
            this.label90 = new System.Windows.Forms.Label();
            this.label89 = new System.Windows.Forms.Label();
            this.sleepTestLabel = new System.Windows.Forms.Label();
            this.sleep_test_btn = new System.Windows.Forms.Button();
            this.label80 = new System.Windows.Forms.Label();
            this.SendHexDataBtn = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.logReadTimer = new System.Windows.Forms.Timer(this.components);
            this.button8 = new System.Windows.Forms.Button();
            this.contextMenuStrip1.SuspendLayout();
            this.chartTabPage.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.graphHistorySecnumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.graphRefreshPeriodnumericUpDown)).BeginInit();
            this.tabPage12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.break_nud)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.acc_nud)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.driveStyleXkoef)).BeginInit();
            this.LogPage.SuspendLayout();
            this.tabPage10.SuspendLayout();
            this.tabPage9.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.printerResolutionNUD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.h3numericUpDown1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.x2numericUpDown1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.x3numericUpDown1)).BeginInit();
            this.VMLoadToTerminalBtn.SuspendLayout();
            this.tabPage8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BlockSizeNUD)).BeginInit();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CountNum)).BeginInit();
            this.SelfTestTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SelfTestsPeriod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.selfTestsCount)).BeginInit();
            this.groupBox8.SuspendLayout();
            this.tabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ERAMRecCount)).BeginInit();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ServerPortNUD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RecSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RecCount)).BeginInit();
            this.tabPage5.SuspendLayout();
            this.tabPage7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.accThresholdNUD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProfileGridView)).BeginInit();
            this.tabPage6.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.StatusPollPeriod)).BeginInit();
            this.groupBox7.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.O1_pictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.O3_pictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.O2_pictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MUTE_pictureBox)).BeginInit();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AF_pictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IGN_pictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ERA_PictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.D6_pictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.D4_pictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.D5_pictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.A2_pictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.A1_pictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.D3_pictureBox)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SlepTestOffTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SleepTestOnTime)).BeginInit();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ConfigTable)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SPKCtrl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.micCtrl)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ConfigColumnModel
            // 
            this.ConfigColumnModel.Columns.AddRange(new XPTable.Models.Column[] {
            this.VarName,
            this.VarValue,
            this.VarGet,
            this.VarSet});
            // 
            // VarName
            // 
            this.VarName.Editable = false;
            this.VarName.IsTextTrimmed = false;
            this.VarName.Width = 200;
            // 
            // VarValue
            // 
            this.VarValue.IsTextTrimmed = false;
            this.VarValue.Width = 200;
            // 
            // VarGet
            // 
            this.VarGet.IsTextTrimmed = false;
            // 
            // VarSet
            // 
            this.VarSet.IsTextTrimmed = false;
            // 
            // EndReadLabel
            // 
            this.EndReadLabel.AutoSize = true;
            this.EndReadLabel.Location = new System.Drawing.Point(821, 428);
            this.EndReadLabel.Name = "EndReadLabel";
            this.EndReadLabel.Size = new System.Drawing.Size(0, 13);
            this.EndReadLabel.TabIndex = 14;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CopyToolStripMenuItem,
            this.ClearToolStripMenuItem,
            this.скопироватьВсеToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(168, 70);
            // 
            // CopyToolStripMenuItem
            // 
            this.CopyToolStripMenuItem.Name = "CopyToolStripMenuItem";
            this.CopyToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.CopyToolStripMenuItem.Text = "Скопировать";
            this.CopyToolStripMenuItem.Click += new System.EventHandler(this.CopyToolStripMenuItem_Click);
            // 
            // ClearToolStripMenuItem
            // 
            this.ClearToolStripMenuItem.Name = "ClearToolStripMenuItem";
            this.ClearToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.ClearToolStripMenuItem.Text = "Очистить";
            this.ClearToolStripMenuItem.Click += new System.EventHandler(this.ClearToolStripMenuItem_Click);
            // 
            // скопироватьВсеToolStripMenuItem
            // 
            this.скопироватьВсеToolStripMenuItem.Name = "скопироватьВсеToolStripMenuItem";
            this.скопироватьВсеToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.скопироватьВсеToolStripMenuItem.Text = "Скопировать все";
            this.скопироватьВсеToolStripMenuItem.Click += new System.EventHandler(this.скопироватьВсеToolStripMenuItem_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "norm.png");
            this.imageList1.Images.SetKeyName(1, "alarm.png");
            this.imageList1.Images.SetKeyName(2, "norm_half.png");
            this.imageList1.Images.SetKeyName(3, "alarm_half.png");
            this.imageList1.Images.SetKeyName(4, "no_signal.png");
            // 
            // StatusPoll_timer
            // 
            this.StatusPoll_timer.Tick += new System.EventHandler(this.StatusPoll_timer_Tick);
            // 
            // CSVsaveFileDialog
            // 
            this.CSVsaveFileDialog.Filter = "CSV Files | *.csv";
            // 
            // FWareOpenFileDialog
            // 
            this.FWareOpenFileDialog.FileName = "openFileDialog1";
            // 
            // openWavFileDialog
            // 
            this.openWavFileDialog.FileName = "openFileDialog1";
            // 
            // tstTimer
            // 
            this.tstTimer.Interval = 20000;
            this.tstTimer.Tick += new System.EventHandler(this.tstTimer_Tick);
            // 
            // saveDMPFileDialog
            // 
            this.saveDMPFileDialog.Filter = "BIN Files | *.bin";
            // 
            // BBsaveFileDialog
            // 
            this.BBsaveFileDialog.Filter = "XML Files | *.xml";
            // 
            // BBopenFileDialog
            // 
            this.BBopenFileDialog.FileName = "BBopenFileDialog";
            this.BBopenFileDialog.Filter = "XML Files | *.xml";
            // 
            // sleepTestTimer
            // 
            this.sleepTestTimer.Tick += new System.EventHandler(this.sleepTestTimer_Tick);
            // 
            // ASI_chart_Timer
            // 
            this.ASI_chart_Timer.Interval = 1000;
            this.ASI_chart_Timer.Tick += new System.EventHandler(this.ASI_chart_Timer_Tick);
            // 
            // selftestTimer
            // 
            this.selftestTimer.Interval = 90000;
            this.selftestTimer.Tick += new System.EventHandler(this.selftestTimer_Tick);
            // 
            // txtOpenFileDialog
            // 
            this.txtOpenFileDialog.Multiselect = true;
            // 
            // ATCMD_Script_Timer
            // 
            this.ATCMD_Script_Timer.Tick += new System.EventHandler(this.ATCMD_Script_Timer_Tick);
            // 
            // selfTestCycleTimer
            // 
            this.selfTestCycleTimer.Tick += new System.EventHandler(this.selfTestCycleTimer_Tick);
            // 
            // graphRefreshTimer
            // 
            this.graphRefreshTimer.Interval = 1000;
            this.graphRefreshTimer.Tick += new System.EventHandler(this.graphRefreshTimer_Tick);
            // 
            // fileToMomoryDialog
            // 
            this.fileToMomoryDialog.FileName = "file";
            // 
            // XMLOpenFileDialog
            // 
            this.XMLOpenFileDialog.Filter = "XML Files | *.xml";
            // 
            // chartTabPage
            // 
            this.chartTabPage.Controls.Add(this.graphControlGraph);
            this.chartTabPage.Controls.Add(this.panel5);
            this.chartTabPage.Location = new System.Drawing.Point(4, 22);
            this.chartTabPage.Name = "chartTabPage";
            this.chartTabPage.Size = new System.Drawing.Size(1014, 549);
            this.chartTabPage.TabIndex = 14;
            this.chartTabPage.Text = "Графики";
            this.chartTabPage.UseVisualStyleBackColor = true;
            // 
            // graphControlGraph
            // 
            this.graphControlGraph.Cursor = System.Windows.Forms.Cursors.Default;
            this.graphControlGraph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.graphControlGraph.IsEnableSelection = true;
            this.graphControlGraph.IsEnableVZoom = false;
            this.graphControlGraph.IsShowPointValues = true;
            this.graphControlGraph.IsSynchronizeXAxes = true;
            this.graphControlGraph.Location = new System.Drawing.Point(0, 0);
            this.graphControlGraph.Name = "graphControlGraph";
            this.graphControlGraph.PanModifierKeys = System.Windows.Forms.Keys.None;
            this.graphControlGraph.PointDateFormat = "HH:mm:ss.fff";
            this.graphControlGraph.ScrollGrace = 0D;
            this.graphControlGraph.ScrollMaxX = 0D;
            this.graphControlGraph.ScrollMaxY = 0D;
            this.graphControlGraph.ScrollMaxY2 = 0D;
            this.graphControlGraph.ScrollMinX = 0D;
            this.graphControlGraph.ScrollMinY = 0D;
            this.graphControlGraph.ScrollMinY2 = 0D;
            this.graphControlGraph.SelectButtons = System.Windows.Forms.MouseButtons.None;
            this.graphControlGraph.Size = new System.Drawing.Size(829, 549);
            this.graphControlGraph.TabIndex = 2;
            this.graphControlGraph.ZoomButtons = System.Windows.Forms.MouseButtons.Middle;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.pausePaintChartbutton);
            this.panel5.Controls.Add(this.graphCurvescheckedListBox);
            this.panel5.Controls.Add(this.graphClearbutton);
            this.panel5.Controls.Add(this.graphHistorySecnumericUpDown);
            this.panel5.Controls.Add(this.label125);
            this.panel5.Controls.Add(this.label124);
            this.panel5.Controls.Add(this.graphRefreshPeriodnumericUpDown);
            this.panel5.Controls.Add(this.label123);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel5.Location = new System.Drawing.Point(829, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(185, 549);
            this.panel5.TabIndex = 3;
            // 
            // pausePaintChartbutton
            // 
            this.pausePaintChartbutton.Location = new System.Drawing.Point(9, 138);
            this.pausePaintChartbutton.Name = "pausePaintChartbutton";
            this.pausePaintChartbutton.Size = new System.Drawing.Size(150, 23);
            this.pausePaintChartbutton.TabIndex = 4;
            this.pausePaintChartbutton.Text = "Приостановить отрисовку";
            this.pausePaintChartbutton.UseVisualStyleBackColor = true;
            this.pausePaintChartbutton.Click += new System.EventHandler(this.pausePaintChartbutton_Click);
            // 
            // graphCurvescheckedListBox
            // 
            this.graphCurvescheckedListBox.CheckOnClick = true;
            this.graphCurvescheckedListBox.FormattingEnabled = true;
            this.graphCurvescheckedListBox.Location = new System.Drawing.Point(9, 183);
            this.graphCurvescheckedListBox.Name = "graphCurvescheckedListBox";
            this.graphCurvescheckedListBox.Size = new System.Drawing.Size(168, 364);
            this.graphCurvescheckedListBox.TabIndex = 3;
            // 
            // graphClearbutton
            // 
            this.graphClearbutton.Location = new System.Drawing.Point(9, 109);
            this.graphClearbutton.Name = "graphClearbutton";
            this.graphClearbutton.Size = new System.Drawing.Size(120, 23);
            this.graphClearbutton.TabIndex = 2;
            this.graphClearbutton.Text = "Очистить график";
            this.graphClearbutton.UseVisualStyleBackColor = true;
            this.graphClearbutton.Click += new System.EventHandler(this.graphClearbutton_Click);
            // 
            // graphHistorySecnumericUpDown
            // 
            this.graphHistorySecnumericUpDown.Location = new System.Drawing.Point(9, 71);
            this.graphHistorySecnumericUpDown.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.graphHistorySecnumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.graphHistorySecnumericUpDown.Name = "graphHistorySecnumericUpDown";
            this.graphHistorySecnumericUpDown.Size = new System.Drawing.Size(120, 20);
            this.graphHistorySecnumericUpDown.TabIndex = 1;
            this.graphHistorySecnumericUpDown.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            // 
            // label125
            // 
            this.label125.AutoSize = true;
            this.label125.Location = new System.Drawing.Point(6, 167);
            this.label125.Name = "label125";
            this.label125.Size = new System.Drawing.Size(153, 13);
            this.label125.TabIndex = 0;
            this.label125.Text = "Отображаемые переменные";
            // 
            // label124
            // 
            this.label124.AutoSize = true;
            this.label124.Location = new System.Drawing.Point(6, 55);
            this.label124.Name = "label124";
            this.label124.Size = new System.Drawing.Size(77, 13);
            this.label124.TabIndex = 0;
            this.label124.Text = "История (сек)";
            // 
            // graphRefreshPeriodnumericUpDown
            // 
            this.graphRefreshPeriodnumericUpDown.Location = new System.Drawing.Point(9, 26);
            this.graphRefreshPeriodnumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.graphRefreshPeriodnumericUpDown.Name = "graphRefreshPeriodnumericUpDown";
            this.graphRefreshPeriodnumericUpDown.Size = new System.Drawing.Size(120, 20);
            this.graphRefreshPeriodnumericUpDown.TabIndex = 1;
            this.graphRefreshPeriodnumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label123
            // 
            this.label123.AutoSize = true;
            this.label123.Location = new System.Drawing.Point(6, 10);
            this.label123.Name = "label123";
            this.label123.Size = new System.Drawing.Size(127, 13);
            this.label123.TabIndex = 0;
            this.label123.Text = "Частота обновления (с)";
            // 
            // tabPage12
            // 
            this.tabPage12.Controls.Add(this.numericUpDown1);
            this.tabPage12.Controls.Add(this.break_nud);
            this.tabPage12.Controls.Add(this.acc_nud);
            this.tabPage12.Controls.Add(this.label94);
            this.tabPage12.Controls.Add(this.label93);
            this.tabPage12.Controls.Add(this.label92);
            this.tabPage12.Controls.Add(this.label91);
            this.tabPage12.Controls.Add(this.driveStyleXkoef);
            this.tabPage12.Controls.Add(this.asi_calc_max_l);
            this.tabPage12.Controls.Add(this.asi_max_l);
            this.tabPage12.Controls.Add(this.asi_calc_cb);
            this.tabPage12.Controls.Add(this.asi_cb);
            this.tabPage12.Controls.Add(this.z_cb);
            this.tabPage12.Controls.Add(this.y_cb);
            this.tabPage12.Controls.Add(this.x_cb);
            this.tabPage12.Controls.Add(this.ASI_charting_begin_btn);
            this.tabPage12.Controls.Add(this.zedGraph);
            this.tabPage12.Location = new System.Drawing.Point(4, 22);
            this.tabPage12.Name = "tabPage12";
            this.tabPage12.Size = new System.Drawing.Size(1014, 549);
            this.tabPage12.TabIndex = 12;
            this.tabPage12.Text = "ASI";
            this.tabPage12.UseVisualStyleBackColor = true;
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.Location = new System.Drawing.Point(883, 280);
            this.numericUpDown1.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new System.Drawing.Size(88, 20);
            this.numericUpDown1.TabIndex = 7;
            this.numericUpDown1.Value = new decimal(new int[] {
            50000,
            0,
            0,
            0});
            // 
            // break_nud
            // 
            this.break_nud.DecimalPlaces = 1;
            this.break_nud.Location = new System.Drawing.Point(746, 448);
            this.break_nud.Name = "break_nud";
            this.break_nud.Size = new System.Drawing.Size(94, 20);
            this.break_nud.TabIndex = 6;
            this.break_nud.ValueChanged += new System.EventHandler(this.numericUpDown1_ValueChanged);
            // 
            // acc_nud
            // 
            this.acc_nud.DecimalPlaces = 1;
            this.acc_nud.Location = new System.Drawing.Point(746, 422);
            this.acc_nud.Name = "acc_nud";
            this.acc_nud.Size = new System.Drawing.Size(94, 20);
            this.acc_nud.TabIndex = 6;
            this.acc_nud.ValueChanged += new System.EventHandler(this.numericUpDown1_ValueChanged);
            // 
            // label94
            // 
            this.label94.AutoSize = true;
            this.label94.Location = new System.Drawing.Point(778, 280);
            this.label94.Name = "label94";
            this.label94.Size = new System.Drawing.Size(100, 13);
            this.label94.TabIndex = 5;
            this.label94.Text = "отсчетов на экран";
            // 
            // label93
            // 
            this.label93.AutoSize = true;
            this.label93.Location = new System.Drawing.Point(703, 450);
            this.label93.Name = "label93";
            this.label93.Size = new System.Drawing.Size(34, 13);
            this.label93.TabIndex = 5;
            this.label93.Text = "break";
            // 
            // label92
            // 
            this.label92.AutoSize = true;
            this.label92.Location = new System.Drawing.Point(702, 424);
            this.label92.Name = "label92";
            this.label92.Size = new System.Drawing.Size(25, 13);
            this.label92.TabIndex = 5;
            this.label92.Text = "acc";
            // 
            // label91
            // 
            this.label91.AutoSize = true;
            this.label91.Location = new System.Drawing.Point(702, 392);
            this.label91.Name = "label91";
            this.label91.Size = new System.Drawing.Size(26, 13);
            this.label91.TabIndex = 5;
            this.label91.Text = "X cf";
            // 
            // driveStyleXkoef
            // 
            this.driveStyleXkoef.Location = new System.Drawing.Point(746, 385);
            this.driveStyleXkoef.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.driveStyleXkoef.Minimum = new decimal(new int[] {
            10000,
            0,
            0,
            -2147483648});
            this.driveStyleXkoef.Name = "driveStyleXkoef";
            this.driveStyleXkoef.Size = new System.Drawing.Size(94, 20);
            this.driveStyleXkoef.TabIndex = 4;
            // 
            // asi_calc_max_l
            // 
            this.asi_calc_max_l.AutoSize = true;
            this.asi_calc_max_l.Location = new System.Drawing.Point(880, 240);
            this.asi_calc_max_l.Name = "asi_calc_max_l";
            this.asi_calc_max_l.Size = new System.Drawing.Size(26, 13);
            this.asi_calc_max_l.TabIndex = 3;
            this.asi_calc_max_l.Text = "max";
            // 
            // asi_max_l
            // 
            this.asi_max_l.AutoSize = true;
            this.asi_max_l.Location = new System.Drawing.Point(880, 217);
            this.asi_max_l.Name = "asi_max_l";
            this.asi_max_l.Size = new System.Drawing.Size(26, 13);
            this.asi_max_l.TabIndex = 3;
            this.asi_max_l.Text = "max";
            // 
            // asi_calc_cb
            // 
            this.asi_calc_cb.AutoSize = true;
            this.asi_calc_cb.Checked = true;
            this.asi_calc_cb.CheckState = System.Windows.Forms.CheckState.Checked;
            this.asi_calc_cb.Location = new System.Drawing.Point(795, 239);
            this.asi_calc_cb.Name = "asi_calc_cb";
            this.asi_calc_cb.Size = new System.Drawing.Size(69, 17);
            this.asi_calc_cb.TabIndex = 2;
            this.asi_calc_cb.Text = "ASI_calc";
            this.asi_calc_cb.UseVisualStyleBackColor = true;
            // 
            // asi_cb
            // 
            this.asi_cb.AutoSize = true;
            this.asi_cb.Checked = true;
            this.asi_cb.CheckState = System.Windows.Forms.CheckState.Checked;
            this.asi_cb.Location = new System.Drawing.Point(795, 216);
            this.asi_cb.Name = "asi_cb";
            this.asi_cb.Size = new System.Drawing.Size(43, 17);
            this.asi_cb.TabIndex = 2;
            this.asi_cb.Text = "ASI";
            this.asi_cb.UseVisualStyleBackColor = true;
            // 
            // z_cb
            // 
            this.z_cb.AutoSize = true;
            this.z_cb.Checked = true;
            this.z_cb.CheckState = System.Windows.Forms.CheckState.Checked;
            this.z_cb.Location = new System.Drawing.Point(795, 193);
            this.z_cb.Name = "z_cb";
            this.z_cb.Size = new System.Drawing.Size(33, 17);
            this.z_cb.TabIndex = 2;
            this.z_cb.Text = "Z";
            this.z_cb.UseVisualStyleBackColor = true;
            // 
            // y_cb
            // 
            this.y_cb.AutoSize = true;
            this.y_cb.Checked = true;
            this.y_cb.CheckState = System.Windows.Forms.CheckState.Checked;
            this.y_cb.Location = new System.Drawing.Point(795, 170);
            this.y_cb.Name = "y_cb";
            this.y_cb.Size = new System.Drawing.Size(33, 17);
            this.y_cb.TabIndex = 2;
            this.y_cb.Text = "Y";
            this.y_cb.UseVisualStyleBackColor = true;
            // 
            // x_cb
            // 
            this.x_cb.AutoSize = true;
            this.x_cb.Checked = true;
            this.x_cb.CheckState = System.Windows.Forms.CheckState.Checked;
            this.x_cb.Location = new System.Drawing.Point(795, 147);
            this.x_cb.Name = "x_cb";
            this.x_cb.Size = new System.Drawing.Size(33, 17);
            this.x_cb.TabIndex = 2;
            this.x_cb.Text = "X";
            this.x_cb.UseVisualStyleBackColor = true;
            // 
            // ASI_charting_begin_btn
            // 
            this.ASI_charting_begin_btn.Location = new System.Drawing.Point(765, 51);
            this.ASI_charting_begin_btn.Name = "ASI_charting_begin_btn";
            this.ASI_charting_begin_btn.Size = new System.Drawing.Size(75, 23);
            this.ASI_charting_begin_btn.TabIndex = 1;
            this.ASI_charting_begin_btn.Text = "Start";
            this.ASI_charting_begin_btn.UseVisualStyleBackColor = true;
            this.ASI_charting_begin_btn.Click += new System.EventHandler(this.ASI_charting_begin_btn_Click);
            // 
            // zedGraph
            // 
            this.zedGraph.Cursor = System.Windows.Forms.Cursors.Default;
            this.zedGraph.IsEnableSelection = true;
            this.zedGraph.IsEnableVZoom = false;
            this.zedGraph.IsShowPointValues = true;
            this.zedGraph.Location = new System.Drawing.Point(8, 3);
            this.zedGraph.Name = "zedGraph";
            this.zedGraph.PanModifierKeys = System.Windows.Forms.Keys.None;
            this.zedGraph.ScrollGrace = 0D;
            this.zedGraph.ScrollMaxX = 0D;
            this.zedGraph.ScrollMaxY = 0D;
            this.zedGraph.ScrollMaxY2 = 0D;
            this.zedGraph.ScrollMinX = 0D;
            this.zedGraph.ScrollMinY = 0D;
            this.zedGraph.ScrollMinY2 = 0D;
            this.zedGraph.SelectButtons = System.Windows.Forms.MouseButtons.None;
            this.zedGraph.Size = new System.Drawing.Size(735, 315);
            this.zedGraph.TabIndex = 1;
            this.zedGraph.ZoomButtons = System.Windows.Forms.MouseButtons.Middle;
            // 
            // LogPage
            // 
            this.LogPage.Controls.Add(this.log_crcerrors_cnt);
            this.LogPage.Controls.Add(this.log_msgs_cnt);
            this.LogPage.Controls.Add(this.log_packets_cnt);
            this.LogPage.Controls.Add(this.label129);
            this.LogPage.Controls.Add(this.label128);
            this.LogPage.Controls.Add(this.label127);
            this.LogPage.Controls.Add(this.LogClearBtn);
            this.LogPage.Controls.Add(this.stopLogReadBtn);
            this.LogPage.Controls.Add(this.LogCopyBtn);
            this.LogPage.Controls.Add(this.LogFormatBtn);
            this.LogPage.Controls.Add(this.LogStartBtn);
            this.LogPage.Controls.Add(this.LogReadBtn);
            this.LogPage.Controls.Add(this.ERALogLB);
            this.LogPage.Controls.Add(this.UserLogLB);
            this.LogPage.Location = new System.Drawing.Point(4, 22);
            this.LogPage.Name = "LogPage";
            this.LogPage.Size = new System.Drawing.Size(1014, 549);
            this.LogPage.TabIndex = 11;
            this.LogPage.Text = "Log";
            this.LogPage.UseVisualStyleBackColor = true;
            // 
            // log_crcerrors_cnt
            // 
            this.log_crcerrors_cnt.AutoSize = true;
            this.log_crcerrors_cnt.Location = new System.Drawing.Point(414, 519);
            this.log_crcerrors_cnt.Name = "log_crcerrors_cnt";
            this.log_crcerrors_cnt.Size = new System.Drawing.Size(13, 13);
            this.log_crcerrors_cnt.TabIndex = 22;
            this.log_crcerrors_cnt.Text = "0";
            // 
            // log_msgs_cnt
            // 
            this.log_msgs_cnt.AutoSize = true;
            this.log_msgs_cnt.Location = new System.Drawing.Point(414, 501);
            this.log_msgs_cnt.Name = "log_msgs_cnt";
            this.log_msgs_cnt.Size = new System.Drawing.Size(13, 13);
            this.log_msgs_cnt.TabIndex = 22;
            this.log_msgs_cnt.Text = "0";
            // 
            // log_packets_cnt
            // 
            this.log_packets_cnt.AutoSize = true;
            this.log_packets_cnt.Location = new System.Drawing.Point(414, 485);
            this.log_packets_cnt.Name = "log_packets_cnt";
            this.log_packets_cnt.Size = new System.Drawing.Size(13, 13);
            this.log_packets_cnt.TabIndex = 22;
            this.log_packets_cnt.Text = "0";
            // 
            // label129
            // 
            this.label129.AutoSize = true;
            this.label129.Location = new System.Drawing.Point(347, 519);
            this.label129.Name = "label129";
            this.label129.Size = new System.Drawing.Size(62, 13);
            this.label129.TabIndex = 22;
            this.label129.Text = "CRC Errors:";
            // 
            // label128
            // 
            this.label128.AutoSize = true;
            this.label128.Location = new System.Drawing.Point(347, 501);
            this.label128.Name = "label128";
            this.label128.Size = new System.Drawing.Size(35, 13);
            this.label128.TabIndex = 22;
            this.label128.Text = "Msgs:";
            // 
            // label127
            // 
            this.label127.AutoSize = true;
            this.label127.Location = new System.Drawing.Point(347, 485);
            this.label127.Name = "label127";
            this.label127.Size = new System.Drawing.Size(36, 13);
            this.label127.TabIndex = 22;
            this.label127.Text = "Bytes:";
            // 
            // LogClearBtn
            // 
            this.LogClearBtn.Location = new System.Drawing.Point(565, 485);
            this.LogClearBtn.Name = "LogClearBtn";
            this.LogClearBtn.Size = new System.Drawing.Size(75, 23);
            this.LogClearBtn.TabIndex = 21;
            this.LogClearBtn.Text = "Clear";
            this.LogClearBtn.UseVisualStyleBackColor = true;
            this.LogClearBtn.Click += new System.EventHandler(this.LogClearBtn_Click);
            // 
            // stopLogReadBtn
            // 
            this.stopLogReadBtn.Location = new System.Drawing.Point(881, 425);
            this.stopLogReadBtn.Name = "stopLogReadBtn";
            this.stopLogReadBtn.Size = new System.Drawing.Size(78, 23);
            this.stopLogReadBtn.TabIndex = 20;
            this.stopLogReadBtn.Text = "Stop";
            this.stopLogReadBtn.UseVisualStyleBackColor = true;
            this.stopLogReadBtn.Click += new System.EventHandler(this.stopLogReadBtn_Click);
            // 
            // LogCopyBtn
            // 
            this.LogCopyBtn.Location = new System.Drawing.Point(668, 485);
            this.LogCopyBtn.Name = "LogCopyBtn";
            this.LogCopyBtn.Size = new System.Drawing.Size(123, 23);
            this.LogCopyBtn.TabIndex = 19;
            this.LogCopyBtn.Text = "CopyToClipboard";
            this.LogCopyBtn.UseVisualStyleBackColor = true;
            this.LogCopyBtn.Click += new System.EventHandler(this.LogCopyBtn_Click);
            // 
            // LogFormatBtn
            // 
            this.LogFormatBtn.Location = new System.Drawing.Point(868, 227);
            this.LogFormatBtn.Name = "LogFormatBtn";
            this.LogFormatBtn.Size = new System.Drawing.Size(75, 23);
            this.LogFormatBtn.TabIndex = 1;
            this.LogFormatBtn.Text = "Format";
            this.LogFormatBtn.UseVisualStyleBackColor = true;
            this.LogFormatBtn.Click += new System.EventHandler(this.LogFormatBtn_Click);
            // 
            // LogStartBtn
            // 
            this.LogStartBtn.Location = new System.Drawing.Point(881, 454);
            this.LogStartBtn.Name = "LogStartBtn";
            this.LogStartBtn.Size = new System.Drawing.Size(113, 23);
            this.LogStartBtn.TabIndex = 1;
            this.LogStartBtn.Text = "ReadFromBegin";
            this.LogStartBtn.UseVisualStyleBackColor = true;
            this.LogStartBtn.Click += new System.EventHandler(this.LogStartBtn_Click);
            // 
            // LogReadBtn
            // 
            this.LogReadBtn.Location = new System.Drawing.Point(881, 480);
            this.LogReadBtn.Name = "LogReadBtn";
            this.LogReadBtn.Size = new System.Drawing.Size(75, 23);
            this.LogReadBtn.TabIndex = 1;
            this.LogReadBtn.Text = "ReadNext";
            this.LogReadBtn.UseVisualStyleBackColor = true;
            this.LogReadBtn.Click += new System.EventHandler(this.LogReadBtn_Click);
            // 
            // ERALogLB
            // 
            this.ERALogLB.FormattingEnabled = true;
            this.ERALogLB.HorizontalScrollbar = true;
            this.ERALogLB.Location = new System.Drawing.Point(340, 20);
            this.ERALogLB.Name = "ERALogLB";
            this.ERALogLB.Size = new System.Drawing.Size(522, 459);
            this.ERALogLB.TabIndex = 0;
            this.ERALogLB.SelectedIndexChanged += new System.EventHandler(this.ERALogLB_SelectedIndexChanged);
            // 
            // UserLogLB
            // 
            this.UserLogLB.FormattingEnabled = true;
            this.UserLogLB.Location = new System.Drawing.Point(30, 20);
            this.UserLogLB.Name = "UserLogLB";
            this.UserLogLB.Size = new System.Drawing.Size(304, 459);
            this.UserLogLB.TabIndex = 0;
            // 
            // tabPage10
            // 
            this.tabPage10.Controls.Add(this.button4);
            this.tabPage10.Controls.Add(this.button3);
            this.tabPage10.Controls.Add(this.canListBox);
            this.tabPage10.Location = new System.Drawing.Point(4, 22);
            this.tabPage10.Name = "tabPage10";
            this.tabPage10.Size = new System.Drawing.Size(1014, 549);
            this.tabPage10.TabIndex = 10;
            this.tabPage10.Text = "CAN";
            this.tabPage10.UseVisualStyleBackColor = true;
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(508, 86);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(75, 23);
            this.button4.TabIndex = 2;
            this.button4.Text = "button4";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(508, 37);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(75, 23);
            this.button3.TabIndex = 1;
            this.button3.Text = "button3";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // canListBox
            // 
            this.canListBox.FormattingEnabled = true;
            this.canListBox.Location = new System.Drawing.Point(59, 37);
            this.canListBox.Name = "canListBox";
            this.canListBox.Size = new System.Drawing.Size(431, 381);
            this.canListBox.TabIndex = 0;
            // 
            // tabPage9
            // 
            this.tabPage9.Controls.Add(this.panel2);
            this.tabPage9.Controls.Add(this.TestsTreeView);
            this.tabPage9.Controls.Add(this.panel1);
            this.tabPage9.Location = new System.Drawing.Point(4, 22);
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Size = new System.Drawing.Size(1014, 549);
            this.tabPage9.TabIndex = 8;
            this.tabPage9.Text = "Тест";
            this.tabPage9.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.tstProgressLabel);
            this.panel2.Controls.Add(this.tstGSMResLbl);
            this.panel2.Controls.Add(this.tstGPSResLbl);
            this.panel2.Controls.Add(this.tstIndResLbl);
            this.panel2.Controls.Add(this.tstAccResLbl);
            this.panel2.Controls.Add(this.tstClearBtn);
            this.panel2.Controls.Add(this.tstAccBtn);
            this.panel2.Controls.Add(this.tstGpsBtn);
            this.panel2.Controls.Add(this.tstVBBtn);
            this.panel2.Controls.Add(this.GSM_FW_VER_Btn);
            this.panel2.Controls.Add(this.tstVEBtn);
            this.panel2.Controls.Add(this.tst1WireBtn);
            this.panel2.Controls.Add(this.tstGSMBtn);
            this.panel2.Controls.Add(this.tstCANBtn);
            this.panel2.Controls.Add(this.tstSIMBtn);
            this.panel2.Controls.Add(this.tstRs232Rnt);
            this.panel2.Controls.Add(this.tstRs485Rnt);
            this.panel2.Controls.Add(this.tstD7Btn);
            this.panel2.Controls.Add(this.tstD5Btn);
            this.panel2.Controls.Add(this.tst12VBtn);
            this.panel2.Controls.Add(this.tstIndBtn);
            this.panel2.Controls.Add(this.tstO2Btn);
            this.panel2.Controls.Add(this.tstO4Btn);
            this.panel2.Controls.Add(this.tstO3Btn);
            this.panel2.Controls.Add(this.tstO1Btn);
            this.panel2.Controls.Add(this.tstIGNBtn);
            this.panel2.Controls.Add(this.tstD8Btn);
            this.panel2.Controls.Add(this.tstD6Btn);
            this.panel2.Controls.Add(this.tstD4Btn);
            this.panel2.Controls.Add(this.tstD3Btn);
            this.panel2.Controls.Add(this.tstA2Btn);
            this.panel2.Controls.Add(this.tstA1Btn);
            this.panel2.Controls.Add(this.tstFlashBtn);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel2.Location = new System.Drawing.Point(635, 91);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(379, 458);
            this.panel2.TabIndex = 3;
            // 
            // tstProgressLabel
            // 
            this.tstProgressLabel.AutoSize = true;
            this.tstProgressLabel.Location = new System.Drawing.Point(21, 439);
            this.tstProgressLabel.Name = "tstProgressLabel";
            this.tstProgressLabel.Size = new System.Drawing.Size(80, 13);
            this.tstProgressLabel.TabIndex = 4;
            this.tstProgressLabel.Text = " Тест не начат";
            // 
            // tstGSMResLbl
            // 
            this.tstGSMResLbl.AutoSize = true;
            this.tstGSMResLbl.Location = new System.Drawing.Point(191, 387);
            this.tstGSMResLbl.Name = "tstGSMResLbl";
            this.tstGSMResLbl.Size = new System.Drawing.Size(49, 13);
            this.tstGSMResLbl.TabIndex = 2;
            this.tstGSMResLbl.Text = "              ";
            // 
            // tstGPSResLbl
            // 
            this.tstGPSResLbl.AutoSize = true;
            this.tstGPSResLbl.Location = new System.Drawing.Point(191, 300);
            this.tstGPSResLbl.Name = "tstGPSResLbl";
            this.tstGPSResLbl.Size = new System.Drawing.Size(49, 13);
            this.tstGPSResLbl.TabIndex = 2;
            this.tstGPSResLbl.Text = "              ";
            // 
            // tstIndResLbl
            // 
            this.tstIndResLbl.AutoSize = true;
            this.tstIndResLbl.Location = new System.Drawing.Point(194, 184);
            this.tstIndResLbl.Name = "tstIndResLbl";
            this.tstIndResLbl.Size = new System.Drawing.Size(49, 13);
            this.tstIndResLbl.TabIndex = 2;
            this.tstIndResLbl.Text = "              ";
            // 
            // tstAccResLbl
            // 
            this.tstAccResLbl.AutoSize = true;
            this.tstAccResLbl.Location = new System.Drawing.Point(194, 271);
            this.tstAccResLbl.Name = "tstAccResLbl";
            this.tstAccResLbl.Size = new System.Drawing.Size(49, 13);
            this.tstAccResLbl.TabIndex = 2;
            this.tstAccResLbl.Text = "              ";
            // 
            // tstClearBtn
            // 
            this.tstClearBtn.Location = new System.Drawing.Point(288, 434);
            this.tstClearBtn.Name = "tstClearBtn";
            this.tstClearBtn.Size = new System.Drawing.Size(75, 23);
            this.tstClearBtn.TabIndex = 1;
            this.tstClearBtn.Text = "Очистить";
            this.tstClearBtn.UseVisualStyleBackColor = true;
            this.tstClearBtn.Click += new System.EventHandler(this.tstClearBtn_Click);
            this.InitializeFirmwareMemoryEramPages();
            this.InitializeBlackBoxTracksProfilesPages();
            this.InitializeStateParametersPages();
        }

        #endregion
    }
}
