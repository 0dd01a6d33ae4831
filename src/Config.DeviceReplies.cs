/*
 * Decodes reply packets from the connected device on the UI thread and routes each one by a
 * variable id read from byte 4 onward. Packets whose id byte has bit 0x80 set are
 * acknowledgements. Their result byte, counted back from the packet end, is logged and often
 * triggers the next request of a multi-step transfer: black-box records, log reading, memory and
 * firmware writes, track uploads. Other packets carry data, such as memory dumps, black-box
 * records, live telemetry, ERAM records, track and profile cells, or a configuration value written
 * into ConfigTableModel. Transfers run on Config fields shared with the request senders, so each
 * reply both consumes and advances that state.
 */
namespace SELVOMEX
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.IO;
    using System.Linq;
    using System.Net.Sockets;
    using System.Text;
    using System.Windows.Forms;
    using ZedGraph;
    using FM_Scrutiny;
    using LibUsbDotNet;
    using LibUsbDotNet.Main;
    using System.Media;
    using SELVOMEX.Properties;

    public partial class Config : Form
    {
        /// <summary>
        /// Entry point for one received packet, which may be called from any thread. The packet
        /// list is only read by index here, never modified, and any exception thrown while decoding
        /// is logged instead of being passed back to the caller.
        /// </summary>
        public void ProcessUserData(List<byte> packet)
        {
            // Invoke is synchronous, so a background receive thread waits here until the UI thread
            // has handled the packet. This keeps every control update and every shared transfer
            // field on one thread, and packets are handled one at a time in arrival order.
            if (base.InvokeRequired)
            {
                UserDataProcessCallback method = new UserDataProcessCallback(this.ProcessUserData);
                base.Invoke(method, new object[] { packet });
            }
            else
            {
                try
                {
                    // Bytes 0 to 3 are skipped. The variable id starts at offset 4, and afterwards
                    // index points at the first byte after the id.
                    int index = 4;
                    int varId = 0;
                    byte data = packet[index];
                    // Bit 0x40 selects a two-byte id: the low six bits of this byte are the high
                    // part and the next byte is the low part. For example, 0x41 0x0A gives 1*0x100
                    // + 0x0A = 0x10A. Without the bit the id is just the low six bits, so
                    // single-byte ids run from 0 to 0x3F and every id at 0x100 or above needs the
                    // two-byte form.
                    if ((data & 0x40) == 0x40)
                    {
                        varId = ((data & 0x3f) * 0x100) + packet[index + 1];
                        index += 2;
                    }
                    else
                    {
                        varId = data & 0x3f;
                        index++;
                    }
                    // Every reply highlights its variable's row, acknowledgements included. If
                    // Rows rejects the index returned by GetIndexVarByID, the exception goes to
                    // the catch below and nothing else in the packet is processed.
                    this.ConfigTableModel.Rows[this.GetIndexVarByID(varId)].BackColor = Color.FromArgb(230, 0xf8, 0xe3);
                    // Bit 0x80 marks an acknowledgement. Setting index to packet.Count makes
                    // packet[index - 2] the byte just before the last one, which the handlers
                    // below read as a result code. The ids are tested one after another rather
                    // than with else-if, but the values differ, so each id matches at most one
                    // block.
                    if ((data & 0x80) == 0x80)
                    {
                        index = packet.Count;
                        // Black-box upload: while bbToSend is positive, each 0x100 acknowledgement
                        // sends the next record and counts it down. The label shows records sent
                        // so far. For example, RecCount 10 with bbToSend going from 10 to 9 shows
                        // 1, and after the tenth acknowledgement bbToSend is 0 and sending stops.
                        if ((this.bbToSend > 0) && (varId == 0x100))
                        {
                            this.SendBBRecord();
                            this.bbToSend--;
                            int sentCount = ((int) this.RecCount.Value) - this.bbToSend;
                            this.RecWritedLabel.Text = sentCount.ToString();
                        }
                        // Continues a black-box read only while readBBinProgress is set. The 0x100
                        // data handler below clears that flag when the read ends, so later
                        // acknowledgements no longer restart it.
                        if ((varId == 0x101) && this.readBBinProgress)
                        {
                            this.ReadBBRecord(true);
                        }
                        // Log reading: logReadTimer is stopped on every 0x105 reply and restarted
                        // only just before a new clogr request is sent below.
                        if (varId == 0x105)
                        {
                            this.logReadTimer.Stop();
                            // The counter adds packet.Count, so it accumulates received bytes
                            // rather than packets. The label must hold an integer; otherwise
                            // Convert throws and the catch drops the packet.
                            int packetsCount = Convert.ToInt32(this.log_packets_cnt.Text);
                            packetsCount += packet.Count;
                            this.log_packets_cnt.Text = packetsCount.ToString();
                            // A reply of eight bytes or fewer is treated as carrying no messages.
                            // The summary lines from log_stat are listed, and no further clogr
                            // request is sent, so the read ends with the timer stopped.
                            if (packet.Count <= 8)
                            {
                                this.ERALogLB.Items.Add("==To small packet");
                                List<string> list = this.log_stat.print();
                                foreach (string str in list)
                                {
                                    this.ERALogLB.Items.Add(str);
                                }
                            }
                            else if (((this.last_atcmd == "clogr") || (this.last_atcmd == "clogr-")) || (this.last_atcmd == "clogr!"))
                            {
                                // Only replies to the three clogr forms are scanned; replies to
                                // other commands are just counted. Messages are searched from byte
                                // 7. Each one is marker 0x52, a count byte, count payload bytes
                                // and one CRC byte. Bytes other than the marker are skipped one at
                                // a time, so anything between messages is passed over.
                                int i = 7;
                                while (i < (packet.Count - 1))
                                {
                                    if (packet[i] == 0x52)
                                    {
                                        i++;
                                        if (i >= packet.Count)
                                        {
                                            this.ERALogLB.Items.Add("==Format Error");
                                        }
                                        else
                                        {
                                            // The count is a single byte, so one message carries
                                            // at most 255 payload bytes.
                                            int count = packet[i];
                                            i++;
                                            // The length test requires at least one byte after the
                                            // CRC. For example, with the marker at 7, count 3 at
                                            // 8, payload at 9 to 11 and CRC at 12, the message is
                                            // accepted only when packet.Count is 14 or more. A
                                            // shorter one is listed as a length error, and
                                            // scanning resumes at the count byte, which is then
                                            // checked as a possible marker.
                                            if ((i + count + 1) >= packet.Count)
                                            {
                                                this.ERALogLB.Items.Add("==Length Error");
                                                i--;
                                            }
                                            else
                                            {
                                                int crcReceived = packet[i + count];
                                                // The CRC from MainForm.crc_calculate covers exactly
                                                // the count payload bytes. The marker and count byte
                                                // are not included, and only the CRC's value is
                                                // compared with the received byte.
                                                int crcCalculated = MainForm.crc_calculate(packet.GetRange(i, count));
                                                // A mismatch increments the CRC error counter and
                                                // abandons the rest of this packet. The code after
                                                // the loop still requests the next chunk unless a
                                                // stop was asked for.
                                                if (crcReceived != crcCalculated)
                                                {
                                                    this.ERALogLB.Items.Add("==CRC Error");
                                                    i--;
                                                    int crcErrors = Convert.ToInt32(this.log_crcerrors_cnt.Text);
                                                    crcErrors++;
                                                    this.log_crcerrors_cnt.Text = crcErrors.ToString();
                                                    break;
                                                }
                                                int msgsCount = Convert.ToInt32(this.log_msgs_cnt.Text);
                                                msgsCount++;
                                                this.log_msgs_cnt.Text = msgsCount.ToString();
                                                // logMsgParse receives only the payload, without
                                                // marker, count or CRC. Then i moves past the CRC
                                                // byte to where the next marker should start.
                                                this.logMsgParse(packet.GetRange(i, count));
                                                i += count + 1;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        i++;
                                    }
                                }
                                // stop_log_read is a one-shot flag: it suppresses exactly one
                                // follow-up request and is then cleared. Otherwise reading
                                // continues with plain clogr, even when the last command was
                                // clogr- or clogr!.
                                if (this.stop_log_read)
                                {
                                    this.stop_log_read = false;
                                }
                                else
                                {
                                    this.logReadTimer.Start();
                                    this.send_at_cmd("clogr");
                                }
                            }
                        }
                        if (varId == 0x10a)
                        {
                            // Memory write acknowledgement: the whole packet is listed as hex
                            // before the result byte is checked.
                            this.memRWListBox.Items.Add(string.Join("", new List<byte>(packet).ConvertAll<string>(y => y.ToString("x2")).ToArray<string>()));
                            // A nonzero result stops the file upload here, because no further
                            // write command is sent and the error code is listed instead.
                            if (packet[index - 2] != 0)
                            {
                                this.memRWListBox.Items.Add("Ошибка записи данных - " + packet[index - 2].ToString());
                            }
                            else
                            {
                                // The progress bar is held at its Maximum. Setting Value beyond
                                // Maximum would throw, and the catch would drop the rest of the
                                // acknowledgement, including the next write.
                                if (this.loadMemoryPB.Value < this.loadMemoryPB.Maximum)
                                {
                                    this.loadMemoryPB.Value++;
                                }
                                this.memRWListBox.Items.Add(this.fileToMemoryPointer.ToString());
                                // The next block goes to memWriteAddr plus fileToMemoryPointer
                                // while the pointer is short of the file length. Once it is not,
                                // fileToMemEnding allows exactly one more write, then the flag is
                                // cleared, so a later acknowledgement reaches the completion
                                // message.
                                if (this.fileToMemoryPointer < this.fileToMemory.Length)
                                {
                                    this.send_write_mem_command(this.memWriteAddr + this.fileToMemoryPointer);
                                }
                                else if (this.fileToMemEnding)
                                {
                                    this.fileToMemEnding = false;
                                    this.send_write_mem_command(this.memWriteAddr + this.fileToMemoryPointer);
                                }
                                else
                                {
                                    this.memRWListBox.Items.Add("Загрузка файла завершена");
                                }
                            }
                        }
                        // The ERAM, track and profile acknowledgements that follow only list the
                        // result byte in hex. None of them sends a follow-up request; the profile
                        // one inserts at the top of its list instead of appending.
                        if (varId == 0x10c)
                        {
                            this.ERAMRecListBox.Items.Add("Результат генерации данных в ERAM - " + packet[index - 2].ToString("x2"));
                        }
                        if (varId == 0x10d)
                        {
                            this.ERAMRecListBox.Items.Add(packet[index - 2].ToString("x2"));
                        }
                        if (varId == 270)
                        {
                            this.ERAMRecListBox.Items.Add("Erase result - " + packet[index - 2].ToString("x2"));
                        }
                        if (varId == 0x110)
                        {
                            this.TrackListBox.Items.Add("Результат записи - " + packet[index - 2].ToString("x2"));
                        }
                        if (varId == 0x112)
                        {
                            this.TrackListBox.Items.Add("Результат стирания - " + packet[index - 2].ToString("x2"));
                        }
                        if (varId == 0x114)
                        {
                            this.ProfileListBox.Items.Insert(0, "Результат стирания - " + packet[index - 2].ToString("x2"));
                        }
                        if (varId == 0x115)
                        {
                            int writeResult = packet[index - 2];
                            // The write pointer is the four bytes before the result, least
                            // significant first. For example, 00 10 00 00 gives 0x1000 = 4096.
                            // Because it is an int, a top byte of 0x80 or more gives a negative
                            // number.
                            int writePointer = (((packet[index - 6] + (packet[index - 5] * 0x100)) + ((packet[index - 4] * 0x100) * 0x100)) + (((packet[index - 3] * 0x100) * 0x100) * 0x100));
                            this.FWareListBox.Items.Add("Результат записи от указателя - " + writePointer.ToString() + " - " + writeResult.ToString("x2"));
                            // A nonzero result stops the firmware upload. On success, is_VM_Load
                            // chooses the source, VM.bytes or FWare_file. FWare_pointer is
                            // compared with that source's length to decide whether another block
                            // is sent or completion is reported.
                            if (writeResult != 0)
                            {
                                this.FWareListBox.Items.Add("Ошибка записи прошивки!!!");
                            }
                            else
                            {
                                if (this.is_VM_Load)
                                {
                                    if (this.FWare_pointer < this.VM.bytes.Count)
                                    {
                                        this.send_next_vm_block();
                                    }
                                    else
                                    {
                                        this.FWareListBox.Items.Add("Загрузка прошивки завершена");
                                    }
                                }
                                else if (this.FWare_pointer < this.FWare_file.Length)
                                {
                                    this.send_next_fware_block();
                                }
                                else
                                {
                                    this.FWareListBox.Items.Add("Загрузка прошивки завершена");
                                }
                            }
                        }
                        // Both erase acknowledgements use the same text, so the list alone does
                        // not show which of the two ids answered.
                        if (varId == 0x116)
                        {
                            this.FWareListBox.Items.Add("Erase result - " + packet[index - 2].ToString("x2"));
                        }
                        if (varId == 0x117)
                        {
                            this.FWareListBox.Items.Add("Erase result - " + packet[index - 2].ToString("x2"));
                        }
                        // Track slot allocation: here the result is two bytes before the last, and
                        // the allocated slot number sits just before the last byte. On success the
                        // slot is kept in track_slot_num and the first data block is sent. Later
                        // blocks are chained by the 0x119 handler below.
                        if (varId == 280)
                        {
                            int allocResult = packet[index - 3];
                            if (allocResult != 0)
                            {
                                this.TrackListBox.Items.Add(" Ошибка выделения памяти для трека - " + allocResult.ToString());
                            }
                            else
                            {
                                this.track_slot_num = packet[index - 2];
                                this.send_next_cert_data();
                            }
                        }
                        // Each track block acknowledgement triggers the next block until
                        // Cert_pointer reaches the end of the file. Write errors and progress go
                        // to the track list.
                        if (varId == 0x119)
                        {
                            int trackResult = packet[index - 2];
                            if (trackResult != 0)
                            {
                                this.TrackListBox.Items.Add("Ошибка записи трека - " + trackResult.ToString());
                            }
                            else if (this.Cert_pointer < this.Cert_file.Length)
                            {
                                this.send_next_cert_data();
                            }
                            else
                            {
                                this.TrackListBox.Items.Add("Загрузка трека завершена");
                            }
                        }
                    }
                    else
                    {
                        // Data path. The ConfVar looked up here supplies the type used by the
                        // generic decoder at the end. dataLength counts the bytes from index up
                        // to, but not including, the last byte; for example, a 10-byte packet with
                        // a one-byte id gives index 5 and dataLength 4.
                        ConfVar varByID = this.GetVarByID(varId);
                        string str = "";
                        int wordValue = 0;
                        int longValue = 0;
                        int dataLength = packet.Count - index - 1;
                        // Memory read reply. MemReadBytes holds how many bytes are still wanted
                        // across all chunks. The copy stops when it reaches zero, so any bytes
                        // past the requested amount in the last chunk are ignored.
                        if (varId == 0x10a)
                        {
                            // Text for the current 16-byte row: lineBytes counts bytes in the row,
                            // and totalBytes counts bytes taken from this chunk.
                            string hexLine = "";
                            string asciiLine = "";
                            int lineBytes = 0;
                            int totalBytes = 0;
                            for (int j = index; j < (packet.Count - 1); j++)
                            {
                                if (this.MemReadBytes <= 0)
                                {
                                    break;
                                }
                                this.MemReadBytes--;
                                // Bytes are kept in dmp_data only while dmp_file is non-empty, and
                                // all of them are written to that file in one call after the last
                                // chunk.
                                if (this.dmp_file != "")
                                {
                                    this.dmp_data.Add(packet[j]);
                                }
                                hexLine = hexLine + packet[j].ToString("x2") + " ";
                                // last2 collects the final two requested bytes by prepending, so
                                // they end up in reverse order. If the last bytes are 12 and then
                                // 34, "3412" is put in front of whatever last2 already held.
                                if (this.MemReadBytes < 2)
                                {
                                    this.last2 = packet[j].ToString("x2") + this.last2;
                                }
                                // The ASCII column passes each nonzero byte through
                                // Encoding.ASCII, which turns bytes above 0x7F into '?', and shows
                                // zero as a space. Other control bytes are passed into the text
                                // unchanged.
                                if (packet[j] != 0)
                                {
                                    byte[] bytes = new byte[] { packet[j] };
                                    asciiLine = asciiLine + Encoding.ASCII.GetString(bytes);
                                }
                                else
                                {
                                    asciiLine = asciiLine + " ";
                                }
                                lineBytes++;
                                totalBytes++;
                                // Each full 16 bytes produce one row: the address, 16 hex values
                                // and their ASCII. The address is memReadAddr plus the row's
                                // offset in this chunk. Because memReadAddr advances by 0x80 per
                                // chunk, rows line up when each chunk carries 0x80 bytes, which is
                                // eight full rows.
                                if (lineBytes == 0x10)
                                {
                                    this.memRWListBox.Items.Add((this.memReadAddr + (totalBytes - 0x10)).ToString("x8") + " " + hexLine + asciiLine);
                                    asciiLine = "";
                                    hexLine = "";
                                    lineBytes = 0;
                                }
                                // Unless the user has focus in the list, the last row is selected
                                // so the view keeps following new output.
                                if (!this.memRWListBox.Focused)
                                {
                                    this.memRWListBox.ClearSelected();
                                    this.memRWListBox.SelectedIndex = this.memRWListBox.Items.Count - 1;
                                }
                            }
                            // MemReadCount is the number of chunk requests still to send. While it
                            // is positive, the address advances by 0x80, the progress bar steps
                            // and the next chunk is requested. At zero, a partly filled last row
                            // is flushed without its ASCII column, and the dump file is written.
                            if (this.MemReadCount > 0)
                            {
                                this.memReadAddr += 0x80L;
                                this.loadMemoryPB.Value++;
                                this.send_read_mem_command(this.memReadAddr);
                                this.MemReadCount--;
                            }
                            else
                            {
                                if (lineBytes != 0)
                                {
                                    this.memRWListBox.Items.Add((this.memReadAddr + (totalBytes - lineBytes)).ToString("x8") + " " + hexLine);
                                    asciiLine = "";
                                    hexLine = "";
                                    lineBytes = 0;
                                }
                                if (this.dmp_file != "")
                                {
                                    File.WriteAllBytes(this.dmp_file, this.dmp_data.ToArray());
                                }
                            }
                            // Returning here skips the generic value decoder, which only applies
                            // to configuration variables.
                            return;
                        }
                        // Black-box read reply: the first data byte is a status, and zero means
                        // records follow.
                        if (varId == 0x100)
                        {
                            if (packet[index] == 0)
                            {
                                this.lastNum = 0;
                                // vdata holds the dataLength - 1 bytes after the status byte,
                                // which excludes the packet's final byte.
                                List<byte> vdata = packet.GetRange(index + 1, dataLength - 1);
                                int pos = 0;
                                int cntr = 0;
                                // A header cut off at the chunk end is dropped like a record
                                // that runs past it.
                                while (pos + 4 < vdata.Count)
                                {
                                    // A record starts with 0xDA followed by 2 or 4. Its total
                                    // length, header included, is big-endian in bytes 3 and 4; for
                                    // example, DA 02 xx 01 20 gives 0x120 = 288 bytes. Bytes that
                                    // do not start such a header are skipped one by one.
                                    if ((vdata[pos] == 0xda) && ((vdata[pos + 1] == 2) || (vdata[pos + 1] == 4)))
                                    {
                                        int recLength = vdata[pos + 4] + (vdata[pos + 3] * 0x100);
                                        // A record that runs past the end of this chunk stops
                                        // the scan. It is not split across packets, and the
                                        // remaining bytes are dropped.
                                        if ((pos + recLength) > vdata.Count)
                                        {
                                            break;
                                        }
                                        // The record is copied from its first header byte, so
                                        // bdata is exactly recLength bytes, and pos then points
                                        // just past it.
                                        List<byte> bdata = new List<byte>();
                                        int k = 0;
                                        while (k < recLength)
                                        {
                                            bdata.Add(vdata[pos + k]);
                                            k++;
                                        }
                                        pos += recLength;
                                        cntr++;
                                        Terminal_Paket packet_terminal;
                                        // One line per record, the error in place of the time, so
                                        // list rows stay bbdata indexes (RecBBListBox_SelectedIndexChanged).
                                        bool parsed = Parser.Razbor(bdata.ToArray(), out packet_terminal);
                                        if (!parsed)
                                        {
                                            this.RecBBListBox.Items.Add("Ошибка разбора");
                                        }
                                        else this.RecBBListBox.Items.Add(packet_terminal.Time.ToLocalTime().ToString());
                                        BBPacket item = new BBPacket();
                                        // block_id numbers the reply this record came in, and id
                                        // counts records across the whole read. The raw bytes are
                                        // stored even when Razbor failed.
                                        item.block_id = this.bbreaded_blocks;
                                        item.id = this.bbreaded_packets;
                                        item.data = bdata.ToArray();
                                        this.bbreaded_packets++;
                                        this.bbdata.Add(item);
                                    }
                                    else
                                    {
                                        pos++;
                                    }
                                }
                                // Records found in this chunk are added to the displayed total and
                                // subtracted from bbToRead. A chunk with no records still counts
                                // as a block.
                                int recWrited = Convert.ToInt32(this.RecWritedLabel.Text) + cntr;
                                this.RecWritedLabel.Text = recWrited.ToString();
                                this.bbToRead -= cntr;
                                this.bbreaded_blocks++;
                                // Another chunk is wanted while records remain or "read all" is
                                // ticked, and only while readBBinProgress is set. With erasing
                                // enabled, EraseBBRecord is sent instead of a read; the 0x101
                                // acknowledgement above is where a read resumes while the flag is
                                // still set.
                                if (((this.bbToRead > 0) || this.ReadAllBB.Checked) && this.readBBinProgress)
                                {
                                    if (this.EraseBBCheckBox.Checked)
                                    {
                                        this.EraseBBRecord();
                                    }
                                    else
                                    {
                                        this.ReadBBRecord(true);
                                    }
                                }
                                else
                                {
                                    // The read ends: the button caption is reset and
                                    // readBBinProgress is cleared, so a later 0x101
                                    // acknowledgement does not restart reading. With erasing
                                    // enabled, one last erase is still sent.
                                    this.ReadButton.Text = "Запросить";
                                    this.readBBinProgress = false;
                                    if (this.EraseBBCheckBox.Checked)
                                    {
                                        this.EraseBBRecord();
                                    }
                                }
                            }
                            else
                            {
                                // A nonzero status also ends the read, and its value is shown in
                                // EndReadLabel.
                                this.ReadButton.Text = "Запросить";
                                this.readBBinProgress = false;
                                if (this.EraseBBCheckBox.Checked)
                                {
                                    this.EraseBBRecord();
                                }
                                this.EndReadLabel.Text = packet[index].ToString();
                            }
                        }
                        else
                        {
                            if (varId == 0x10b)
                            {
                                // Live telemetry reply. Parsing starts at byte 6, which is where
                                // the payload begins when the id took two bytes, as it must for
                                // 0x10B. The raw packet is listed in hex before the parse result
                                // is checked, so it stays visible even when Razbor fails.
                                bool parsed = Parser.Razbor(packet.GetRange(6, packet.Count - 6).ToArray(), out this.tp);
                                string dump = "";
                                for (int p = 0; p < packet.Count; p++)
                                {
                                    dump = dump + packet[p].ToString("X2") + " ";
                                }
                                this.listBox2.Items.Add(dump);
                                // If parsing fails, every telemetry field keeps its previous
                                // value.
                                if (!parsed)
                                {
                                    return;
                                }
                                this.DateTime_TextBox.Text = this.tp.Time.ToLocalTime().ToString();
                                this.IMEI_TextBox.Text = this.tp.TerminalInfo.IMEI.ToString();
                                this.ExtBat_TextBox.Text = this.tp.TerminalInfo.ExtPower.ToString();
                                this.IntBat_TextBox.Text = this.tp.TerminalInfo.IntPower.ToString();
                                // GPS fields change only when the packet has a GPS section. A
                                // state other than the three handled leaves the icon and label
                                // unchanged.
                                if (this.tp.GPSData != null)
                                {
                                    this.Lat_TextBox.Text = this.tp.GPSData.Latitude.ToString();
                                    this.Lon_TextBox.Text = this.tp.GPSData.Longitude.ToString();
                                    switch (this.tp.GPSData.State)
                                    {
                                        case GPSstate.VALID:
                                            this.pictureBox1.Image = Resources.norm;
                                            this.GPSState_Lael.Text = "Валидны";
                                            break;

                                        case GPSstate.NOT_VALID:
                                            this.pictureBox1.Image = Resources.no_signal;
                                            this.GPSState_Lael.Text = "Невалидны";
                                            break;

                                        case GPSstate.INIT:
                                            this.pictureBox1.Image = Resources.no_signal;
                                            this.GPSState_Lael.Text = "Инициализация";
                                            break;
                                    }
                                    this.SatView_textBox.Text = this.tp.GPSData.VisibleSatellites.ToString();
                                    this.SatCaptured_TextBox.Text = this.tp.GPSData.TrackedSatellites.ToString();
                                    this.Speed_textBox.Text = this.tp.GPSData.Speed.ToString();
                                    this.Course_textBox.Text = this.tp.GPSData.Direction.ToString();
                                    this.Alt_textBox.Text = this.tp.GPSData.Altitude.ToString();
                                }
                                // Analog inputs 1 and 2 fill the text boxes. The same channel
                                // numbers are then read as digital values for the A1 and A2 icons.
                                this.A1_textBox.Text = this.tp.IOData.getAnalogInputValue(1).ToString();
                                this.A2_textBox.Text = this.tp.IOData.getAnalogInputValue(2).ToString();
                                // Each icon shows norm when the value is true and no_signal when
                                // it is false. Digital inputs map 1 and 2 to A1 and A2, 3 to IGN,
                                // 4 to 7 to D3 to D6, 8 to ERA and 9 to AF. Digital outputs map 1
                                // to 3 to O1 to O3 and 4 to MUTE.
                                if (this.tp.IOData.getDigitInputValue(1))
                                {
                                    this.A1_pictureBox.Image = Resources.norm;
                                }
                                else
                                {
                                    this.A1_pictureBox.Image = Resources.no_signal;
                                }
                                if (this.tp.IOData.getDigitInputValue(2))
                                {
                                    this.A2_pictureBox.Image = Resources.norm;
                                }
                                else
                                {
                                    this.A2_pictureBox.Image = Resources.no_signal;
                                }
                                if (this.tp.IOData.getDigitInputValue(4))
                                {
                                    this.D3_pictureBox.Image = Resources.norm;
                                }
                                else
                                {
                                    this.D3_pictureBox.Image = Resources.no_signal;
                                }
                                if (this.tp.IOData.getDigitInputValue(5))
                                {
                                    this.D4_pictureBox.Image = Resources.norm;
                                }
                                else
                                {
                                    this.D4_pictureBox.Image = Resources.no_signal;
                                }
                                if (this.tp.IOData.getDigitInputValue(6))
                                {
                                    this.D5_pictureBox.Image = Resources.norm;
                                }
                                else
                                {
                                    this.D5_pictureBox.Image = Resources.no_signal;
                                }
                                if (this.tp.IOData.getDigitInputValue(7))
                                {
                                    this.D6_pictureBox.Image = Resources.norm;
                                }
                                else
                                {
                                    this.D6_pictureBox.Image = Resources.no_signal;
                                }
                                if (this.tp.IOData.getDigitInputValue(3))
                                {
                                    this.IGN_pictureBox.Image = Resources.norm;
                                }
                                else
                                {
                                    this.IGN_pictureBox.Image = Resources.no_signal;
                                }
                                if (this.tp.IOData.getDigitInputValue(8))
                                {
                                    this.ERA_PictureBox.Image = Resources.norm;
                                }
                                else
                                {
                                    this.ERA_PictureBox.Image = Resources.no_signal;
                                }
                                if (this.tp.IOData.getDigitInputValue(9))
                                {
                                    this.AF_pictureBox.Image = Resources.norm;
                                }
                                else
                                {
                                    this.AF_pictureBox.Image = Resources.no_signal;
                                }
                                if (this.tp.IOData.getDigitOutputValue(1))
                                {
                                    this.O1_pictureBox.Image = Resources.norm;
                                }
                                else
                                {
                                    this.O1_pictureBox.Image = Resources.no_signal;
                                }
                                if (this.tp.IOData.getDigitOutputValue(2))
                                {
                                    this.O2_pictureBox.Image = Resources.norm;
                                }
                                else
                                {
                                    this.O2_pictureBox.Image = Resources.no_signal;
                                }
                                if (this.tp.IOData.getDigitOutputValue(3))
                                {
                                    this.O3_pictureBox.Image = Resources.norm;
                                }
                                else
                                {
                                    this.O3_pictureBox.Image = Resources.no_signal;
                                }
                                if (this.tp.IOData.getDigitOutputValue(4))
                                {
                                    this.MUTE_pictureBox.Image = Resources.norm;
                                }
                                else
                                {
                                    this.MUTE_pictureBox.Image = Resources.no_signal;
                                }
                                if (this.tp.ExtendedData != null)
                                {
                                    // Counters 1 to 4 go to the D3 to D6 boxes, matching the icon
                                    // order above.
                                    this.D3_textBox.Text = this.tp.ExtendedData.getCounter(1).ToString();
                                    this.D4_textBox.Text = this.tp.ExtendedData.getCounter(2).ToString();
                                    this.D5_textBox.Text = this.tp.ExtendedData.getCounter(3).ToString();
                                    this.D6_textBox.Text = this.tp.ExtendedData.getCounter(4).ToString();
                                    // The key value is shown only when it is above zero, in
                                    // decimal and in hex; otherwise both boxes are cleared.
                                    if (this.tp.ExtendedData.getRFID1() > 0L)
                                    {
                                        this.onewiredec_textBox.Text = this.tp.ExtendedData.getRFID1().ToString();
                                        this.onewirehex_textBox.Text = this.tp.ExtendedData.getRFID1().ToString("X2");
                                    }
                                    else
                                    {
                                        this.onewiredec_textBox.Text = "";
                                        this.onewirehex_textBox.Text = "";
                                    }
                                }
                                // Without a GSM section, the signal boxes keep their old text.
                                if (this.tp.GSMData != null)
                                {
                                    this.GSMLevel_textBox.Text = this.tp.GSMData.GSMStrength.ToString();
                                    this.WiFiLevel_textBox.Text = this.tp.GSMData.WiFiStrength.ToString();
                                }
                                if (this.tp.ExtendedData != null)
                                {
                                    // Channels 1 to 8 fill LLS1 to LLS8, and a value of -1 from
                                    // getDUTstrelaD232 clears that channel's box.
                                    if (this.tp.ExtendedData.getDUTstrelaD232(1) != -1)
                                    {
                                        this.LLS1_textBox.Text = this.tp.ExtendedData.getDUTstrelaD232(1).ToString();
                                    }
                                    else
                                    {
                                        this.LLS1_textBox.Text = "";
                                    }
                                    if (this.tp.ExtendedData.getDUTstrelaD232(2) != -1)
                                    {
                                        this.LLS2_textBox.Text = this.tp.ExtendedData.getDUTstrelaD232(2).ToString();
                                    }
                                    else
                                    {
                                        this.LLS2_textBox.Text = "";
                                    }
                                    if (this.tp.ExtendedData.getDUTstrelaD232(3) != -1)
                                    {
                                        this.LLS3_textBox.Text = this.tp.ExtendedData.getDUTstrelaD232(3).ToString();
                                    }
                                    else
                                    {
                                        this.LLS3_textBox.Text = "";
                                    }
                                    if (this.tp.ExtendedData.getDUTstrelaD232(4) != -1)
                                    {
                                        this.LLS4_textBox.Text = this.tp.ExtendedData.getDUTstrelaD232(4).ToString();
                                    }
                                    else
                                    {
                                        this.LLS4_textBox.Text = "";
                                    }
                                    if (this.tp.ExtendedData.getDUTstrelaD232(5) != -1)
                                    {
                                        this.LLS5_textBox.Text = this.tp.ExtendedData.getDUTstrelaD232(5).ToString();
                                    }
                                    else
                                    {
                                        this.LLS5_textBox.Text = "";
                                    }
                                    if (this.tp.ExtendedData.getDUTstrelaD232(6) != -1)
                                    {
                                        this.LLS6_textBox.Text = this.tp.ExtendedData.getDUTstrelaD232(6).ToString();
                                    }
                                    else
                                    {
                                        this.LLS6_textBox.Text = "";
                                    }
                                    if (this.tp.ExtendedData.getDUTstrelaD232(7) != -1)
                                    {
                                        this.LLS7_textBox.Text = this.tp.ExtendedData.getDUTstrelaD232(7).ToString();
                                    }
                                    else
                                    {
                                        this.LLS7_textBox.Text = "";
                                    }
                                    if (this.tp.ExtendedData.getDUTstrelaD232(8) != -1)
                                    {
                                        this.LLS8_textBox.Text = this.tp.ExtendedData.getDUTstrelaD232(8).ToString();
                                    }
                                    else
                                    {
                                        this.LLS8_textBox.Text = "";
                                    }
                                    // Without a CAN block, every CAN box is cleared. With one,
                                    // speed, mileage, hours, fuel counter and RPM are always
                                    // written. The two fuel levels are written only when not -1,
                                    // and getCANnagruzkaOsi(1) only when above zero, so otherwise
                                    // the previous text stays.
                                    Extends_CAN can = this.tp.ExtendedData.getCAN();
                                    if (can != null)
                                    {
                                        this.CAN_Speed_textBox.Text = can.Speed.ToString();
                                        this.CANmileage_textBox.Text = can.Probeg.ToString();
                                        this.CANmotohours_textBox.Text = can.MotoHoursCounter.ToString();
                                        this.CANfuelcount_textBox.Text = can.FuelCounter.ToString();
                                        this.CANrpm_textBox.Text = can.RPM.ToString();
                                        if (can.getCANfuel(1) != -1.0)
                                        {
                                            this.CANfuellevel1_textBox.Text = can.getCANfuel(1).ToString();
                                        }
                                        if (can.getCANfuel(2) != -1.0)
                                        {
                                            this.CANfuelLevel2_textBox.Text = can.getCANfuel(2).ToString();
                                        }
                                        if (can.getCANnagruzkaOsi(1) > 0.0)
                                        {
                                            this.CAN_Weight_textBox.Text = can.getCANnagruzkaOsi(1).ToString();
                                        }
                                    }
                                    else
                                    {
                                        this.CAN_Speed_textBox.Text = "";
                                        this.CANmileage_textBox.Text = "";
                                        this.CANmotohours_textBox.Text = "";
                                        this.CANfuelcount_textBox.Text = "";
                                        this.CANrpm_textBox.Text = "";
                                        this.CANfuellevel1_textBox.Text = "";
                                        this.CANfuelLevel2_textBox.Text = "";
                                        this.CAN_Weight_textBox.Text = "";
                                    }
                                }
                                else
                                {
                                    // Without extended data, all sensor and CAN boxes are cleared,
                                    // while the D3 to D6 counter boxes and the key boxes keep
                                    // their values.
                                    this.LLS1_textBox.Text = "";
                                    this.LLS2_textBox.Text = "";
                                    this.LLS3_textBox.Text = "";
                                    this.LLS4_textBox.Text = "";
                                    this.LLS5_textBox.Text = "";
                                    this.LLS6_textBox.Text = "";
                                    this.LLS7_textBox.Text = "";
                                    this.LLS8_textBox.Text = "";
                                    this.CAN_Speed_textBox.Text = "";
                                    this.CANmileage_textBox.Text = "";
                                    this.CANmotohours_textBox.Text = "";
                                    this.CANfuelcount_textBox.Text = "";
                                    this.CANrpm_textBox.Text = "";
                                    this.CANfuellevel1_textBox.Text = "";
                                    this.CANfuelLevel2_textBox.Text = "";
                                    this.CAN_Weight_textBox.Text = "";
                                }
                                // Returning here skips the generic decoder.
                                return;
                            }
                            else if (varId == 0x10c)
                            {
                                // ERAM record reply: a status above zero means a record follows,
                                // and the four bytes after the status are its key, used to ask for
                                // the next record.
                                List<byte> recordData = new List<byte>();
                                List<byte> recordKey = new List<byte>();
                                if (packet[index] > 0)
                                {
                                    recordKey.Add(packet[index + 1]);
                                    recordKey.Add(packet[index + 2]);
                                    recordKey.Add(packet[index + 3]);
                                    recordKey.Add(packet[index + 4]);
                                    // The copy runs dataLength - 1 times starting at the status
                                    // byte itself. So recordData[0] is the status and
                                    // recordData[1] to [4] are the key, and the copy stops one
                                    // byte before the last payload byte.
                                    for (int m = 1; m < dataLength; m++)
                                    {
                                        recordData.Add(packet[index]);
                                        index++;
                                    }
                                    // Types 0 and 1 are parsed by parseMSD and type 5 by
                                    // parseLogRec. Records of other types are counted but not
                                    // shown.
                                    if (this.typeERAMRecCB.SelectedIndex == 0)
                                    {
                                        this.parseMSD(recordData);
                                    }
                                    if (this.typeERAMRecCB.SelectedIndex == 1)
                                    {
                                        this.parseMSD(recordData);
                                    }
                                    if (this.typeERAMRecCB.SelectedIndex == 5)
                                    {
                                        this.parseLogRec(recordData);
                                    }
                                    // The next request depends on the mode. A pending stop is
                                    // checked first: it ends the read and clears the flag.
                                    // eram_this_incident_read asks by last_eram_index.
                                    // eram_read_all asks with the type plus 0x80 and the key.
                                    // Otherwise the request uses the type and the key.
                                    int eramReaded = Convert.ToInt32(this.EramRecReaded.Text) + 1;
                                    this.EramRecReaded.Text = eramReaded.ToString();
                                    this.last_eram_index++;
                                    if (this.stop_read_eram)
                                    {
                                        this.stop_read_eram = false;
                                        this.ERAMRecListBox.Items.Add("------------------------------------");
                                        this.ERAMRecListBox.Items.Add("End of Data");
                                        this.stopReadERAMBtn.Visible = false;
                                    }
                                    else if (this.eram_this_incident_read)
                                    {
                                        this.readERAMRec(this.typeERAMRecCB.SelectedIndex, this.last_eram_index);
                                    }
                                    else if (this.eram_read_all)
                                    {
                                        this.readERAMRec(this.typeERAMRecCB.SelectedIndex + 0x80, recordKey);
                                    }
                                    else
                                    {
                                        this.readERAMRec(this.typeERAMRecCB.SelectedIndex, recordKey);
                                    }
                                }
                                else
                                {
                                    // A zero status means there are no more records. The stop
                                    // button is hidden, and no request follows.
                                    this.stopReadERAMBtn.Visible = false;
                                    this.ERAMRecListBox.Items.Add("------------------------------------");
                                    this.ERAMRecListBox.Items.Add("End of Data");
                                }
                                return;
                            }
                            else if (varId == 0x111)
                            {
                                // Track cell reply. A nonzero result is listed and ends the read,
                                // since no further request is sent.
                                if (packet[index] != 0)
                                {
                                    this.TrackListBox.Items.Add("Результат Чтения - " + packet[index].ToString("x2"));
                                }
                                else
                                {
                                    if (this.is_first_record)
                                    {
                                        // The first reply of a cell is its header. Bytes 11 to 14,
                                        // least significant first, are seconds added to the fixed
                                        // epoch to give StartProfile. Byte 7 gives the record
                                        // count, and the offset becomes 8.
                                        this.track_offset_number = 8;
                                        DateTime epoch = new DateTime(0x7da, 1, 1);
                                        this.StartProfile = epoch.AddSeconds((((packet[11] + (packet[12] * 0x100)) + ((packet[13] * 0x100) * 0x100)) + (((packet[14] * 0x100) * 0x100) * 0x100)));
                                        this.profile_cells_count = packet[7];
                                        this.is_first_record = false;
                                    }
                                    else
                                    {
                                        // Later replies hold one record of track_record_size bytes
                                        // starting at byte 7. The offset advances by that size
                                        // before the next request.
                                        this.track_offset_number += this.track_record_size;
                                        str = this.ParseGPSTrack(packet.GetRange(7, this.track_record_size));
                                        this.TrackListBox.Items.Add(str);
                                    }
                                    // A cell is done once the offset reaches track_record_size *
                                    // profile_cells_count + 8; for example, 16-byte records and 10
                                    // records give 168. For cell 4 or -257 this ends the read. Any
                                    // other cell moves to the next cell at offset 0, and the
                                    // TrackRead below then requests that cell's header.
                                    if ((this.track_cell_number == 4) || (this.track_cell_number == -257))
                                    {
                                        if (this.track_offset_number >= ((this.track_record_size * this.profile_cells_count) + 8))
                                        {
                                            return;
                                        }
                                    }
                                    else if (this.track_offset_number >= ((this.track_record_size * this.profile_cells_count) + 8))
                                    {
                                        this.track_cell_number++;
                                        this.track_offset_number = 0;
                                        this.toffset = 0;
                                        this.is_first_record = true;
                                        this.TrackListBox.Items.Add("Начало чтения трека № " + (this.track_cell_number + 1).ToString());
                                    }
                                    this.TrackRead(this.track_cell_number, this.track_offset_number);
                                }
                                return;
                            }
                            else if (varId == 0x113)
                            {
                                // Profile reply: the bytes from just after the id to the end are
                                // written to the main log before anything is decoded.
                                string logLine = "Ответ на команду 'запрос профиля' - ";
                                for (int n = index; n < packet.Count; n++)
                                {
                                    logLine = logLine + packet[n].ToString("x2") + " ";
                                }
                                MainForm.AddToLog(logLine);
                                int readResult = packet[index];
                                // A nonzero result is listed at the top. The code below treats it
                                // as the end of the current cell.
                                if (readResult != 0)
                                {
                                    if (readResult == 0xff)
                                    {
                                        this.ProfileListBox.Items.Insert(0, "Результат Чтения - " + packet[index].ToString("x2"));
                                    }
                                    else
                                    {
                                        this.ProfileListBox.Items.Insert(0, "Результат Чтения - " + packet[index].ToString("x2"));
                                    }
                                }
                                // On success, the first reply sets StartProfile and
                                // profile_cells_count as the track header does and inserts the
                                // still-empty str. Later replies parse profile_record_size bytes
                                // from byte 7. Inserting at index 0 keeps the newest row at the
                                // top.
                                if (readResult == 0)
                                {
                                    if (this.is_first_record)
                                    {
                                        DateTime epoch = new DateTime(0x7da, 1, 1);
                                        this.StartProfile = epoch.AddSeconds((((packet[11] + (packet[12] * 0x100)) + ((packet[13] * 0x100) * 0x100)) + (((packet[14] * 0x100) * 0x100) * 0x100)));
                                        this.profile_cells_count = packet[7];
                                    }
                                    else
                                    {
                                        str = this.ParseProfileRecord(packet.GetRange(7, this.profile_record_size));
                                    }
                                    this.ProfileListBox.Items.Insert(0, str);
                                }
                                // The offset advances by first_profile_record_size after a header
                                // and by profile_record_size after a record, whatever the result
                                // was.
                                if (!this.is_first_record)
                                {
                                    this.profile_offset_number += this.profile_record_size;
                                }
                                else
                                {
                                    this.is_first_record = false;
                                    this.profile_offset_number += this.first_profile_record_size;
                                }
                                // When current_profile_cells_count reaches profile_cells_count,
                                // the next reply is treated as a header again. The count is
                                // incremented only at the end of this method, after the request is
                                // sent, so the reset happens on the reply after the last record.
                                if (this.current_profile_cells_count == this.profile_cells_count)
                                {
                                    this.is_first_record = true;
                                    this.current_profile_cells_count = 0;
                                    this.profile_cells_count = 0;
                                    this.toffset = 0;
                                }
                                // A nonzero result ends the cell. For cell 4 or -257, the whole
                                // load finishes and no request follows. Any other cell resets all
                                // profile counters, moves to the next cell and requests its
                                // header. A zero result keeps reading the current cell.
                                if ((this.profile_cell_number == 4) || (this.profile_cell_number == -257))
                                {
                                    if (readResult != 0)
                                    {
                                        this.ProfileProgressBar.Style = ProgressBarStyle.Blocks;
                                        this.ProfileProgressLabel.Text = "Загрузка завершена";
                                        this.ProfileListBox.Items.Insert(0, "Загрузка завершена");
                                        return;
                                    }
                                }
                                else if (readResult != 0)
                                {
                                    this.profile_cell_number++;
                                    this.profile_offset_number = 0;
                                    this.toffset = 0;
                                    this.profile_number = 0;
                                    this.is_first_record = true;
                                    this.current_profile_cells_count = 0;
                                    this.profile_cells_count = 0;
                                    this.ProfileListBox.Items.Insert(0, "Начало чтения профиля № " + (this.profile_cell_number + 1).ToString());
                                    this.ProfileProgressLabel.Text = "Загрузка профиля № " + (this.profile_cell_number + 1).ToString();
                                }
                                this.ProfileRead(this.profile_cell_number, this.profile_offset_number);
                                if (!this.is_first_record)
                                {
                                    this.current_profile_cells_count++;
                                }
                                return;
                            }
                            else if (varId == 0xcb)
                            {
                                // Test result: the four bytes after the id, least significant
                                // first, form an unsigned value; for example, 01 00 00 80 gives
                                // 0x80000001. No return follows, so the generic decoder below also
                                // runs for this id.
                                uint testResult = (((Convert.ToUInt32(packet[index]) + Convert.ToUInt32(packet[index + 1]) * 0x100) + Convert.ToUInt32(packet[index + 2]) * 0x100 * 0x100) + Convert.ToUInt32(packet[index + 3]) * 0x100 * 0x100 * 0x100);
                                this.ShowTestRes(testResult);
                            }
                            // Generic decoder driven by ConfVar.type. For "s", one char is
                            // appended per byte, and the loop stops after a 0 or 0xFF byte, which
                            // is itself appended. For "b", only the last byte's value is kept.
                            for (int i = 0; i < dataLength; i++)
                            {
                                if (varByID.type == "s")
                                {
                                    str = str + ((char)packet[index]).ToString();
                                    if ((packet[index] == 0) || (packet[index] == 0xff))
                                    {
                                        break;
                                    }
                                }
                                if (varByID.type == "b")
                                {
                                    str = packet[index].ToString();
                                }
                                // "w" is two bytes, least significant first; for example, 34 12
                                // gives 0x1234 = 4660. str is set only once the second byte
                                // arrives, so a one-byte payload leaves it empty.
                                if (varByID.type == "w")
                                {
                                    if (i == 0)
                                    {
                                        wordValue = packet[index];
                                    }
                                    else
                                    {
                                        wordValue += 0x100 * packet[index];
                                        str = wordValue.ToString();
                                    }
                                }
                                // "l" is four bytes, least significant first, and str is set only
                                // after the fourth. longValue is an int, so in the default
                                // unchecked context a top byte of 0x80 or more wraps negative; for
                                // example, 00 00 00 80 shows -2147483648.
                                if (varByID.type == "l")
                                {
                                    if (i == 0)
                                    {
                                        longValue = packet[index];
                                    }
                                    if (i == 1)
                                    {
                                        longValue += 0x100 * packet[index];
                                    }
                                    if (i == 2)
                                    {
                                        longValue += 0x10000 * packet[index];
                                    }
                                    if (i == 3)
                                    {
                                        longValue += 0x1000000 * packet[index];
                                        str = longValue.ToString();
                                    }
                                }
                                index++;
                            }
                            // The decoded text goes into column 1 of the variable's row. A type
                            // not handled above leaves it empty.
                            this.ConfigTableModel.Rows[this.GetIndexVarByID(varId)].Cells[1].Text = str;
                            // Variable 0x108 is also copied into imeiTextBox, and GetResByIMEI
                            // runs when tab 9 is selected.
                            if (varId == 0x108)
                            {
                                this.imeiTextBox.Text = str;
                                if (this.tabControl1.SelectedIndex == 9)
                                {
                                    this.GetResByIMEI();
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any exception is logged with its stack trace and the rest of the packet is
                    // dropped. Examples are a packet too short for the bytes indexed, or a counter
                    // label that is not a number. Transfer state changed before the throw stays
                    // changed, and no follow-up request is sent for that packet.
                    MainForm.AddToLog(ex.ToString());
                }
            }
        }
    }
}
