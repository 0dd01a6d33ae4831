/*
 * Checks that loadXML reports a voice file whose sample rate is not 8 kHz as an error text.
 */
using System;
using System.IO;
using NAudio.Wave;
using SELVOMEX;
using Xunit;

public class VoiceMessagesTests
{
    static void Wav(string path, int rate, int samples, short first)
    {
        // Writes 16-bit mono samples at the given rate, counting up from first.
        using (var w = new WaveFileWriter(path, new WaveFormat(rate, 16, 1)))
            for (int i = 0; i < samples; i++) w.Write(BitConverter.GetBytes((short)(first + i)), 0, 2);
    }

    [Fact]
    public void LoadXml_WrongRateIsAnErrorText()
    {
        string d = UI.TempDir();
        Wav(Path.Combine(d, "a.wav"), 16000, 10, 0);
        File.WriteAllText(Path.Combine(d, "v.xml"), "<voices><voice lat=\"1\" lon=\"1\" voice_file=\"a.wav\" prefix=\"\"/></voices>");

        string res = new voiceMessages().loadXML(Path.Combine(d, "v.xml"));

        Assert.Contains("a.wav", res);
        // The text names the file and the required 8 kHz rate.
        Assert.Contains("8кГц", res);
    }
}
