/*
 * Drives MainForm only through its named controls: it clicks buttons with PerformClick, sets the
 * file name and pumps messages until the status label shows the expected text. One test records a
 * source into a WAV file, checks every header field and plays the file back in full and then
 * stopped; the other checks the refusals of Play.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WaveRecoPlaySC20;
using Xunit;

namespace WaveTests
{
    /// <summary>
    /// The program's jobs, through its main window and the stand-in devices beside it.
    /// </summary>
    public class MainFormTests
    {
        /// <summary>
        /// The context is installed before the form exists, so the devices it opens later post
        /// their events to this thread.
        /// </summary>
        private static MainForm Show(string fileName)
        {
            Pump.Install();
            MainForm form = new MainForm();
            form.Show();
            form.Controls["FileName"].Text = fileName;
            return form;
        }

        private static void Click(MainForm form, string button)
        {
            ((Button)form.Controls[button]).PerformClick();
        }

        private static string Status(MainForm form)
        {
            return form.Controls["Status"].Text;
        }

        [Fact]
        public void RecordsTheSourceIntoAWavFileAndPlaysItBack()
        {
            // 20001 bytes is four 4410-byte buffers plus 2361, so the last piece is partial in
            // both directions.
            byte[] source = Pump.Source(20001);
            string sink = Pump.Sink();
            string wav = Path.GetTempFileName();
            using (MainForm form = Show(wav))
            {
                Click(form, "Record");
                Stopwatch watch = Stopwatch.StartNew();
                // Pumps for 300 ms so the whole source is recorded before Stop.
                Pump.Until(() => watch.ElapsedMilliseconds > 300);
                Click(form, "Stop");
                Pump.Until(() => Status(form) == "Recorded 20001 bytes.");

                byte[] file = File.ReadAllBytes(wav);
                BinaryReader header = new BinaryReader(new MemoryStream(file));
                Assert.Equal("RIFF", new string(header.ReadChars(4)));
                // 36 is HeaderBytes minus the 8-byte RIFF id and size field.
                Assert.Equal(36 + 20001, header.ReadInt32());
                Assert.Equal("WAVEfmt ", new string(header.ReadChars(8)));
                Assert.Equal(16, header.ReadInt32());
                // PCM tag 1 and one channel, then 22050 samples/s and 44100 bytes/s, then a block
                // align of 2 and 16 bits.
                Assert.Equal(new short[] { 1, 1 }, new[] { header.ReadInt16(), header.ReadInt16() });
                Assert.Equal(new[] { 22050, 44100 }, new[] { header.ReadInt32(), header.ReadInt32() });
                Assert.Equal(new short[] { 2, 16 }, new[] { header.ReadInt16(), header.ReadInt16() });
                Assert.Equal("data", new string(header.ReadChars(4)));
                Assert.Equal(20001, header.ReadInt32());
                // The data chunk holds the source exactly, right after the 44-byte header.
                Assert.Equal(source, file.Skip(44).ToArray());

                Click(form, "Play");
                Pump.Until(() => Status(form) == "Played.");
                // Only the data chunk reaches the sink, not the header.
                Assert.Equal(source, File.ReadAllBytes(sink));

                Click(form, "Play");
                // Stop comes before any posted event is pumped, so no piece is written to the sink
                // that Open emptied.
                Click(form, "Stop");
                Pump.Until(() => Status(form) == "Stopped.");
                Assert.Empty(File.ReadAllBytes(sink));
            }
        }

        [Fact]
        public void RefusesWhatIsNoWavFileAndPlaysNothing()
        {
            string sink = Pump.Sink();
            // One byte in the sink shows afterwards that WaveOut was never opened, since Open
            // would empty it.
            File.WriteAllBytes(sink, new byte[] { 9 });
            string text = Path.GetTempFileName();
            // Starts with "RIFF" and is longer than 44 bytes, so the header is read and then fails
            // the WAVE check.
            File.WriteAllText(text, "RIFF, but no WAVE file at all: a text of more than forty-four bytes.");
            using (MainForm form = Show(""))
            {
                Click(form, "Play");
                Assert.Equal("No file name.", Status(form));

                form.Controls["FileName"].Text = text + ".missing";
                Click(form, "Play");
                Assert.Equal("No such file: " + text + ".missing", Status(form));

                form.Controls["FileName"].Text = text;
                Click(form, "Play");
                Assert.Equal("Not a PCM WAV file: " + text, Status(form));
            }
            Assert.Equal(new byte[] { 9 }, File.ReadAllBytes(sink));
        }
    }
}
