/*
 * Builds terminal records byte by byte and checks what FM_Scrutiny.Razbor makes of them. W writes
 * big-endian integers. Head starts a record with its header and IO block, Can and Full append the
 * optional blocks, and Done writes the finished length into bytes 3-4. Parse then runs Razbor and
 * checks that the packet and its nested objects exist even when a record is refused. The three
 * tests cover a record with every block, cut or malformed input, and records whose optional blocks
 * are left out.
 */
using System;
using System.Collections.Generic;
using FM_Scrutiny;
using Xunit;

namespace SELVOMEX.Tests
{
    // Records are built with the layout documented at the top of src/FM_Scrutiny.cs.
    public class FMScrutinyTests
    {
        /// <summary>
        /// Appends the low n bytes of v, most significant first. 12500 (0x30D4) gives 30 D4, and
        /// -125 at n=2 gives FF 83, the two's-complement low bytes the parser reads back as signed.
        /// </summary>
        static void W(List<byte> b, int n, long v) { for (int i = n - 1; i >= 0; i--) b.Add((byte)(v >> (8 * i))); }

        // Header with IMEI, time 1700000000 (2023-11-14 22:13:20 UTC), 12.5 V and 4.1 V, then the IO block:
        // inputs 3 (IGN) and 9 (AF) on, output 4 (MUTE) on, A1 3.3 V, A2 0 V, sensor 7 at -12.5 degC.
        static List<byte> Head(int flags)
        {
            // Bytes 3-4 are a length placeholder that Done overwrites. The third byte picks the
            // optional blocks: Full passes 15 to set all four bits, and AbsentBlocks shows that
            // bits 4 and 8 alone give the CAN and GSM blocks.
            List<byte> b = new List<byte> { 0xDA, 4, (byte)flags, 0, 0 };
            W(b, 8, 356938035643809L); W(b, 4, 1700000000L); W(b, 2, 12500); W(b, 2, 4100);
            // Input n is bit n-1, so 0x104 (bits 2 and 8) turns on inputs 3 and 9, and 0x08 turns
            // on output 4. Millivolts are read back as volts (3300 gives 3.3). The 1 is the sensor
            // count, followed by id 7 and -125 in tenths, which gives -12.5.
            W(b, 2, 0x104); W(b, 1, 0x08); W(b, 2, 3300); W(b, 2, 0); W(b, 1, 1); W(b, 1, 7); W(b, 2, -125);
            return b;
        }

        /// <summary>
        /// Must be called last, since it stores the current count as the stated length. For Head(0)
        /// the header is 5+8+4+2+2 = 21 bytes plus 11 for IO, 32 in all, so b[3]=0 and b[4]=32.
        /// </summary>
        static byte[] Done(List<byte> b) { b[3] = (byte)(b.Count >> 8); b[4] = (byte)b.Count; return b.ToArray(); }

        /// <summary>
        /// Appends 21 + 2*axles bytes. The counters are in tenths: 1234567 reads as 123456.7 and
        /// fuel1 755 as 75.5. The fixed 0xFFFF second fuel level reads back as -1.
        /// </summary>
        static void Can(List<byte> b, int fuel1, int axles)
        {
            W(b, 2, 87); W(b, 4, 1234567); W(b, 4, 45678); W(b, 4, 98765); W(b, 2, 1850);
            W(b, 2, fuel1); W(b, 2, 0xFFFF); W(b, 1, axles);
            for (int i = 0; i < axles; i++) W(b, 2, 8200);
        }

        /// <summary>
        /// Runs even for refused input, so every test also shows that Razbor fills the out packet
        /// and never throws. The ToLocalTime call only checks that Time can be used.
        /// </summary>
        static Terminal_Paket Parse(byte[] data, bool expected)
        {
            Terminal_Paket p;
            Assert.Equal(expected, new FM_Scrutiny.FM_Scrutiny().Razbor(data, out p));
            Assert.NotNull(p);
            Assert.NotNull(p.TerminalInfo);
            Assert.NotNull(p.IOData);
            Assert.NotNull(p.IOData.ThermoInputs);
            p.Time.ToLocalTime();
            return p;
        }

        static byte[] Full()
        {
            // Adds a 17-byte GPS block (state 0, microdegrees, speed in tenths), 16 bytes of
            // counters, 8 of RFID, 16 of DUT levels (the second 0xFFFF), 23 of CAN and 13 of GSM.
            // The stated length comes to 125.
            List<byte> b = Head(15);
            W(b, 1, 0); W(b, 4, 55751244); W(b, 4, -37618423); W(b, 2, 605); W(b, 2, 270); W(b, 2, -15); W(b, 1, 14); W(b, 1, 9);
            for (int i = 1; i <= 4; i++) W(b, 4, i * 100);
            W(b, 8, 0xABCDEF0123L);
            for (int i = 0; i < 8; i++) W(b, 2, i == 1 ? 0xFFFF : 1000 + i);
            Can(b, 755, 1);
            W(b, 1, 23); W(b, 1, 60); W(b, 1, 1); W(b, 2, 250); W(b, 2, 1); W(b, 2, 7708); W(b, 4, 123456789);
            byte[] rec = Done(b);
            // Two bytes beyond the stated 125 are appended, and the record still parses as true,
            // so trailing data does not cause a refusal.
            Array.Resize(ref rec, rec.Length + 2);   // the 0x10B reply passes the frame CRC along
            rec[rec.Length - 1] = 0xDA;
            return rec;
        }

        [Fact]
        public void RecordWithEveryBlockGivesTheShownFields()
        {
            Terminal_Paket p = Parse(Full(), true);
            Assert.Equal(new DateTime(2023, 11, 14, 22, 13, 20, DateTimeKind.Utc), p.Time);
            Assert.Equal(DateTimeKind.Utc, p.Time.Kind);
            Assert.Equal("356938035643809", p.TerminalInfo.IMEI.ToString());
            Assert.Equal(12.5, p.TerminalInfo.ExtPower, 6);
            Assert.Equal(4.1, p.TerminalInfo.IntPower, 6);

            Assert.Equal(GPSstate.VALID, p.GPSData.State);
            Assert.Equal(55.751244, p.GPSData.Latitude, 6);
            Assert.Equal(-37.618423, p.GPSData.Longitude, 6);
            Assert.Equal(60.5, p.GPSData.Speed, 6);
            Assert.Equal(270, p.GPSData.Direction);
            Assert.Equal(-15, p.GPSData.Altitude);
            Assert.Equal(14, p.GPSData.VisibleSatellites);
            Assert.Equal(9, p.GPSData.TrackedSatellites);

            Assert.Equal(3.3, p.IOData.getAnalogInputValue(1), 6);
            Assert.Equal(0.0, p.IOData.getAnalogInputValue(2), 6);
            bool[] din = new bool[9];
            for (int n = 1; n <= 9; n++) din[n - 1] = p.IOData.getDigitInputValue(n);
            Assert.Equal(new[] { false, false, true, false, false, false, false, false, true }, din);
            Assert.False(p.IOData.getDigitOutputValue(1));
            Assert.True(p.IOData.getDigitOutputValue(4));
            AnalogUnitsData t = Assert.Single(p.IOData.ThermoInputs);
            Assert.Equal(7, t.UnitId);
            Assert.Equal(-12.5, t.UnitData, 6);

            Assert.Equal(100u, p.ExtendedData.getCounter(1));
            Assert.Equal(400u, p.ExtendedData.getCounter(4));
            // The 8-byte RFID field comes back as a single integer, printed here in hex to compare
            // it with the bytes written.
            Assert.Equal("ABCDEF0123", p.ExtendedData.getRFID1().ToString("X2"));
            Assert.Equal(1000, p.ExtendedData.getDUTstrelaD232(1));
            // A 0xFFFF DUT level reads as -1, the same sentinel used for an unused fuel level.
            Assert.Equal(-1, p.ExtendedData.getDUTstrelaD232(2));
            Assert.Equal(1007, p.ExtendedData.getDUTstrelaD232(8));

            Extends_CAN can = p.ExtendedData.getCAN();
            Assert.Equal(87, can.Speed);
            Assert.Equal(123456.7, can.Probeg, 6);
            Assert.Equal(4567.8, can.MotoHoursCounter, 6);
            Assert.Equal(9876.5, can.FuelCounter, 6);
            Assert.Equal(1850, can.RPM);
            Assert.Equal(75.5, can.getCANfuel(1), 6);
            Assert.Equal(-1.0, can.getCANfuel(2));
            Assert.Equal(8200.0, can.getCANnagruzkaOsi(1));

            Assert.Equal(23, p.GSMData.GSMStrength);
            Assert.Equal(60, p.GSMData.WiFiStrength);
            CellIDinfo cell = Assert.Single(p.GSMData.Cells);
            Assert.Equal(new object[] { 250, 1, 7708, 123456789u }, new object[] { cell.MCC, cell.MNC, cell.LAC, cell.CellID });
        }

        [Fact]
        public void CutShortOrWrongHeaderIsRefusedWithoutThrowing()
        {
            byte[] full = Full();
            byte[] cut = new byte[40];
            Array.Copy(full, cut, cut.Length);
            // The stated length of 125 runs past the 40 bytes given.
            Parse(cut, false);                     // the length at 3-4 runs past the data

            byte[] shortLen = (byte[])full.Clone();
            // The 32 bytes of header and IO fit into 60, and GPS brings the total to 49, but the
            // 16 counter bytes would reach 65. The record is refused, yet Time has already been
            // filled in.
            shortLen[3] = 0; shortLen[4] = 60;     // the flagged blocks do not fit in the stated length
            Assert.Equal(new DateTime(2023, 11, 14, 22, 13, 20, DateTimeKind.Utc), Parse(shortLen, false).Time);

            byte[] badStart = (byte[])full.Clone();
            badStart[0] = 0xDB;
            Parse(badStart, false);
            byte[] badType = (byte[])full.Clone();
            badType[1] = 3;
            Parse(badType, false);
            // Two bytes cannot hold a header, so this must be refused rather than read out of
            // range.
            Parse(new byte[] { 0xDA, 2 }, false);
        }

        [Fact]
        public void AbsentBlocksGiveNullsAndSentinels()
        {
            // With no flags the 32-byte record still carries IO data, while the GPS, extended and
            // GSM parts stay null.
            Terminal_Paket p = Parse(Done(Head(0)), true);
            Assert.Null(p.GPSData);
            Assert.Null(p.ExtendedData);
            Assert.Null(p.GSMData);
            Assert.True(p.IOData.getDigitInputValue(3));

            List<byte> b = Head(4 | 8);
            Can(b, 0xFFFF, 0);
            // GSM strength 99, WiFi 0 and a cell count of 0; the zero count leaves Cells null
            // rather than empty.
            W(b, 1, 99); W(b, 1, 0); W(b, 1, 0);
            p = Parse(Done(b), true);
            Assert.Null(p.GPSData);
            Assert.Equal(0L, p.ExtendedData.getRFID1());
            Assert.Equal(0u, p.ExtendedData.getCounter(1));
            for (int n = 1; n <= 8; n++) Assert.Equal(-1, p.ExtendedData.getDUTstrelaD232(n));
            Extends_CAN can = p.ExtendedData.getCAN();
            Assert.Equal(-1.0, can.getCANfuel(1));
            Assert.Equal(-1.0, can.getCANfuel(2));
            Assert.False(can.getCANnagruzkaOsi(1) > 0.0);
            Assert.Equal(99, p.GSMData.GSMStrength);
            Assert.Null(p.GSMData.Cells);
        }
    }
}
