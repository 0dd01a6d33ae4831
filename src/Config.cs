/*
 * Holds the state of a configuration form: network and connection objects, counters and buffers
 * used while reading or writing records, memory, firmware, certificate and file data, lists of
 * numbers for charts, and references to the many controls on its tabs. The constructor runs
 * InitializeComponent first, keeps the Main form that opens it, copies that form's printer name
 * and resolution into two controls, and replaces each of the two default service strings with the
 * Main form's value when that value is not empty. Nearly every other field starts at zero, false,
 * an empty collection, an empty string or null. Any code that reads these fields must set them
 * first or be ready for those starting values. Many controls and lists are public fields, so other
 * classes can read or change them directly.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Net;
using System.IO.Ports;
using FM_Scrutiny;
using System.Net.Sockets;
using System.Threading;
using System.Data.OleDb;
using System.Data;
using XPTable.Models;
using ZedGraph;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Drawing.Imaging;
using System.Xml.Serialization;
using XF;
using NAudio.Mixer;
using NAudio.Wave;

namespace SELVOMEX
{
    public partial class Config : Form
    {
        /// <summary>
        /// The Main form passed to the constructor. The constructor reads its printer_name,
        /// printer_resolution, history_service and history_service_new. Storing a null reference
        /// here raises no error, but the very next read, MainForm.printer_name, then throws a
        /// NullReferenceException, so construction needs a real Main instance.
        /// </summary>
        private Main MainForm;
        /// <summary>
        /// Has no initializer, so it holds default(DateTime), which is DateTime.MinValue, until
        /// code assigns it. Any time span measured from it before then comes out very large.
        /// </summary>
        DateTime StartProfile;
        /// <summary>
        /// Like ipEndPoint on the next line, this has no initializer and stays null until it is
        /// assigned. Any member access on it before then throws a NullReferenceException.
        /// </summary>
        private XF.Network XFnet;
        private IPEndPoint ipEndPoint;
        private string last2;
        /// <summary>
        /// This XPTable column model, ConfigTableModel and the four column fields VarName,
        /// VarValue, VarGet and VarSet all have no initializer. Each is null until it is assigned.
        /// </summary>
        private XPTable.Models.ColumnModel ConfigColumnModel;
        /// <summary>
        /// Created with no columns and no rows. Because the field is public, other classes can fill
        /// the table or replace the reference, so code holding an older reference may see a
        /// different table than this field.
        /// </summary>
        public DataTable accProfile = new DataTable();
        /// <summary>
        /// Public and starts empty, so other classes can add CANMsg items or clear the list
        /// directly.
        /// </summary>
        public List<CANMsg> CANList = new List<CANMsg>();
        /// <summary>
        /// Private list of ConfVar items that starts empty. Only members of Config can reach it.
        /// </summary>
        private List<ConfVar> CV_List = new List<ConfVar>();
        /// <summary>
        /// Starts as an empty list of BBPacket items, so its Count is 0 until packets are added.
        /// </summary>
        private List<BBPacket> bbdata = new List<BBPacket>();
        /// <summary>
        /// These int counters and the ones that follow all start at zero. They use int arithmetic,
        /// which in the default unchecked context wraps silently past int.MaxValue (2147483647) to
        /// a negative number instead of throwing.
        /// </summary>
        int bbreaded_packets = 0;
        int bbreaded_blocks = 0;
        int bbToSend = 0;
        int bbToRead = 0;
        int lastNum = 0;
        int WriteCount = 0;
        int MemReadCount = 0;
        int MemReadBytes = 0;
        /// <summary>
        /// Declared long while MemReadCount and MemReadBytes are int. An address above 2147483647
        /// therefore fits here but would not fit in those counters.
        /// </summary>
        long memReadAddr = 0;
        private XPTable.Models.TableModel ConfigTableModel;
        private XPTable.Models.TextColumn VarName;
        private XPTable.Models.TextColumn VarValue;
        private XPTable.Models.ButtonColumn VarGet;
        private XPTable.Models.ButtonColumn VarSet;
        /// <summary>
        /// The track and profile cell and offset counters all start at 0.
        /// </summary>
        int track_cell_number = 0;
        int track_offset_number = 0;
        int profile_cell_number = 0;
        int profile_offset_number = 0;
        /// <summary>
        /// Starts false, so at construction nothing is marked as reading.
        /// </summary>
        bool readBBinProgress = false;
        int last_eram_index = 0;
        /// <summary>
        /// Both stop flags start false, so at construction nothing is flagged to stop.
        /// </summary>
        bool stop_read_eram = false;
        bool stop_log_read = false;
        /// <summary>
        /// Starts as "" rather than null, so string members such as Length can be called on it
        /// before its first assignment without a NullReferenceException.
        /// </summary>
        string last_atcmd = "";
        /// <summary>
        /// Created along with the form, so it is never null at construction.
        /// </summary>
        private LogStat log_stat = new LogStat();
        /// <summary>
        /// The record sizes are mutable fields, not constants: track records start at 16 and
        /// profile records at 8. Any code that sizes buffers from them gets whatever value they
        /// hold at that moment.
        /// </summary>
        private int track_record_size = 16;
        private int profile_record_size = 8;
        /// <summary>
        /// Starts at 8, the same as profile_record_size, with is_first_record set to true. Because
        /// these are separate fields, the first record's size can be set to a different value from
        /// the later records.
        /// </summary>
        private int first_profile_record_size = 8;
        private bool is_first_record = true;
        /// <summary>
        /// Both profile cell counts start at 0.
        /// </summary>
        private int profile_cells_count = 0;
        private int current_profile_cells_count = 0;
        /// <summary>
        /// An array of five DataTable slots, indexed 0 to 4. The array exists at construction, but
        /// each element is null until a table is stored in it, so Profile[i].Rows throws until slot
        /// i is filled. An index of 5 or more throws an IndexOutOfRangeException.
        /// </summary>
        DataTable[] Profile = new DataTable[5];
        /// <summary>
        /// Starts at 0, the first of the five Profile slots.
        /// </summary>
        int SelectedProfile = 0;
        /// <summary>
        /// toffset and profile_number both start at 0.
        /// </summary>
        int toffset = 0;
        int profile_number = 0;
        /// <summary>
        /// Public flag that starts false. Other classes can set or read it directly.
        /// </summary>
        public bool selftest_started = false;
        /// <summary>
        /// Each Config form creates its own parser instance. The tp packet field on the next line
        /// starts null until a value is stored in it.
        /// </summary>
        FM_Scrutiny.FM_Scrutiny Parser = new FM_Scrutiny.FM_Scrutiny();
        FM_Scrutiny.Terminal_Paket tp = null;
        /// <summary>
        /// Starts as an empty list of strings.
        /// </summary>
        List<string> kml_track = new List<string>();
        /// <summary>
        /// Five public doubles that all start at 0.
        /// </summary>
        public double a0 = 0,a1 = 0,a2 = 0,b1 = 0,b2 = 0;
        /// <summary>
        /// The _q15 set starts at fixed integers stored as doubles. a0_q15 and a2_q15 share the
        /// value 3185, and b1_q15 is the only negative one. These fields are public, so other
        /// classes can overwrite them.
        /// </summary>
        public double a0_q15 = 3185,a1_q15 = 6369,a2_q15 = 3185,b1_q15 = -30984,b2_q15 = 10955;
        /// <summary>
        /// Until it is replaced, the array holds the nine bytes 1 through 9, so valid indexes run
        /// from 0 to 8. FWare_pointer starts at 0, the first index.
        /// </summary>
        byte[] FWare_file = { 1, 2, 3, 4, 5, 6, 7, 8, 9 };
        int FWare_pointer = 0;
        /// <summary>
        /// imei and product_code both start as empty strings rather than null.
        /// </summary>
        string imei = "";
        string product_code = "";
        /// <summary>
        /// The control fields from here on have no initializer and stay null until assigned. The
        /// constructor reads printerNameCB and printerResolutionNUD straight after
        /// InitializeComponent, so those two must be created inside that call.
        /// </summary>
        private System.Windows.Forms.Label EndReadLabel;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem CopyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ClearToolStripMenuItem;
        /// <summary>
        /// A System.Windows.Forms.Timer raises Tick through the message loop on the UI thread. Its
        /// handler can therefore touch controls directly, but a slow handler freezes the form. The
        /// same holds for every other Forms timer declared in this class.
        /// </summary>
        private System.Windows.Forms.Timer StatusPoll_timer;
        private System.Windows.Forms.SaveFileDialog CSVsaveFileDialog;
        private System.Windows.Forms.OpenFileDialog FWareOpenFileDialog;
        private ImageList imageList1;
        private System.Windows.Forms.ToolStripMenuItem скопироватьВсеToolStripMenuItem;
        private OpenFileDialog openWavFileDialog;
        /// <summary>
        /// Public, so other classes can start, stop or retime it directly.
        /// </summary>
        public System.Windows.Forms.Timer tstTimer;
        private SaveFileDialog saveDMPFileDialog;
        /// <summary>
        /// A default service string. The constructor replaces it with MainForm.history_service
        /// unless that value equals "".
        /// </summary>
        private string history_service = "http://203.0.113.10";
        /// <summary>
        /// Starts false.
        /// </summary>
        bool fort111_all_tests = false;
        /// <summary>
        /// A second default service string. The constructor replaces it independently of
        /// history_service, by the same rule, from MainForm.history_service_new.
        /// </summary>
        private string history_service_new = "http://192.168.0.201:99/api/Api.svc/";
        /// <summary>
        /// Starts true.
        /// </summary>
        private bool use_new_service = true;
        /// <summary>
        /// Created along with the form. is_VM_Load on the next line starts false.
        /// </summary>
        private voiceMessages VM = new voiceMessages();
        private bool is_VM_Load = false;
        /// <summary>
        /// Public counter that starts at 0, so other classes can change it.
        /// </summary>
        public int processed_can = 0;
        /// <summary>
        /// Both are public. dmp_file starts as "" and dmp_data starts as an empty byte list.
        /// </summary>
        public string dmp_file = "";
        public List<byte> dmp_data = new List<byte>();
        /// <summary>
        /// Starts as a zero-length array, so Cert_pointer at 0 already equals its length. Any index
        /// into it throws until a longer array is assigned.
        /// </summary>
        private byte[] Cert_file = new byte[0];
        private int Cert_pointer = 0;
        /// <summary>
        /// Starts at 0.
        /// </summary>
        private int track_slot_num = 0;
        /// <summary>
        /// Public and null until assigned. isConnect on the next line starts false, and nothing at
        /// construction ties the two together.
        /// </summary>
        public XF.IConnection connection = null;
        private bool isConnect = false;
        /// <summary>
        /// Starts at 0.
        /// </summary>
        private int current_block_to_send = 0;
        /// <summary>
        /// Both sleep-test flags start false.
        /// </summary>
        private bool sleep_test_active = false;
        private bool sleep_test_state = false;
        /// <summary>
        /// Six public lists of doubles (xm, ym, zm, asit, accv, breakv) that start empty and can be
        /// changed by other classes.
        /// </summary>
        public List<double> xm = new List<double>();
        public List<double> ym = new List<double>();
        public List<double> zm = new List<double>();
        public List<double> asit = new List<double>();
        public List<double> accv = new List<double>();
        public List<double> breakv = new List<double>();
        /// <summary>
        /// Five private lists that start empty. asi_c has no public list of the same name, while
        /// accv and breakv have no _c counterpart.
        /// </summary>
        private List<double> xm_c = new List<double>();
        private List<double> ym_c = new List<double>();
        private List<double> zm_c = new List<double>();
        private List<double> asit_c = new List<double>();
        private List<double> asi_c = new List<double>();
        /// <summary>
        /// Both flags start false.
        /// </summary>
        private bool eram_this_incident_read = false;
        private bool eram_read_all = false;
        private OpenFileDialog CertOpenFileDialog;
        private SaveFileDialog BBsaveFileDialog;
        private OpenFileDialog BBopenFileDialog;
        private System.Windows.Forms.Timer sleepTestTimer;
        private System.Windows.Forms.Timer ASI_chart_Timer;
        public System.Windows.Forms.Timer selftestTimer;
        private OpenFileDialog txtOpenFileDialog;
        /// <summary>
        /// The script starts empty with ATCMD_Script_index at 0. Reading
        /// ATCMD_Script[ATCMD_Script_index] before any line is added throws an
        /// ArgumentOutOfRangeException, because index 0 is out of range for an empty list.
        /// </summary>
        private System.Collections.Generic.List<string> ATCMD_Script = new System.Collections.Generic.List<string>();
        private int ATCMD_Script_index = 0;
        private System.Windows.Forms.Timer ATCMD_Script_Timer;
        /// <summary>
        /// Starts false.
        /// </summary>
        bool paused = false;
        /// <summary>
        /// The data to write starts as a zero-length array with fileToMemoryPointer at 0, equal to
        /// its length. memWriteAddr starts at 0 and fileToMemEnding starts false.
        /// </summary>
        byte[] fileToMemory = new byte[0];
        int fileToMemoryPointer = 0;
        long memWriteAddr = 0;
        bool fileToMemEnding = false;
        private System.Windows.Forms.Timer selfTestCycleTimer;
        private System.Windows.Forms.Timer graphRefreshTimer;
        private OpenFileDialog fileToMomoryDialog;
        private OpenFileDialog XMLOpenFileDialog;
        private System.Windows.Forms.TabPage chartTabPage;
        private ZedGraph.ZedGraphControl graphControlGraph;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Button pausePaintChartbutton;
        /// <summary>
        /// Public, so other classes can read or change which curves are checked. As with every
        /// control, those changes belong on the UI thread.
        /// </summary>
        public System.Windows.Forms.CheckedListBox graphCurvescheckedListBox;
        private System.Windows.Forms.Button graphClearbutton;
        private System.Windows.Forms.NumericUpDown graphHistorySecnumericUpDown;
        private System.Windows.Forms.Label label125;
        private System.Windows.Forms.Label label124;
        private System.Windows.Forms.NumericUpDown graphRefreshPeriodnumericUpDown;
        private System.Windows.Forms.Label label123;
        private System.Windows.Forms.TabPage tabPage12;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private System.Windows.Forms.NumericUpDown break_nud;
        private System.Windows.Forms.NumericUpDown acc_nud;
        private System.Windows.Forms.Label label94;
        private System.Windows.Forms.Label label93;
        private System.Windows.Forms.Label label92;
        private System.Windows.Forms.Label label91;
        private System.Windows.Forms.NumericUpDown driveStyleXkoef;
        private System.Windows.Forms.Label asi_calc_max_l;
        private System.Windows.Forms.Label asi_max_l;
        private System.Windows.Forms.CheckBox asi_calc_cb;
        private System.Windows.Forms.CheckBox asi_cb;
        private System.Windows.Forms.CheckBox z_cb;
        private System.Windows.Forms.CheckBox y_cb;
        private System.Windows.Forms.CheckBox x_cb;
        private System.Windows.Forms.Button ASI_charting_begin_btn;
        private ZedGraph.ZedGraphControl zedGraph;
        private System.Windows.Forms.TabPage LogPage;
        /// <summary>
        /// Public log list. Adding items from a thread other than the UI thread is not allowed for
        /// WinForms controls.
        /// </summary>
        public System.Windows.Forms.ListBox UserLogLB;
        private System.Windows.Forms.TabPage tabPage10;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button3;
        /// <summary>
        /// Public, so other classes can add entries to it directly.
        /// </summary>
        public System.Windows.Forms.ListBox canListBox;
        private System.Windows.Forms.TabPage tabPage9;
        private System.Windows.Forms.Panel panel2;
        /// <summary>
        /// The test labels and buttons declared from here on are public fields, so other classes
        /// can change their text, colour or enabled state. WinForms controls must be changed only
        /// on the thread that created them.
        /// </summary>
        public System.Windows.Forms.Label tstProgressLabel;
        public System.Windows.Forms.Label tstGSMResLbl;
        public System.Windows.Forms.Label tstGPSResLbl;
        public System.Windows.Forms.Label tstIndResLbl;
        public System.Windows.Forms.Label tstAccResLbl;
        private System.Windows.Forms.Button tstClearBtn;
        public System.Windows.Forms.Button tstAccBtn;
        public System.Windows.Forms.Button tstGpsBtn;
        public System.Windows.Forms.Button tstVBBtn;
        public System.Windows.Forms.Button GSM_FW_VER_Btn;
        public System.Windows.Forms.Button tstVEBtn;
        public System.Windows.Forms.Button tst1WireBtn;
        public System.Windows.Forms.Button tstGSMBtn;
        public System.Windows.Forms.Button tstCANBtn;
        public System.Windows.Forms.Button tstSIMBtn;
        public System.Windows.Forms.Button tstRs232Rnt;
        public System.Windows.Forms.Button tstRs485Rnt;
        public System.Windows.Forms.Button tstD7Btn;
        public System.Windows.Forms.Button tstD5Btn;
        public System.Windows.Forms.Button tst12VBtn;
        public System.Windows.Forms.Button tstIndBtn;
        public System.Windows.Forms.Button tstO2Btn;
        public System.Windows.Forms.Button tstO4Btn;
        public System.Windows.Forms.Button tstO3Btn;
        public System.Windows.Forms.Button tstO1Btn;
        public System.Windows.Forms.Button tstIGNBtn;
        public System.Windows.Forms.Button tstD8Btn;
        public System.Windows.Forms.Button tstD6Btn;
        public System.Windows.Forms.Button tstD4Btn;
        public System.Windows.Forms.Button tstD3Btn;
        public System.Windows.Forms.Button tstA2Btn;
        public System.Windows.Forms.Button tstA1Btn;
        public System.Windows.Forms.Button tstFlashBtn;
        private System.Windows.Forms.TreeView TestsTreeView;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button protocolButton;
        private System.Windows.Forms.Button SetNewCodeBtn;
        private System.Windows.Forms.NumericUpDown printerResolutionNUD;
        private System.Windows.Forms.TextBox printerNameCB;
        private System.Windows.Forms.Button imeiTestPrintBtn;
        private System.Windows.Forms.Button getIMEIbtn;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.NumericUpDown h3numericUpDown1;
        private System.Windows.Forms.NumericUpDown x2numericUpDown1;
        private System.Windows.Forms.NumericUpDown x3numericUpDown1;
        private System.Windows.Forms.Button ReadTestResButton;
        private System.Windows.Forms.TextBox HWVerTextBox;
        private System.Windows.Forms.TextBox DevTypeTextBox;
        private System.Windows.Forms.Label label81;
        private System.Windows.Forms.TextBox PCodeTextBox;
        private System.Windows.Forms.Label label78;
        private System.Windows.Forms.Label label76;
        private System.Windows.Forms.Label label77;
        private System.Windows.Forms.Button PrintBC2Btn;
        private System.Windows.Forms.Button PrintBCButton;
        private System.Windows.Forms.Button GetTestByCodeButton;
        private System.Windows.Forms.Button GetTestsButton;
        private System.Windows.Forms.TextBox imeiTextBox;
        /// <summary>
        /// Declared as a TabPage despite its name, so only TabPage members are available on it.
        /// </summary>
        private System.Windows.Forms.TabPage VMLoadToTerminalBtn;
        private System.Windows.Forms.Label label79;
        private System.Windows.Forms.Button FormatFlashBtn;
        private System.Windows.Forms.Button VMSendToTermBtn;
        private System.Windows.Forms.Button voicemsgLoadBtn;
        private System.Windows.Forms.TabPage tabPage8;
        private System.Windows.Forms.Label label73;
        private System.Windows.Forms.NumericUpDown BlockSizeNUD;
        private System.Windows.Forms.ListBox FWareListBox;
        private System.Windows.Forms.Button WriteFWareBtn;
        private System.Windows.Forms.Button FormatFWareBtn;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Button writeToMemoryBtn;
        private System.Windows.Forms.ProgressBar loadMemoryPB;
        private System.Windows.Forms.Button readMemToFileBtn;
        private System.Windows.Forms.Button clearMemoryBox;
        private System.Windows.Forms.NumericUpDown CountNum;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox MemAddressText;
        private System.Windows.Forms.Button ReadMemBtn;
        private System.Windows.Forms.ListBox memRWListBox;
        private System.Windows.Forms.TabPage SelfTestTab;
        private System.Windows.Forms.Label label121;
        private System.Windows.Forms.Label label122;
        private System.Windows.Forms.Label label110;
        /// <summary>
        /// The period, count, progress and log controls of the self-test tab are public, so other
        /// classes can read the settings and update the display.
        /// </summary>
        public System.Windows.Forms.NumericUpDown SelfTestsPeriod;
        public System.Windows.Forms.NumericUpDown selfTestsCount;
        public System.Windows.Forms.ProgressBar selfTessProgress;
        public System.Windows.Forms.ListBox SelfTestLog;
        private System.Windows.Forms.GroupBox groupBox8;
        /// <summary>
        /// Public result labels. Other classes can set their text directly.
        /// </summary>
        public System.Windows.Forms.Label selfTestExtPower;
        public System.Windows.Forms.Label selfTestProfileRAM;
        public System.Windows.Forms.Label selfTestTrackRAM;
        public System.Windows.Forms.Label selfTestERAM;
        public System.Windows.Forms.Label selfTestFLASH;
        public System.Windows.Forms.Label selfTestBAT;
        public System.Windows.Forms.Label selfTestACC;
        public System.Windows.Forms.Label selfTestGSMAnt;
        public System.Windows.Forms.Label selfTestSpk;
        public System.Windows.Forms.Label selfTestMic;
        public System.Windows.Forms.Label selfTestERAbtn;
        public System.Windows.Forms.Label selfTestGPSAnt;
        public System.Windows.Forms.Label selfTestGPS;
        public System.Windows.Forms.Label selfTestGSM;
        public System.Windows.Forms.Label selfTestCRC;
        public System.Windows.Forms.Label selfTestDateTime;
        private System.Windows.Forms.Label label109;
        private System.Windows.Forms.Label label108;
        private System.Windows.Forms.Label label105;
        private System.Windows.Forms.Label label99;
        private System.Windows.Forms.Label label107;
        private System.Windows.Forms.Label label104;
        private System.Windows.Forms.Label label98;
        private System.Windows.Forms.Label label106;
        private System.Windows.Forms.Label label103;
        private System.Windows.Forms.Label label117;
        private System.Windows.Forms.Label label120;
        private System.Windows.Forms.Label label119;
        private System.Windows.Forms.Label label118;
        private System.Windows.Forms.Label label100;
        public System.Windows.Forms.Label label101;
        private System.Windows.Forms.Label label97;
        /// <summary>
        /// The cycling check box and start button are public, so other classes can read the check
        /// state and change the button.
        /// </summary>
        public System.Windows.Forms.CheckBox seltest_cycling_CB;
        public System.Windows.Forms.Button startSelfTestBtn;
        private System.Windows.Forms.Label label114;
        private System.Windows.Forms.Label label113;
        private System.Windows.Forms.Label label112;
        private System.Windows.Forms.Label label111;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.Button stopReadERAMBtn;
        private System.Windows.Forms.Label label116;
        private System.Windows.Forms.Label label115;
        private System.Windows.Forms.Button ERAMreadAllBtn;
        private System.Windows.Forms.Button notSendedERAMReadBtn;
        private System.Windows.Forms.Button eramLBCopy;
        private System.Windows.Forms.Label EramRecReaded;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.ComboBox typeERAMRecCB;
        private System.Windows.Forms.ListBox ERAMRecListBox;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown ERAMRecCount;
        private System.Windows.Forms.Button ERAMFormatButton;
        private System.Windows.Forms.Button ERAMDelBtn;
        private System.Windows.Forms.Button ERAMReadBtn;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Label sendToServerRes;
        private System.Windows.Forms.NumericUpDown ServerPortNUD;
        private System.Windows.Forms.TextBox ServerIPTextBox;
        private System.Windows.Forms.Label label88;
        private System.Windows.Forms.Label label87;
        private System.Windows.Forms.CheckBox ReadAllBB;
        private System.Windows.Forms.Label label86;
        private System.Windows.Forms.Label label85;
        private System.Windows.Forms.Label label83;
        private System.Windows.Forms.ListBox PacketParseLB;
        private System.Windows.Forms.ListBox RecBBListBox;
        private System.Windows.Forms.CheckBox EraseBBCheckBox;
        private System.Windows.Forms.Button WriteButton;
        private System.Windows.Forms.Button FormatBBButton;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label BadLabel;
        private System.Windows.Forms.Label label84;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label RecWritedLabel;
        private System.Windows.Forms.NumericUpDown RecSize;
        private System.Windows.Forms.Button sendBBtoServerBtn;
        private System.Windows.Forms.Button OpenBBBtn;
        private System.Windows.Forms.Button SaveBBBtn;
        private System.Windows.Forms.Button ReadButton;
        private System.Windows.Forms.NumericUpDown RecCount;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.Button kml2clipboardBtn;
        private System.Windows.Forms.CheckBox onlyThisTrackCB;
        private System.Windows.Forms.Button TrackLBCopy;
        private System.Windows.Forms.Button TrackWriteDataBtn;
        private System.Windows.Forms.ListBox TrackListBox;
        private System.Windows.Forms.Button TrackEraseBtn;
        private System.Windows.Forms.Button TrackReadBtn;
        private System.Windows.Forms.Button TrackWriteBtn;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.Label accTresholdLbl;
        private System.Windows.Forms.NumericUpDown accThresholdNUD;
        private System.Windows.Forms.Button XMLOpenBtn;
        private System.Windows.Forms.Label integral_lbl;
        private System.Windows.Forms.CheckBox onlyThisProfileCB;
        private System.Windows.Forms.Label maxASI15_lbl;
        private System.Windows.Forms.Label maxASI_lbl;
        private System.Windows.Forms.Label label95;
        private System.Windows.Forms.Label label96;
        private System.Windows.Forms.Label ProfileProgressLabel;
        private System.Windows.Forms.ProgressBar ProfileProgressBar;
        private System.Windows.Forms.Button ExportBtn;
        private System.Windows.Forms.DataGridView ProfileGridView;
        private ZedGraph.ZedGraphControl zg1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button Profile5Btn;
        private System.Windows.Forms.Button Profile4Btn;
        private System.Windows.Forms.Button Profile3Btn;
        private System.Windows.Forms.Button Profile2Btn;
        private System.Windows.Forms.Button Profile1Btn;
        private System.Windows.Forms.ListBox ProfileListBox;
        private System.Windows.Forms.Button DelProfileBtn;
        private System.Windows.Forms.Button ReadProfileBtn;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.Button PacketCopyBtn;
        private System.Windows.Forms.ListBox listBox2;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.TextBox CAN_Weight_textBox;
        private System.Windows.Forms.TextBox CANrpm_textBox;
        private System.Windows.Forms.TextBox CANfuelLevel2_textBox;
        private System.Windows.Forms.TextBox CANfuellevel1_textBox;
        private System.Windows.Forms.TextBox CANfuelcount_textBox;
        private System.Windows.Forms.TextBox CANmotohours_textBox;
        private System.Windows.Forms.TextBox CANmileage_textBox;
        private System.Windows.Forms.TextBox CAN_Speed_textBox;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Label label70;
        private System.Windows.Forms.Label label69;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.Label label72;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.Label label71;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.TextBox LLS8_textBox;
        private System.Windows.Forms.TextBox LLS7_textBox;
        private System.Windows.Forms.TextBox LLS6_textBox;
        private System.Windows.Forms.TextBox LLS5_textBox;
        private System.Windows.Forms.TextBox LLS4_textBox;
        private System.Windows.Forms.TextBox LLS3_textBox;
        private System.Windows.Forms.TextBox LLS2_textBox;
        private System.Windows.Forms.TextBox LLS1_textBox;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.NumericUpDown StatusPollPeriod;
        private System.Windows.Forms.CheckBox UsePoll_checkBox;
        private System.Windows.Forms.Button RequestStateBtn;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.Label label74;
        private System.Windows.Forms.Label label75;
        private System.Windows.Forms.TextBox onewirehex_textBox;
        private System.Windows.Forms.TextBox onewiredec_textBox;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.PictureBox O1_pictureBox;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.PictureBox O3_pictureBox;
        private System.Windows.Forms.PictureBox O2_pictureBox;
        private System.Windows.Forms.PictureBox MUTE_pictureBox;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.TextBox A1_textBox;
        private System.Windows.Forms.TextBox D6_textBox;
        private System.Windows.Forms.TextBox D5_textBox;
        private System.Windows.Forms.TextBox D4_textBox;
        private System.Windows.Forms.TextBox D3_textBox;
        private System.Windows.Forms.TextBox A2_textBox;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.PictureBox AF_pictureBox;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.PictureBox IGN_pictureBox;
        private System.Windows.Forms.PictureBox ERA_PictureBox;
        private System.Windows.Forms.PictureBox D6_pictureBox;
        private System.Windows.Forms.PictureBox D4_pictureBox;
        private System.Windows.Forms.PictureBox D5_pictureBox;
        private System.Windows.Forms.PictureBox A2_pictureBox;
        private System.Windows.Forms.PictureBox A1_pictureBox;
        private System.Windows.Forms.PictureBox D3_pictureBox;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox Alt_textBox;
        private System.Windows.Forms.TextBox Course_textBox;
        private System.Windows.Forms.TextBox Speed_textBox;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label GPSState_Lael;
        private System.Windows.Forms.TextBox SatCaptured_TextBox;
        private System.Windows.Forms.TextBox SatView_textBox;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox Lon_TextBox;
        private System.Windows.Forms.TextBox Lat_TextBox;
        private System.Windows.Forms.TextBox IMEI_TextBox;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label82;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox WiFiLevel_textBox;
        private System.Windows.Forms.TextBox GSMLevel_textBox;
        private System.Windows.Forms.TextBox IntBat_TextBox;
        private System.Windows.Forms.TextBox ExtBat_TextBox;
        private System.Windows.Forms.TextBox DateTime_TextBox;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Label label126;
        private System.Windows.Forms.Button ignOffBtn;
        private System.Windows.Forms.Button ignOnBtn;
        private System.Windows.Forms.NumericUpDown SlepTestOffTime;
        private System.Windows.Forms.NumericUpDown SleepTestOnTime;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.CheckBox ATCMD_Script_cycle_cb;
        private System.Windows.Forms.Button sendCommandFile;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.ComboBox atCmdCB;
        private System.Windows.Forms.Button AT_CMD_BTN;
        private System.Windows.Forms.Button FindParamBtn;
        private System.Windows.Forms.TextBox FindParamStr;
        private System.Windows.Forms.TextBox PacketToSendTB;
        /// <summary>
        /// The XPTable table that the column and table model fields belong with. It is null until
        /// assigned.
        /// </summary>
        private XPTable.Models.Table ConfigTable;
        private System.Windows.Forms.Panel panel3;
        /// <summary>
        /// The speaker and microphone controls are public. NumericUpDown.Value throws an
        /// ArgumentOutOfRangeException for values outside Minimum to Maximum, so anyone setting
        /// them must stay in range.
        /// </summary>
        public NumericUpDown SPKCtrl;
        public NumericUpDown micCtrl;
        public CheckBox micPreAmplifierCB;
        private Button getMIKSPK;
        private Button setMICSPKbtn;
        private System.Windows.Forms.Label label90;
        private System.Windows.Forms.Label label89;
        private System.Windows.Forms.Label sleepTestLabel;
        private Button sleep_test_btn;
        private System.Windows.Forms.Label label80;
        private Button SendHexDataBtn;
        private TabControl tabControl1;
        private Button LogCopyBtn;
        private Button LogFormatBtn;
        private Button LogReadBtn;
        /// <summary>
        /// Public list box for log lines.
        /// </summary>
        public ListBox ERALogLB;
        private Button LogStartBtn;
        private Button stopLogReadBtn;
        private Button LogClearBtn;
        private System.Windows.Forms.Label log_crcerrors_cnt;
        private System.Windows.Forms.Label log_msgs_cnt;
        private System.Windows.Forms.Label log_packets_cnt;
        private System.Windows.Forms.Label label129;
        private System.Windows.Forms.Label label128;
        private System.Windows.Forms.Label label127;
        /// <summary>
        /// Another Forms timer. Its Tick runs on the UI thread like the others.
        /// </summary>
        private System.Windows.Forms.Timer logReadTimer;
        /// <summary>
        /// The clear button and the success and failure count labels that follow are public, so
        /// other classes can update the counts.
        /// </summary>
        public Button selfTest_cnt_clear;
        private System.Windows.Forms.Label label130;
        private System.Windows.Forms.Label label102;
        public System.Windows.Forms.Label selfTest_failure_cnt;
        public System.Windows.Forms.Label selfTest_success_cnt;
        /// <summary>
        /// Public check box, so other classes can read its Checked state.
        /// </summary>
        public CheckBox random60_cb;
        private Button ReadAuthBtn;
        private Button clearAuthBtn;
        private Button clearAuthMBtn;
        private Button ReadAuthMBtn;
        private Button button8;

        /// <summary>
        /// The caller must pass the Main form that supplies the printer and service settings.
        /// Construction fails if that form is null.
        /// </summary>
        public Config(Main MainForm)
        {
            // Must run before the lines below. printerNameCB and printerResolutionNUD have no
            // initializer, so without this call the assignments that follow would throw a
            // NullReferenceException.
            InitializeComponent();
            // Stored before it is used, so other members can reach the Main form later.
            this.MainForm = MainForm;
            printerNameCB.Text = MainForm.printer_name;
            // NumericUpDown.Value throws an ArgumentOutOfRangeException when the value is below
            // Minimum or above Maximum. MainForm.printer_resolution must therefore lie inside the
            // range set on printerResolutionNUD, or construction fails here.
            printerResolutionNUD.Value = MainForm.printer_resolution;
            // Only a value unequal to "" replaces the default. For example, "" keeps the starting
            // string, while null is not equal to "" and so replaces the field with null.
            if (MainForm.history_service != "")
                history_service = MainForm.history_service;
            // The same rule applied independently. One service string can be replaced while the
            // other keeps its default.
            if (MainForm.history_service_new != "")
                history_service_new = MainForm.history_service_new;
        }
    }
}
