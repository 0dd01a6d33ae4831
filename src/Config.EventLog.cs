/*
 * Turns a raw device event-log byte stream into readable lines in the ERALogLB list box of the
 * partial Config form. logMsgParse walks the bytes with one forward cursor and reads each item as
 * one of three shapes: a 0x10 marker with a four-byte Unix time, a one-byte event code below 0x80,
 * or a record whose header gives a type and a payload length. Each item yields a heading and
 * optional indented detail lines, added to the list box in that order. Some records bump counters
 * on log_stat. An exception ends parsing and is reported through MainForm.AddToLog.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;
using System.Net.Sockets;

namespace SELVOMEX
{
    public partial class Config : Form
    {
        /// <summary>
        /// Expects data to hold items back to back from index 0. The cursor only moves forward, by
        /// the size each byte shape implies, so a wrong length shifts every later item. Lines are
        /// appended to ERALogLB without clearing it, so two calls show both passes one after the
        /// other. It adds items to a WinForms control directly, so it has to be called on the
        /// thread that owns the form.
        /// </summary>
        public void logMsgParse(List<byte> data)
        {
            // The whole walk sits in one try block. Reading past the end of data throws from the
            // List indexer and ends the parse instead of skipping that item. This happens for a
            // record that starts on the last byte, or a record whose fields reach beyond the list.
            try
            {
                // Detail lines for the current item only. Record cases fill it, it is flushed
                // under the heading at the end of the step, and then it is cleared.
                List<string> debugSTR = new List<string>();

                
                // Index of the first unread byte. The loop stops once it reaches data.Count, so an
                // empty list adds nothing to the list box.
                int pos = 0;
                while (pos < data.Count)
                {
                    string debug;

                    // Stays empty for bytes that produce no heading, such as 0x00..0x0F, 0x20 and
                    // unlisted one-byte codes. The check near the end of the loop relies on this
                    // to skip adding a line.
                    debug = "";

                   

                    // Bytes 0x00..0x0F are passed over one at a time; only 0x10 starts a time
                    // stamp.
                    if (data[pos] <= 0x10)
                        if (data[pos] == 0x10)
                        {
                            int timestamp;
                            DateTime dtDateTime;

                            // The stamp needs four bytes after the marker. If pos+4 is already at
                            // or past the end, only the marker is consumed and the next byte is
                            // tried, so a cut-off stamp at the tail never reads out of range.
                            if (pos + 4 >= data.Count) { pos++; continue; }

                            // Little-endian seconds since 1970. For example, bytes 00 E1 F5 05
                            // give 0x05F5E100, which is 100000000 seconds.
                            timestamp = data[pos + 1] + data[pos + 2] * 0x100 + data[pos + 3] * 0x100 * 0x100 + data[pos + 4] * 0x100 * 0x100 * 0x100;

                            // The epoch value has Unspecified kind, which ToLocalTime treats as
                            // UTC. The shown time is therefore the device's UTC seconds moved into
                            // the PC's time zone.
                            dtDateTime = new DateTime(1970,1,1);
	                        dtDateTime = dtDateTime.AddSeconds(timestamp);
	                        dtDateTime = dtDateTime.ToLocalTime();

                            // Shown as its own bracketed line, formatted with the current culture,
                            // ahead of the events that follow it in the stream.
                            debug = "["+dtDateTime.ToString() +"]";

                            // Skips the marker and its four time bytes.
                            pos += 5;
                        }
                        else pos++;
                    else if (data[pos] < 0x80)
                    {
                        // Codes 0x11..0x7F are one-byte events with no payload. Only the codes
                        // listed here get a heading. The 0x20 case and any code not listed leave
                        // debug empty, so they are consumed silently.
                        switch (data[pos])
                        {
                            case 0x16:
                                debug = "\t GSM_SHUTDOWN";
                                break;
                            case 0x17:
                                debug = "\t ERA_MODE_ENTER";
                                break;
                            case 0x18:
                                debug = "\t TEST_MODE_ENTER";
                                break;
                            case 0x19:
                                debug = "\t AUTOSERVICE_MODE_ENTER";
                                break;
                            case 0x1A:
                                debug = "\t EXTRCALL_MODE_ENTER";
                                break;
                            case 0x1B:
                                debug = "\t DEREG_TIMEOUT_OVER";
                                break;
                            case 0x1C:
                                debug = "\t AUTOANSWER_TIMEOUT_OVER";
                                break;
                            case 0x1D:
                                debug = "\t DEREG_REQ";
                                break;
                            case 0x1E:
                                debug = "\t GSM_ROAMING";
                                break;
                            case 0x1F:
                                debug = "\t GSM_DENIED";
                                break;
     
                            
                            case 0x21:
                                debug = "\t ZONE_ALARM";
                                break;
                            case 0x22:
                                debug = "\t VOICE_CONNECT";
                                break;
                            case 0x23:
                                debug = "\t VOICE_CLOSED";
                                break;
                            case 0x24:
                                debug = "\t VOICE_FAIL";
                                break;
                            case 0x25:
                                debug = "\t ECALL_DIAL";
                                break;
                            case 0x26:
                                debug = "\t ECALL_SEND_MSD";
                                break;
                            case 0x27:
                                debug = "\t ECALL_VOICE";
                                break;
                            case 0x28:
                                debug = "\t CONFIG_RESET_REQ";
                                break;
                            case 0x29:
                                debug = "\t RESTART_REQ";
                                break;
                            case 0x2A:
                                debug = "\t ACCEL_DATA_REQ";
                                break;
                            case 0x2B:
                                debug = "\t TRACK_DATA_REQ";
                                break;
                            case 0x2C:
                                debug = "\t FIRMWARE_MODE_REQ";
                                break;
                            case 0x2D:
                                debug = "\t SET_AUTH_CODE_REQ";
                                break;
                            case 0x2E:
                                debug = "\t GSM_REG_ON";
                                break;
                            case 0x2F:
                                debug = "\t GSM_REG_OFF";
                                break;
                            case 0x30:
                                debug = "\t GPS_INVALID";
                                break;
                            case 0x31:
                                debug = "\t EXTRCALL_END";
                                break;
                            case 0x32:
                                debug = "\t GSM_REG";
                                break;
                            case 0x33:
                                debug = "\t GSM_LOST";
                                break;
                            case 0x34:
                                debug = "\t IGN_ON";
                                break;
                            case 0x35:
                                debug = "\t IGN_OFF";
                                break;
                            case 0x36:
                                debug = "\t EXTPWR_OFF";
                                break;
                            case 0x7F:
                                debug = "\t LOST_RECORDS";
                                break;
                            case 0x20:
                                break;
                        }
                        // Every one-byte code, known or not, advances the cursor by exactly one.
                        pos++;
                    }
                    else
                    {
                       

                        // Bytes 0x80 and up start a record. Bit 2 of the second byte selects a
                        // three-byte header instead of a two-byte one.
                        UInt16 hasBigLen = (UInt16)((data[pos + 1] & 0x04) >> 2);

                        UInt16 type = 0;
                        int length = 0;
                        // offset is the header size. The cursor skips it together with the payload
                        // length at the end of the step.
                        int offset = 2;

                        if (hasBigLen == 1)
                        {
                            offset = 3;

                            // Three-byte header. The type takes bits 0-6 from the first byte and
                            // bits 7-8 from the second byte's low two bits, and the third byte's
                            // bits 5-6 are shifted to bits 14-15. The length is ten bits: the
                            // third byte's low five bits above the second byte's top five.
                            // Example: a second byte of 0x2D and a third byte of 0x02 give length
                            // 2<<5 + 5 = 69.
                            type = (UInt16)((data[pos + 2] & 0x60)<<9);
                            type += (UInt16)((data[pos + 1] & 0x03)<<7);
                            type += (UInt16)(data[pos] & 0x7F);

                            length = (data[pos + 2] & 0x1F)<<5;
                            length += (data[pos + 1] & 0xF8)>>3;
                        }
                        else
                        {
                            // Two-byte header. The type is the first byte's low seven bits plus
                            // the second byte's low two bits as bits 7-8. The length is the second
                            // byte's top five bits, so at most 31. Example: bytes 0x81 0x19 give
                            // type 1 + (1<<7) = 0x81 and length 0x18>>3 = 3, so the record spans
                            // five bytes.
                            type = (UInt16)((data[pos + 1] & 0x03) << 7);
                            type += (UInt16)(data[pos] & 0x7F);

                            length = ((data[pos + 1] & 0xF8)>>3);
                        }


                        // Preset heading for types that no case below matches. Type and length
                        // print in decimal, and the record is still skipped by its stated length,
                        // so parsing goes on.
                        debug = "==UNKNOWN TYPE - " + type.ToString() + " LEN - " + length.ToString();


                        // Most cases read their fields at fixed positions counted from pos+2, the
                        // first byte after a two-byte header; only EXCEPTION_INFO counts from
                        // pos+offset. Multi-byte numbers are little-endian, low byte first.
                        switch (type)
                        {
                            case 0x80: // SFT_RESULT

                                debug = "\t SFT_RESULT";

                                // The first payload byte gives the trigger. Values outside 1..4
                                // add no reason line, but the mask lines below are still added.
                                switch (data[pos + 2])
                                {
                                    case 0x01:
                                        debugSTR.Add("\t\t Reason - Ignition");
                                        break;
                                    case 0x02:
                                        debugSTR.Add("\t\t Reason - Request");
                                        break;
                                    case 0x03:
                                        debugSTR.Add("\t\t Reason - Periodic");
                                        break;
                                    case 0x04:
                                        debugSTR.Add("\t\t Reason - BAT");
                                        break;
                                }

                                // The next two bytes are bit masks in which a set bit means that
                                // check failed. Every bit adds a line either way, sixteen lines in
                                // all.
                                if ((data[pos + 3] & 0x01) == 0x01) debugSTR.Add("\t\t Image - Failure"); else debugSTR.Add("\t\t Image - Passed");
                                if ((data[pos + 3] & 0x02) == 0x02) debugSTR.Add("\t\t GSM - Failure"); else debugSTR.Add("\t\t GSM - Passed");
                                if ((data[pos + 3] & 0x04) == 0x04) debugSTR.Add("\t\t GSMAnt - Failure"); else debugSTR.Add("\t\t GSMAnt - Passed");
                                if ((data[pos + 3] & 0x08) == 0x08) debugSTR.Add("\t\t GPS - Failure"); else debugSTR.Add("\t\t GPS - Passed");
                                if ((data[pos + 3] & 0x10) == 0x10) debugSTR.Add("\t\t GPSAnt - Failure"); else debugSTR.Add("\t\t GPSAnt - Passed");
                                if ((data[pos + 3] & 0x20) == 0x20) debugSTR.Add("\t\t GPSValid - Failure"); else debugSTR.Add("\t\t GPSValid - Passed");
                                if ((data[pos + 3] & 0x40) == 0x40) debugSTR.Add("\t\t Accelerometer - Failure"); else debugSTR.Add("\t\t Accelerometer - Passed");
                                if ((data[pos + 3] & 0x80) == 0x80) debugSTR.Add("\t\t Battery - Failure"); else debugSTR.Add("\t\t Battery - Passed");

                                if ((data[pos + 4] & 0x01) == 0x01) debugSTR.Add("\t\t BBMemory - Failure"); else debugSTR.Add("\t\t BBMemory - Passed");
                                if ((data[pos + 4] & 0x02) == 0x02) debugSTR.Add("\t\t ERAMMemory - Failure"); else debugSTR.Add("\t\t ERAMMemory - Passed");
                                if ((data[pos + 4] & 0x04) == 0x04) debugSTR.Add("\t\t TrackMemory - Failure"); else debugSTR.Add("\t\t TrackMemory - Passed");
                                if ((data[pos + 4] & 0x08) == 0x08) debugSTR.Add("\t\t AccProfileMemory - Failure"); else debugSTR.Add("\t\t AccProfileMemory - Passed");
                                if ((data[pos + 4] & 0x10) == 0x10) debugSTR.Add("\t\t ExtPower - Failure"); else debugSTR.Add("\t\t ExtPower - Passed");
                                if ((data[pos + 4] & 0x20) == 0x20) debugSTR.Add("\t\t ERA Batton - Failure"); else debugSTR.Add("\t\t ERA Batton - Passed");
                                
                                if ((data[pos + 4] & 0x40) == 0x40) debugSTR.Add("\t\t Microphone - Failure"); else debugSTR.Add("\t\t Microphone - Passed");
                                if ((data[pos + 4] & 0x80) == 0x80) debugSTR.Add("\t\t Speaker - Failure"); else debugSTR.Add("\t\t Speaker - Passed");
                          
                                // Only bits 4 and 5 of the third mask byte are read; its other
                                // bits add nothing.
                                if ((data[pos + 5] & 0x10) == 0x10) debugSTR.Add("\t\t Add1 - Failure"); else debugSTR.Add("\t\t Add1 - Passed");
                                if ((data[pos + 5] & 0x20) == 0x20) debugSTR.Add("\t\t Add2 - Failure"); else debugSTR.Add("\t\t Add2 - Passed");

                                
                                break;
                            case 0x81: // CRASH
                                {
                                    debug = "\t CRASH";

                                    // The raw value is in tenths. For example, 7B 00 = 123 gives 12.3.
                                    Double ASI15 = (Double)(data[pos + 2] + data[pos + 3] * 256) / 10;
                                
                                    // Rounding to two places keeps the printed value short, such
                                    // as 12.3. The decimal separator follows the current culture.
                                    debugSTR.Add("\t\t ASI15 - " + Math.Round(ASI15,2).ToString());

                                    // The crash-type byte is a bit mask. Several bits can be set
                                    // and each adds its own line, while a zero byte adds no type
                                    // line at all.
                                    if ((data[pos + 4] & 0x01) == 0x01) debugSTR.Add("\t\t Type - crashFront");
                                    if ((data[pos + 4] & 0x02) == 0x02) debugSTR.Add("\t\t Type - crashLeft");
                                    if ((data[pos + 4] & 0x04) == 0x04) debugSTR.Add("\t\t Type - crashRight");
                                    if ((data[pos + 4] & 0x08) == 0x08) debugSTR.Add("\t\t Type - crashRear");
                                    if ((data[pos + 4] & 0x10) == 0x10) debugSTR.Add("\t\t Type - crashRollover");
                                    if ((data[pos + 4] & 0x20) == 0x20) debugSTR.Add("\t\t Type - crashSide");
                                    if ((data[pos + 4] & 0x40) == 0x40) debugSTR.Add("\t\t Type - crashFrontOrSide");
                                    if ((data[pos + 4] & 0x80) == 0x80) debugSTR.Add("\t\t Type - crashAnotherType");
                                }
                                break;
                            case 0x82: // E_CALL
                                    // Payload layout: activation, profile, GPS validity, satellite
                                    // count, GSM state, signal quality, and then a 16-byte phone
                                    // field, 22 bytes in all.
                                    debug = "\t EXTRCALL";

                                    // Activation, GPS and GSM state values not listed add no line
                                    // for that field; the record's other lines still appear.
                                    switch (data[pos + 2])
                                    {
                                        case 0x00:
                                            debugSTR.Add("\t\t Activation - Manual");
                                            break;
                                        case 0x01:
                                            debugSTR.Add("\t\t Activation - Auto");
                                            break;
                                    }

                                    // Profile, satellite count and CSQ are shown as plain unsigned
                                    // byte values from 0 to 255.
                                    int profile = data[pos + 3];
                                    debugSTR.Add("\t\t ERAProfile - " + profile.ToString());

                                    switch (data[pos + 4])
                                    {
                                        case 0x00:
                                            debugSTR.Add("\t\t GPS - Invalid");
                                            break;
                                        case 0x01:
                                            debugSTR.Add("\t\t GPS - Valid");
                                            break;
                                    }

                                    int sats = data[pos + 5];
                                    debugSTR.Add("\t\t GPSSats - " + sats.ToString());

                                    switch (data[pos + 6])
                                    {
                                        case 0x00:
                                            debugSTR.Add("\t\t GSM State - Lost");
                                            break;
                                        case 0x01:
                                            debugSTR.Add("\t\t GSM State - Denied");
                                            break;
                                        case 0x02:
                                            debugSTR.Add("\t\t GSM State - Reg");
                                            break;
                                        case 0x03:
                                            debugSTR.Add("\t\t GSM State - Roaming");
                                            break;
                                    }

                                    int csq = data[pos + 7];
                                    debugSTR.Add("\t\t GSMCSQ - " + csq.ToString());


                                    // Each of the 16 bytes is cast straight to a char. Padding
                                    // bytes such as zero stay inside the string as control
                                    // characters, and nothing is trimmed.
                                    string phone = "";
                                    for (int i = 0; i < 16;i++)
                                        phone += ((char)data[pos + 8 + i]).ToString();

                                    debugSTR.Add("\t\t phone - " + phone);
                                break;
                            case 0x83: // GSM_INIT

                                debug = "\t GSM_INIT";

                                // Two little-endian bytes; for example, 0x2C 0x01 gives 300. The
                                // value is appended to the heading rather than added as a detail
                                // line.
                                int error_code = data[pos + 2] + data[pos + 3] * 256;
                                debug += " Error Code - " + error_code.ToString();

                                break;
                             case 0x84: // EXTRCALL_RESULT

                                debug = "\t EXTRCALL_RESULT";

                                // Result codes 1..3 map to text. Any other value adds no result
                                // line, but the error code after it is always shown.
                                switch (data[pos + 2])
                                {
                                    case 0x01:
                                        debugSTR.Add("\t\t Result - Ok");
                                        break;
                                    case 0x02:
                                        debugSTR.Add("\t\t Result - Failed");
                                        break;
                                    case 0x03:
                                        debugSTR.Add("\t\t Result - Cancel");
                                        break;
                                }

                                // Reuses error_code, which is declared in the GSM_INIT case. All
                                // sections of a C# switch share one scope, so later cases only
                                // assign it.
                                error_code = data[pos + 3] + data[pos + 4] * 256;
                                debugSTR.Add("\t\t Error Code - " + error_code.ToString());

                                break;
                            case 0x85: // EXTRCALL_REDIAL
                                debug = "\t EXTRCALL_REDIAL";
                                // Only reasons 1 and 2 are named; any other value leaves just the
                                // heading.
                                switch (data[pos + 2])
                                {
                                    case 0x01:
                                        debugSTR.Add("\t\t Reason - ECALL_FAIL");
                                        break;
                                    case 0x02:
                                        debugSTR.Add("\t\t Reason - VOICE_FAIL");
                                        break;
                                }
                                break;
                            case 0x86: // EXTPWR_ON
                                debug = "\t EXTPWR_ON";
                                break;
                            case 0x87: // EXTPWR_ALARM
                                debug = "\t EXTPWR_ALARM";
                                break;
                            case 0x88: // BATALARM
                                debug = "\t BAT_ALARM";
                                // Voltage is stored in 20 mV steps: raw 200 gives 200 * 2 / 100.0
                                // = 4.0. The integer multiply happens first, then the double
                                // division.
                                Double voltage = data[pos + 2] * 2 / 100.0;
                                debugSTR.Add("\t\t Voltage - " + voltage.ToString());

                                // Temperature is a signed byte, so 0xF6 reads as -10 rather than
                                // 246.
                                int Temperature = (sbyte)data[pos + 3];

                                debugSTR.Add("\t\t Temperature - " + Temperature.ToString());


                                break;
                            case 0x89: // BATTEST
                                debug = "\t BAT_TEST";
                                switch (data[pos + 2])
                                {
                                    case 0x00:
                                        debugSTR.Add("\t\t Result - Ok");
                                        break;
                                    case 0x01:
                                        debugSTR.Add("\t\t Result - Fail");
                                        break;
                                }
                                // Same 20 mV scale and signed temperature as BAT_ALARM, each one
                                // byte later because the result byte comes first.
                                voltage = data[pos + 3] * 2 / 100.0;
                                debugSTR.Add("\t\t Voltage - " + voltage.ToString());

                                Temperature = (sbyte)data[pos + 4];

                                debugSTR.Add("\t\t Temperature - " + Temperature.ToString());

                                // Minimum and maximum voltages are read only when the header
                                // length is above 3, that is, when the payload goes beyond the
                                // result, voltage and temperature bytes.
                                if (length > 0x03)
                                {
                                    Double voltage_min = data[pos + 5] * 2 / 100.0;
                                    debugSTR.Add("\t\t Voltage_min - " + voltage_min.ToString());

                                    Double voltage_max = data[pos + 6] * 2 / 100.0;
                                    debugSTR.Add("\t\t Voltage_max - " + voltage_max.ToString());
                                }

                                break;
                            case 0x8A: // WAKEUP
                                debug = "\t WAKEUP";
                                // Wake-up reasons other than 1 and 2 leave the bare heading.
                                if (data[pos + 2] == 1) debug += " (GSM_ALARM_REASON)";
                                if (data[pos + 2] == 2) debug += " (GPS_ALARM_REASON)";
                                break;
                            case 0x8B: // GSM_CSQ
                                debug = "\t GSM_CSQ";
                                // Signal quality is appended as the raw byte in decimal.
                                debug += " - " + data[pos + 2].ToString();
                                break;
                            case 0x8C: // GSM_NET
                                debug = "\t GSM_NET";

                                // Two 16-bit little-endian codes; for example, bytes FA 00 give
                                // 250.
                                int MCC = data[pos + 2] + data[pos + 3] * 256;
                                int MNC = data[pos + 4] + data[pos + 5]  * 256;

                                debug += "  MCC - " + MCC.ToString() + " MNC - " + MNC.ToString();


                                break;
                             case 0x8D: // ECALL_SMS
                                debug = "\t ECALL_SMS_REQ";
                                break; 
                             case 0x8E: // MSD_SMS
                                debug = "\t MSD_SMS_REQ";
                                break;
                             case 0x8F: // SET_TEST_MODE
                                debug = "\t TEST_MODE_REQ";
                                // Values other than 0 and 1 leave only the heading.
                                if(data[pos+2] == 0) debug += " (EXIT)";
                                if(data[pos+2] == 1) debug += " (START)"; 
                                break;
                             case 0x90: // INCOMING_CALL
                                debug = "\t INCOMING_CALL";

                                // Here the 16-byte phone field starts right after the header. In
                                // E_CALL it comes after six status bytes.
                                phone = "";
                                for (int i = 0; i < 16; i++)
                                    phone += ((char)data[pos + 2 + i]).ToString();

                                debugSTR.Add("\t\t phone - " + phone);

                                break;
                            case 0x91: // RECV_SMS
                                debug = "\t RECV_SMS";

                                // The message type byte comes first, so the phone field starts one
                                // byte later, at pos+3. A type other than 1, 6 or 7 adds no type
                                // line.
                                switch (data[pos + 2])
                                {
                                    case 0x01:
                                        debugSTR.Add("\t\t Type - Text");
                                        break;
                                    case 0x06:
                                        debugSTR.Add("\t\t Type - Bin");
                                        break;
                                    case 0x07:
                                        debugSTR.Add("\t\t Type - UCS2");
                                        break;
                                }

                                phone = "";
                                for (int i = 0; i < 16; i++)
                                    phone += ((char)data[pos + 3 + i]).ToString();

                                debugSTR.Add("\t\t phone - " + phone);

                                break;
                                
                            case 0x92: // DIAL_PHONE
                                debug = "\t DIAL_PHONE";

                                // Same 16-byte phone layout as INCOMING_CALL.
                                phone = "";
                                for (int i = 0; i < 16; i++)
                                    phone += ((char)data[pos + 2 + i]).ToString();

                                debugSTR.Add("\t\t phone - " + phone);

                                break;

                            case 0x93: // SWITCH_AUDIO
                                debug = "\t SWITCH_AUDIO";
                                // Values other than 0 and 1 leave the bare heading.
                                if(data[pos+2] == 1) debug += " - On";
                                if(data[pos+2] == 0) debug += " - Off";
                                break;

                            case 0x94: // RESTART
                                debug = "\t RESTART";
                                // Version words print in lowercase hex with at least two digits,
                                // so 0x0102 shows as "102" and 0x0005 as "05".
                                int HW = data[pos + 2] + data[pos + 3] * 256;
                                debugSTR.Add("\t\t HW - " + HW.ToString("x2"));

                                int SW = data[pos + 4] + data[pos + 5] * 256;
                                debugSTR.Add("\t\t SW - " + SW.ToString("x2"));

                                int SWMinor = data[pos + 6] + data[pos + 7] * 256;
                                debugSTR.Add("\t\t SWMinor - " + SWMinor.ToString("x2"));

                                // The 24 bytes after the three version words become characters one
                                // for one, in the same way as the phone fields.
                                string Hash = "";
                                for (int i = 0; i < 24; i++)
                                    Hash += ((char)data[pos + 8 + i]).ToString();

                                debugSTR.Add("\t\t Hash - " + Hash);
                                

                                // Counts restarts on the shared log_stat object. Nothing here
                                // resets it, so repeated parses keep adding to the count.
                                log_stat.RESET++;
                                break;

                            case 0x95: // INPUT_PIN_ACTIVE
                                debug = "\t INPUT_PIN_ACTIVE";
                                break;
                            case 0x96: // INPUT_PIN_INACTIVE
                                debug = "\t INPUT_PIN_INACTIVE";
                                break;
                            case 0x97: // ERA_PIN_ACTIVE
                                debug = "\t ERA_PIN_ACTIVE";
                                break;
                            case 0x98: // ERA_PIN_INACTIVE
                                debug = "\t ERA_PIN_INACTIVE";
                                break;
                            case 0x99: // ADD_PIN_ACTIVE
                                debug = "\t ADD_PIN_ACTIVE";
                                break;
                            case 0x9A: // ADD_PIN_INACTIVE
                                debug = "\t ADD_PIN_INACTIVE";
                                break;
                            case 0x9B: // MFN_PIN_ACTIVE
                                debug = "\t MFN_PIN_ACTIVE";
                                break;    
                            case 0x9C: // MFN_PIN_INACTIVE
                                debug = "\t MFN_PIN_INACTIVE";
                                break;

                            case 0x9D: // GPS_VALID
                                debug = "\t GPS_VALID";
                                // Only the low five bits hold the satellite count, 0..31; the top
                                // three bits are masked off and not shown.
                                int gps_sat = data[pos + 2] & 0x1F;
                                debug += " (sats - " + gps_sat.ToString() + ")";
                                break;
                                
                            case 0x9E: // PLAY_AUDIO
                                debug = "\t PLAY_AUDIO";

                                // Little-endian file number; for example, bytes 0A 00 give 10.
                                int audio_file = data[pos + 2] + data[pos + 3] * 256;

                                debug += " File Number - " + audio_file.ToString();
                                break;

                             case 0x9F: // REC_AUDIO
                                debug = "\t REC_AUDIO";
                                break;

                              case 0xA0: // GSM_SET_RESET_FLAG
                                debug = "\t GSM_SET_RESET_FLAG";
                                // reason is also used by GSM_RERUN below, through the shared
                                // switch scope.
                                int reason = data[pos + 2];
                                debugSTR.Add("\t\t Reason - " + reason.ToString(""));
                                break;
                             
                              case 0xA1: // GSM_RERUN
                                debug = "\t GSM_RERUN";
                                reason = data[pos + 2];
                                debugSTR.Add("\t\t Reason - " + reason.ToString(""));
                                break;
                            case 0xA2: // SWITCH_PROFILE
                                debug = "\t SWITCH_PROFILE";
                                int cur_profile = data[pos + 2];
                                debug += " Current Profile - " + cur_profile.ToString();
                                break;

                             case 0xA3: // SEND_MSD_SMS
                                debug = "\t SEND_MSD_SMS";
                                // Payload: a message id, a four-byte little-endian Unix time, and
                                // then a 16-byte phone field, 21 bytes in all.
                                int msgid = data[pos + 2];
                                debugSTR.Add("\t\t MsgID - " + msgid.ToString(""));

                                // Decoded the same way as the 0x10 time stamp, but shown as a
                                // detail line instead of a bracketed heading.
                                int timestamp = data[pos + 3] + data[pos + 4] * 256 + data[pos + 5] * 256 * 256 + data[pos + 6] * 256 * 256 * 256;

                                DateTime dtDateTime = new DateTime(1970,1,1);
	                            dtDateTime = dtDateTime.AddSeconds(timestamp);
	                            dtDateTime = dtDateTime.ToLocalTime();

                                debugSTR.Add("\t\t Timestamp - " + dtDateTime.ToString(""));

                                phone = "";
                                for (int i = 0; i < 16; i++)
                                    phone += ((char)data[pos + 7 + i]).ToString();

                                debugSTR.Add("\t\t phone - " + phone);
                                break;

                             case 0xA4: // SEND_MSD_SMS_RESULT
                                debug = "\t SEND_MSD_SMS_RESULT";

                                // Result and error code are printed as raw numbers, unlike
                                // EXTRCALL_RESULT, which names its result codes.
                                int result = (data[pos + 2]);
                                debugSTR.Add("\t\t Result - " + result.ToString(""));

                                error_code = data[pos + 3] + data[pos + 4] * 256;
                                debugSTR.Add("\t\t Error Code - " + error_code.ToString(""));

                                break;

                             // These event types decode no payload. Only the heading is shown, and
                             // the header length still skips any bytes they carry.
                             case 0xA5: // SEND_ACC_PROFILE
                                debug = "\t SEND_ACC_PROFILE";
                                break;

                             case 0xA6: // SEND_ACC_PROFILE_RESULT
                                debug = "\t SEND_ACC_PROFILE_RESULT";
                                break;

                             case 0xA7: // SEND_TRACK
                                debug = "\t SEND_TRACK";
                                break;

                             case 0xA8: // SEND_TRACK_RESULT
                                debug = "\t SEND_TRACK_RESULT";
                                break;

                             case 0xA9: // SEND_AUTH
                                debug = "\t SEND_AUTH";
                                break;

                             case 0xAA: // SEND_AUTH_RESULT
                                debug = "\t SEND_AUTH_RESULT";
                                break;
                                
                              case 0xAB: // ANSWER_CALL
                                debug = "\t ANSWER_CALL";
                                break;
                             
                             case 0xBD: // ASI_ALARM
                                debug = "\t ASI_ALARM";
                                break;
                             
                             case 0xBE: // TCP_CONN_INIT
                                debug = "\t TCP_CONN_INIT";
                                break;
                            case 0xBF: // TCP_CONN_CLOSED
                                debug = "\t TCP_CONN_CLOSED";
                                break;
                            case 0xC0: // TCP_CONN_RESULT
                                debug = "\t TCP_CONN_RESULT";
                                break;





                            case 0xC1: // ROLLOVER
                                debug = "\t ROLLOVER";

                                // Reasons 1-4 also increment the matching log_stat counter. The
                                // exit reason and the emulated reasons 5 and 6 are listed but not
                                // counted.
                                switch (data[pos + 2])
                                {
                                    case 0x00:
                                        debugSTR.Add("\t\t Reason - EXIT_ROLLOVER");
                                        break;
                                    case 0x01:
                                        debugSTR.Add("\t\t Reason - SLOW_ROLLOVER");
                                        log_stat.SLOW_ROLLOVER++;
                                        break;
                                    case 0x02:
                                        debugSTR.Add("\t\t Reason -  FAST_ROLLOVER");
                                        log_stat.FAST_ROLLOVER++;
                                        break;
                                    case 0x03:
                                       debugSTR.Add("\t\t Reason - SLOW_PREROLLOVER");
                                       log_stat.SLOW_PRE_ROLLOVER++;
                                        break;
                                    case 0x04:
                                        debugSTR.Add("\t\t Reason - FAST_PREROLLOVER");
                                        log_stat.FAST_PRE_ROLLOVER++;
                                        break;
                                    case 0x05:
                                        debugSTR.Add("\t\t Reason -  SLOW_ROLLOVER_EMUL");
                                        break;
                                    case 0x06:
                                        debugSTR.Add("\t\t Reason -  FAST_ROLLOVER_EMU");
                                        break;
                                }

                                // Rate and angle are signed 16-bit little-endian values. Bytes FF
                                // FF give -1 after the Int16 cast, and 10 27 give 10000.
                                Int16 zrate = (Int16)(data[pos + 3] + (data[pos + 4] << 8));
                                debugSTR.Add("\t\t Rate = " + zrate.ToString(""));

                                Int16 zangle = (Int16)(data[pos + 5] + (data[pos + 6] << 8));
                                debugSTR.Add("\t\t Angle = " + zangle.ToString(""));

                                // The duration byte is in 100 ms steps, so raw 25 shows as 2500 ms
                                // and the largest value is 25500.
                                int ztime = data[pos + 7] * 100;
                                debugSTR.Add("\t\t Time (ms) = " + ztime.ToString(""));

                                break;
                                
                            case 0xC3: // TRIPLE TEST
                                debug = "\t TRIPLE TEST";
                                
                                // The subtype byte decides how the three 16-bit values after it
                                // are read. An unknown subtype adds nothing beyond the heading.
                                switch(data[pos+2])
                                {
                                    case 0x00:
                                        debugSTR.Add("\t\t Type - eCALL Button");
                                        // Millivolt counts divided by 1000: bytes 88 13 give 5000,
                                        // which prints as 5.
                                        debugSTR.Add("\t\t Voltage1 = " + ((data[pos + 3] + data[pos + 4] * 256) / 1000.0).ToString(""));
                                        debugSTR.Add("\t\t Voltage2 = " + ((data[pos + 5] + data[pos + 6] * 256) / 1000.0).ToString(""));
                                        debugSTR.Add("\t\t Voltage3 = " + ((data[pos + 7] + data[pos + 8] * 256) / 1000.0).ToString(""));
                                        break;
                                    case 0x01:
                                        debugSTR.Add("\t\t Type - Microphone");
                                        debugSTR.Add("\t\t Voltage1 = " + ((data[pos + 3] + data[pos + 4] * 256) / 1000.0).ToString(""));
                                        debugSTR.Add("\t\t Voltage2 = " + ((data[pos + 5] + data[pos + 6] * 256) / 1000.0).ToString(""));
                                        debugSTR.Add("\t\t Voltage3 = " + ((data[pos + 7] + data[pos + 8] * 256) / 1000.0).ToString(""));
                                        break;
                                     case 0x02:
                                        debugSTR.Add("\t\t Type - Speaker");
                                        // Speaker and GPS antenna values print as raw hex words
                                        // instead of scaled numbers.
                                        debugSTR.Add("\t\t Value1 = " + (data[pos + 3] + data[pos + 4] * 256).ToString("x2"));
                                        debugSTR.Add("\t\t Value2 = " + (data[pos + 5] + data[pos + 6] * 256).ToString("x2"));
                                        debugSTR.Add("\t\t Value3 = " + (data[pos + 7] + data[pos + 8] * 256).ToString("x2"));
                                        break;

                                      case 0x03:
                                        debugSTR.Add("\t\t Type - GSM Antenna");
                                        // Steps by two, so status codes are read from pos+3, pos+5
                                        // and pos+7 and the byte after each is not read. They are
                                        // labelled Measure1..3.
                                        for (int i = 0; i < 6; i += 2)
                                        {
                                            string GSMText = "\t\t Measure" + (i / 2 + 1).ToString() + " = ";
                                            // Codes 5 and 6 both print NOT DONE. Codes not listed
                                            // add no line for that measure.
                                            switch (data[pos + 3 + i])
                                            {
                                                case 0x00:
                                                    debugSTR.Add(GSMText + "Ok"); break;
                                                case 0x01:
                                                    debugSTR.Add(GSMText + "GND"); break;
                                                case 0x02:
                                                    debugSTR.Add(GSMText + "V+"); break;
                                                case 0x03:
                                                    debugSTR.Add(GSMText + "No Connection"); break;
                                                case 0x04:
                                                    debugSTR.Add(GSMText + "BUSY"); break;
                                                case 0x05:
                                                    debugSTR.Add(GSMText + "NOT DONE"); break;
                                                case 0x06:
                                                    debugSTR.Add(GSMText + "NOT DONE"); break;
                                                case 0xFF:
                                                    debugSTR.Add(GSMText + "No Answer/SKIPED"); break;
                                            }
                                        }
                                         break;
                                     case 0x04:
                                        debugSTR.Add("\t\t Type - GPS Antenna");
                                        debugSTR.Add("\t\t Value1 = " + (data[pos + 3] + data[pos + 4] * 256).ToString("x2"));
                                        debugSTR.Add("\t\t Value2 = " + (data[pos + 5] + data[pos + 6] * 256).ToString("x2"));
                                        debugSTR.Add("\t\t Value3 = " + (data[pos + 7] + data[pos + 8] * 256).ToString("x2"));
                                        break;
                                 }

                                break;

                                case 0xC4: // EXCEPTION INFO
                                {
                                    debug = "\t EXCEPTION_INFO";

                                    // Unlike the other cases, fields start at pos+offset, so they
                                    // follow either header size. The payload is read as 46 bytes:
                                    // 4 shown as hex, 10 as characters, and 32 as hex.
                                    string RCCCSR = "";
                                    for (int i = 0; i < 4; i++)
                                    RCCCSR += data[pos + offset + i].ToString("x2");

                                    string EXC = "";
                                    for (int i = 0; i < 10; i++)
                                    EXC += ((char)data[pos + offset + 4 + i]).ToString();
                                    
                                    string FRAME = "";
                                    for (int i = 0; i < 32; i++)
                                    FRAME += data[pos + offset + 14 + i].ToString("x2");
                                    

                                    debugSTR.Add("\t\t RCCCSR - " + RCCCSR);
                                    debugSTR.Add("\t\t EXC - " + EXC);
                                    debugSTR.Add("\t\t FRAME - " + FRAME);
                                }
                                break;

                        }

                        // Moves past the header and the stated payload length whatever the case
                        // itself read, so the next record is framed by its own header.
                        pos += length + offset;
                    }

                    // The heading goes in first, then its detail lines, so details sit directly
                    // under their record.
                    if (debug != "")
                    ERALogLB.Items.Add(debug);

                    if (debugSTR.Count > 0)
                    {
                        for (int i = 0; i < debugSTR.Count;i++)
                        ERALogLB.Items.Add(debugSTR[i]);

                        // Cleared after each flush so detail lines never carry over to the next
                        // heading.
                        debugSTR.Clear();
                    }
                }
                
               
            }
            catch (Exception ex)
            {
                // The full exception text goes to the main log and the list box gets only a
                // marker. Lines already added stay, and parsing does not resume after the failing
                // item.
                MainForm.AddToLog(ex.ToString());
                ERALogLB.Items.Add("= !! Log Parse Exception !! = ");
            }

        }

    }


}
