// Parser for the terminal's binary record: the live state reply (0x10B) and the black-box records.
// The same bytes go raw to the server, so a record is the terminal->server wire packet.
//
// Layout. Every multi-byte number is BIG-ENDIAN. Offsets are from the record start.
//   off size field
//   0   1    0xDA
//   1   1    type: 2 (live) or 4 (stored); both parse alike
//   2   1    block flags: bit0 GPS, bit1 EXT, bit2 CAN, bit3 GSM (other bits ignored)
//   3   2    L = whole record length in bytes, header included (u16)
//   5   8    IMEI u64 -> TerminalInfo.IMEI (ulong)
//   13  4    time u32, seconds since 1970-01-01 00:00:00 UTC -> Time (DateTimeKind.Utc)
//   17  2    external power u16 mV -> TerminalInfo.ExtPower (double, V)
//   19  2    internal power u16 mV -> TerminalInfo.IntPower (double, V)
//   21  ...  IO block (always), then the flagged blocks in this order: GPS, EXT, CAN, GSM.
//            Bytes after the last block up to L are ignored, and so is anything after L.
//
// IO block (always, 8 + 3*NT bytes):
//   DIN u16: bit n-1 = input n -> getDigitInputValue(n), n 1..9 (1 D1, 2 D2, 3 IGN, 4..7 D3..D6, 8 ERA, 9 AF)
//   DOUT u8: bit n-1 = output n -> getDigitOutputValue(n), n 1..4 (1 O1, 2 O2, 3 O3, 4 MUTE)
//   A1 u16 mV, A2 u16 mV -> getAnalogInputValue(1|2) (double, V)
//   NT u8, then NT x (id u8, temperature int16 in 0.1 degC) -> ThermoInputs (UnitId int, UnitData double degC);
//   NT = 0 gives an empty ThermoInputs.
// GPS block (flag bit0, 17 bytes) -> GPSData:
//   state u8 (0 VALID, 1 NOT_VALID, 2 INIT), latitude int32 and longitude int32 in 1e-6 degree (double),
//   speed u16 0.1 km/h (double), direction u16 degree (int), altitude int16 m (int),
//   visible satellites u8, tracked satellites u8 (int)
// EXT block (flag bit1, 40 bytes) -> ExtendedData:
//   4 x counter u32 -> getCounter(1..4) (uint); RFID u64 -> getRFID1() (long, 0 = no key);
//   8 x LLS level u16 raw -> getDUTstrelaD232(1..8) (int), 0xFFFF = no sensor -> -1
// CAN block (flag bit2, 21 + 2*X bytes) -> ExtendedData.getCAN() (Extends_CAN):
//   speed u16 km/h -> Speed (int); mileage u32 0.1 km -> Probeg (double, km);
//   engine hours u32 0.1 h -> MotoHoursCounter (double, h); fuel used u32 0.1 l -> FuelCounter (double, l);
//   rpm u16 -> RPM (int); fuel level 1 and 2 u16 0.1 % -> getCANfuel(1|2) (double, %), 0xFFFF = absent -> -1;
//   X u8, then X x axle load u16 kg -> getCANnagruzkaOsi(1..X) (double, kg); an axle past X gives 0
//   A CAN block without the EXT block gives an ExtendedData with counters 0, RFID 0 and every LLS -1.
// GSM block (flag bit3, 3 + 10*C bytes) -> GSMData:
//   GSM level u8 (CSQ 0..31, 99 unknown) -> GSMStrength (int); WiFi level u8 (0..100) -> WiFiStrength (int);
//   C u8, then C x (MCC u16, MNC u16, LAC u16, CellID u32) -> Cells (int, int, int, uint); C = 0 gives Cells null
// Absent blocks leave GPSData, ExtendedData, GSMData and getCAN() null.
//
// Razbor returns true when byte 0 is 0xDA, byte 1 is 2 or 4, L <= data.Length and every block fits in L
// (the smallest record is 29 bytes). Otherwise it returns false. It never throws, and the packet it gives
// is never null: TerminalInfo and IOData (with ThermoInputs) always exist, and fields read before the fault
// keep their values (Time is 0001-01-01 UTC if it was not reached).
using System;
using System.Collections.Generic;

namespace FM_Scrutiny
{
    public enum GPSstate { VALID = 0, NOT_VALID = 1, INIT = 2 }

    public class Terminal_Paket
    {
        public DateTime Time = new DateTime(0, DateTimeKind.Utc);
        public TerminalInfo TerminalInfo = new TerminalInfo();
        public GPSData GPSData;
        public IOData IOData = new IOData();
        public ExtendedData ExtendedData;
        public GSMData GSMData;
    }

    public class TerminalInfo
    {
        public ulong IMEI;
        public double ExtPower;
        public double IntPower;
    }

    public class GPSData
    {
        public GPSstate State;
        public double Latitude;
        public double Longitude;
        public double Speed;
        public int Direction;
        public int Altitude;
        public int VisibleSatellites;
        public int TrackedSatellites;
    }

    public class AnalogUnitsData
    {
        public int UnitId;
        public double UnitData;
    }

    public class IOData
    {
        internal int din;
        internal int dout;
        internal double[] analog = new double[2];
        public List<AnalogUnitsData> ThermoInputs = new List<AnalogUnitsData>();

        public double getAnalogInputValue(int n) { return analog[n - 1]; }
        public bool getDigitInputValue(int n) { return ((din >> (n - 1)) & 1) != 0; }
        public bool getDigitOutputValue(int n) { return ((dout >> (n - 1)) & 1) != 0; }
    }

    public class ExtendedData
    {
        internal uint[] counters = new uint[4];
        internal long rfid;
        internal int[] lls = new int[] { -1, -1, -1, -1, -1, -1, -1, -1 };
        internal Extends_CAN can;

        public uint getCounter(int n) { return counters[n - 1]; }
        public long getRFID1() { return rfid; }
        public int getDUTstrelaD232(int n) { return lls[n - 1]; }
        public Extends_CAN getCAN() { return can; }
    }

    public class Extends_CAN
    {
        public int Speed;
        public double Probeg;
        public double MotoHoursCounter;
        public double FuelCounter;
        public int RPM;
        internal double[] fuel = new double[2];
        internal double[] axles = new double[0];

        public double getCANfuel(int n) { return fuel[n - 1]; }
        public double getCANnagruzkaOsi(int n) { return n <= axles.Length ? axles[n - 1] : 0.0; }
    }

    public class GSMData
    {
        public int GSMStrength;
        public int WiFiStrength;
        public List<CellIDinfo> Cells;
    }

    public class CellIDinfo
    {
        public int MCC;
        public int MNC;
        public int LAC;
        public uint CellID;
    }

    public class FM_Scrutiny
    {
        public bool Razbor(byte[] data, out Terminal_Paket p)
        {
            Terminal_Paket t = new Terminal_Paket();
            p = t;
            int pos = 5;
            int end = 0;
            // Reads an n-byte big-endian number; going past the record length ends the parse.
            ulong U(int n)
            {
                if (pos + n > end) throw new IndexOutOfRangeException();
                ulong v = 0;
                for (int i = 0; i < n; i++) v = (v << 8) | data[pos++];
                return v;
            }
            try
            {
                if (data[0] != 0xDA || (data[1] != 2 && data[1] != 4)) return false;
                int flags = data[2];
                end = (data[3] << 8) | data[4];
                if (end > data.Length) return false;
                t.TerminalInfo.IMEI = U(8);
                t.Time = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(U(4));
                t.TerminalInfo.ExtPower = U(2) / 1000.0;
                t.TerminalInfo.IntPower = U(2) / 1000.0;

                IOData io = t.IOData;
                io.din = (int)U(2);
                io.dout = (int)U(1);
                io.analog[0] = U(2) / 1000.0;
                io.analog[1] = U(2) / 1000.0;
                for (int n = (int)U(1); n > 0; n--)
                {
                    AnalogUnitsData au = new AnalogUnitsData();
                    au.UnitId = (int)U(1);
                    au.UnitData = (short)U(2) / 10.0;
                    io.ThermoInputs.Add(au);
                }

                if ((flags & 1) != 0)
                {
                    GPSData g = new GPSData();
                    g.State = (GPSstate)U(1);
                    g.Latitude = (int)U(4) / 1000000.0;
                    g.Longitude = (int)U(4) / 1000000.0;
                    g.Speed = U(2) / 10.0;
                    g.Direction = (int)U(2);
                    g.Altitude = (short)U(2);
                    g.VisibleSatellites = (int)U(1);
                    g.TrackedSatellites = (int)U(1);
                    t.GPSData = g;
                }

                ExtendedData ext = null;
                if ((flags & 2) != 0)
                {
                    ext = new ExtendedData();
                    for (int i = 0; i < 4; i++) ext.counters[i] = (uint)U(4);
                    ext.rfid = (long)U(8);
                    for (int i = 0; i < 8; i++)
                    {
                        int v = (int)U(2);
                        ext.lls[i] = v == 0xFFFF ? -1 : v;
                    }
                }

                if ((flags & 4) != 0)
                {
                    Extends_CAN c = new Extends_CAN();
                    c.Speed = (int)U(2);
                    c.Probeg = U(4) / 10.0;
                    c.MotoHoursCounter = U(4) / 10.0;
                    c.FuelCounter = U(4) / 10.0;
                    c.RPM = (int)U(2);
                    for (int i = 0; i < 2; i++)
                    {
                        int v = (int)U(2);
                        c.fuel[i] = v == 0xFFFF ? -1.0 : v / 10.0;
                    }
                    c.axles = new double[U(1)];
                    for (int i = 0; i < c.axles.Length; i++) c.axles[i] = U(2);
                    if (ext == null) ext = new ExtendedData();
                    ext.can = c;
                }
                t.ExtendedData = ext;

                if ((flags & 8) != 0)
                {
                    GSMData gsm = new GSMData();
                    gsm.GSMStrength = (int)U(1);
                    gsm.WiFiStrength = (int)U(1);
                    int cells = (int)U(1);
                    if (cells > 0) gsm.Cells = new List<CellIDinfo>();
                    for (; cells > 0; cells--)
                    {
                        CellIDinfo ci = new CellIDinfo();
                        ci.MCC = (int)U(2);
                        ci.MNC = (int)U(2);
                        ci.LAC = (int)U(2);
                        ci.CellID = (uint)U(4);
                        gsm.Cells.Add(ci);
                    }
                    t.GSMData = gsm;
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
