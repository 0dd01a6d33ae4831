/*
 * Builds a binary image of voice prompts from an XML list: each voice element becomes a record,
 * each distinct prefix file becomes an extra record placed first, and the WAV audio is appended
 * after a table of 20-byte record headers. loadXML clears and refills the public lists, then
 * writes the header table last, once every audio address is known. It returns an empty string on
 * success or an error text at the first failure, leaving the lists partly filled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Xml;
using NAudio.Wave;

namespace SELVOMEX
{
    class voiceMessages
    {
        public List<TVoiceMsg> voiceMsgs = new List<TVoiceMsg>();
        public List<TVoiceMsg> prefixes = new List<TVoiceMsg>();

        public List<byte> bytes = new List<byte>();

        public List<string> prefix_files = new List<string>();

        public string loadXML(string filename)
        {
            voiceMsgs.Clear();
            bytes.Clear();

            // After a load, voiceMsgs and prefixes are one list object; a fresh list keeps new
            // prefix records out of the list just cleared as voiceMsgs.
            prefixes = new List<TVoiceMsg>();
            prefix_files.Clear();
            XmlDocument doc = new XmlDocument();
            XmlNodeList voices;
            UInt32 addr;
            int indx;
            TVoiceMsg endRecord;

            try { doc.Load(filename); } catch (Exception ex) { return ex.ToString(); }
            voices = doc.GetElementsByTagName("voice");
            for (int i=0;i<voices.Count;i++)
            {
                TVoiceMsg msg = new TVoiceMsg();

                foreach (XmlAttribute att in voices[i].Attributes)
                {
                    try
                    {
                        if (att.Name == "lat")
                        {
                            // A decimal point or comma reads the same in every culture.
                            msg.lat = float.Parse(att.Value.Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture);
                            // Degrees are stored as radians, e.g. 90 becomes about 1.5708.
                            msg.lat = msg.lat * (float)(Math.PI / 180.0f);
                        }
                        if (att.Name == "lon")
                        {
                            msg.lon = float.Parse(att.Value.Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture);
                            msg.lon = msg.lon * (float)(Math.PI / 180.0f);
                        }
                        if (att.Name == "radius") msg.radius = Convert.ToByte(att.Value);
                        // Checked after every attribute, so a radius of 0, parsed or not yet set,
                        // ends up as 255.
                        if (msg.radius == 0) msg.radius = 255;
                        // dir and route_mask are read as hexadecimal, e.g. "1F" gives 31.
                        if (att.Name == "dir") msg.dir = Convert.ToByte(att.Value, 16);
                        if (att.Name == "route_mask") msg.route_mask = Convert.ToByte(att.Value, 16);
                        if (att.Name == "voice_file") msg.voice_file = att.Value;
                        if (att.Name == "prefix") msg.prefix_file = att.Value;
                    }
                    catch (Exception ex) { return "Ошибка разбора строки "+ i.ToString() + " XML файла - " + ex.ToString(); }
                }   
                voiceMsgs.Add(msg);
            }

            foreach (TVoiceMsg msg in voiceMsgs)
            {
                if (string.IsNullOrEmpty(msg.prefix_file))
                {
                    // 255 marks a record with no prefix.
                    msg.prefix_id = 255;
                }
                else
                {
                    if (!prefix_files.Contains(msg.prefix_file))
                    {
                        prefix_files.Add(msg.prefix_file);
                        // The id is the prefix's position in prefix_files, which matches its
                        // position in the final list because prefix records go first; e.g.
                        // prefixes A, none, A, B give ids 0, 255, 0, 1.
                        msg.prefix_id = (Byte)(prefix_files.Count - 1);
                        TVoiceMsg pref = new TVoiceMsg();
                        pref.lat = 0;
                        pref.lon = 0;
                        pref.radius = 255;
                        pref.dir = 255;
                        pref.voice_file = msg.prefix_file;
                        pref.route_mask = 255;
                        pref.prefix_id = 255;
                        prefixes.Add(pref);
                    }
                    else
                    {
                        msg.prefix_id = (Byte)prefix_files.IndexOf(msg.prefix_file);
                    }
                }
            }
            prefixes.AddRange(voiceMsgs);
            voiceMsgs = prefixes;

            //------------ заголовок файла: по 20 байт на каждое сообщение и на завершающую запись
            for (addr=0;addr< (voiceMsgs.Count+1)*20; addr++)
            {
                // Leaves addr equal to the table size, so the first audio starts right after it;
                // with 3 records plus the end record, 80 zero bytes are reserved and audio begins
                // at 80.
                bytes.Add(0);
            }
            //---------

            indx = 0;
            foreach (TVoiceMsg msg in voiceMsgs)
            {
                bool dup = false;
                // A record whose file already appeared earlier reuses that record's addr and len,
                // so each distinct file's audio is stored once.
                for (int i = 0; i < indx; i++)
                {
                    if (voiceMsgs[i].voice_file == msg.voice_file)
                    {
                        msg.addr = voiceMsgs[i].addr;
                        msg.len = voiceMsgs[i].len;
                        dup = true;
                    }
                }
                indx++;
                if (!dup)
                {
                    msg.addr = addr;
                    FileInfo fi = new FileInfo(filename);
                    // WAV names are resolved against the XML file's folder.
                    String dir = fi.Directory.FullName;
                    WaveFileReader wav;
                    try { wav = new WaveFileReader(dir + "\\" + msg.voice_file); } catch (Exception ex) { return "Ошибка открытия файла " + msg.voice_file + " - " + ex.ToString(); }
                    // Only 8 kHz, 16-bit mono input is accepted; the reader is disposed before
                    // returning the error.
                    if (wav.WaveFormat.SampleRate!=8000) { wav.Dispose(); return "Файл " + msg.voice_file + " имеет неверный формат (д.б. 8кГц)"; }
                    if (wav.WaveFormat.BitsPerSample != 16) { wav.Dispose(); return "Файл " + msg.voice_file + " имеет неверный формат (д.б. 16 бит)"; }
                    if (wav.WaveFormat.Channels != 1) { wav.Dispose(); return "Файл " + msg.voice_file + " имеет неверный формат (д.б. mono)"; }
                    // Rounds the data length up to whole 320-byte blocks (160 samples, 20 ms at 8
                    // kHz) and always adds at least one: 1000 bytes gives 1280, and exactly 640
                    // gives 960.
                    int bytes_len = ((int)wav.Length / 320 + 1) * 320;
                    msg.len = Convert.ToUInt32(bytes_len);
                    for (int i = 0; i < bytes_len/2; i++)
                    {
                        // A fresh zeroed buffer each pass means reads past the end of the data
                        // append zeros as padding.
                        byte[] two_bytes=new byte[2];
                        int bytes_read = wav.Read(two_bytes,0,2);
                        if (bytes_read != -1)
                        {
                            bytes.Add(two_bytes[0]);
                            bytes.Add(two_bytes[1]);
                        }
                        else
                        {
                            bytes.Add(0);
                            bytes.Add(0);
                        }
                        // addr counts the bytes appended after the table, so it is the next free
                        // address in the image.
                        addr+=2;
                    }
                    wav.Dispose();
                }
            }
            // The end record fills the extra table slot: NaN coordinates and length 0xFFFFFFFF
            // mark the end, and its addr is the total image size.
            endRecord = new TVoiceMsg();
            endRecord.lat    = float.NaN;
            endRecord.lon    = float.NaN;
            endRecord.addr   = addr;
            endRecord.len    = 0xFFFFFFFF;
            endRecord.dir = 255;
            endRecord.route_mask=255;
            endRecord.prefix_id=255;
            endRecord.radius = 0xFF;
            voiceMsgs.Add(endRecord);
            

            addr = 0;
            indx = 0;

            // Each record overwrites its 20-byte slot in order: lat, lon, addr and len as 4 bytes
            // each in the machine's byte order, then radius, dir, prefix_id and route_mask as
            // single bytes.
            foreach (TVoiceMsg msg in voiceMsgs)
            {


                byte[] b;
                b  = BitConverter.GetBytes(msg.lat);
                bytes[indx] = b[0]; indx++;
                bytes[indx] = b[1]; indx++;
                bytes[indx] = b[2]; indx++;
                bytes[indx] = b[3]; indx++;
                b  = BitConverter.GetBytes(msg.lon);
                bytes[indx] = b[0]; indx++;
                bytes[indx] = b[1]; indx++;
                bytes[indx] = b[2]; indx++;
                bytes[indx] = b[3]; indx++;
                b  = BitConverter.GetBytes(msg.addr);
                bytes[indx] = b[0]; indx++;
                bytes[indx] = b[1]; indx++;
                bytes[indx] = b[2]; indx++;
                bytes[indx] = b[3]; indx++;
                b  = BitConverter.GetBytes(msg.len);
                bytes[indx] = b[0]; indx++;
                bytes[indx] = b[1]; indx++;
                bytes[indx] = b[2]; indx++;
                bytes[indx] = b[3]; indx++;
                bytes[indx] = msg.radius; indx++;
                bytes[indx] = msg.dir; indx++;
                bytes[indx] = msg.prefix_id; indx++;
                bytes[indx] = msg.route_mask; indx++;

            }
            return "";
        }
    }

}
