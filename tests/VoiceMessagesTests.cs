using System;
using System.IO;
using NAudio.Wave;
using SELVOMEX;
using Xunit;

public class VoiceMessagesTests
{
    static string Dir()
    {
        string d = Path.Combine(Path.GetTempPath(), "vm_" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(d);
        return d;
    }

    static void Wav(string path, int rate, int samples, short first)
    {
        using (var w = new WaveFileWriter(path, new WaveFormat(rate, 16, 1)))
            for (int i = 0; i < samples; i++) w.Write(BitConverter.GetBytes((short)(first + i)), 0, 2);
    }

    [Fact]
    public void LoadXml_PutsPrefixesFirstAndPadsPcm()
    {
        string d = Dir();
        Wav(Path.Combine(d, "pre.wav"), 8000, 100, 1000);   // 200 bytes -> 320
        Wav(Path.Combine(d, "a.wav"), 8000, 160, 2000);     // 320 bytes -> 640
        File.WriteAllText(Path.Combine(d, "v.xml"),
            "<voices><voice lat=\"90\" lon=\"0\" radius=\"0\" dir=\"1F\" route_mask=\"3\" voice_file=\"a.wav\" prefix=\"pre.wav\"/>" +
            "<voice lat=\"0\" lon=\"45\" radius=\"10\" dir=\"0\" route_mask=\"FF\" voice_file=\"a.wav\"/></voices>");
        var vm = new voiceMessages();

        Assert.Equal("", vm.loadXML(Path.Combine(d, "v.xml")));

        byte[] b = vm.bytes.ToArray();
        int head = 4 * 20;                                  // prefix, two messages, end record
        Assert.Equal(head + 320 + 640, b.Length);
        // record 0: the prefix, at the first audio byte
        Assert.Equal((uint)head, BitConverter.ToUInt32(b, 8));
        Assert.Equal(320u, BitConverter.ToUInt32(b, 12));
        Assert.Equal(new byte[] { 255, 255, 255, 255 }, new[] { b[16], b[17], b[18], b[19] });
        // record 1: radius 0 becomes 255, dir hex, prefix id 0, lat in radians
        Assert.Equal((float)(Math.PI / 2), BitConverter.ToSingle(b, 20), 4);
        Assert.Equal((uint)(head + 320), BitConverter.ToUInt32(b, 28));
        Assert.Equal(640u, BitConverter.ToUInt32(b, 32));
        Assert.Equal(new byte[] { 255, 0x1F, 0, 3 }, new[] { b[36], b[37], b[38], b[39] });
        // record 2: the same file is stored once; no prefix
        Assert.Equal((uint)(head + 320), BitConverter.ToUInt32(b, 48));
        Assert.Equal(new byte[] { 10, 0, 255, 0xFF }, new[] { b[56], b[57], b[58], b[59] });
        // end record
        Assert.True(float.IsNaN(BitConverter.ToSingle(b, 60)));
        Assert.Equal((uint)b.Length, BitConverter.ToUInt32(b, 68));
        Assert.Equal(0xFFFFFFFFu, BitConverter.ToUInt32(b, 72));
        // PCM: samples as written, then zero padding to the block
        Assert.Equal(1000, BitConverter.ToInt16(b, head));
        Assert.Equal(1099, BitConverter.ToInt16(b, head + 198));
        Assert.Equal(0, BitConverter.ToInt16(b, head + 200));
        Assert.Equal(2000, BitConverter.ToInt16(b, head + 320));
        Assert.Equal(0, BitConverter.ToInt16(b, head + 320 + 320));
    }

    [Fact]
    public void LoadXml_WrongRateIsAnErrorText()
    {
        string d = Dir();
        Wav(Path.Combine(d, "a.wav"), 16000, 10, 0);
        File.WriteAllText(Path.Combine(d, "v.xml"), "<voices><voice lat=\"1\" lon=\"1\" voice_file=\"a.wav\" prefix=\"\"/></voices>");

        string res = new voiceMessages().loadXML(Path.Combine(d, "v.xml"));

        Assert.Contains("a.wav", res);
        Assert.Contains("8кГц", res);
    }
}
