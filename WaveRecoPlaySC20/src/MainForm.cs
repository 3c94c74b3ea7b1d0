/*
 * Records the sound input into a WAV file, or plays one back, by passing four buffers between the
 * window and the WaveIn or WaveOut device. To record, it writes a placeholder header with a data
 * size of 0, queues every buffer and starts the device. Each OnDone appends the returned bytes to
 * the file and requeues that buffer. To play, it checks the header, then queues pieces of the data
 * chunk and refills each buffer as it comes back. In both cases Stop sets stopping so that no
 * buffer is requeued, and the last returned buffer (buffersOut reaching 0) closes the file and the
 * device. fileNumber, dataBytes, buffersOut and stopping are shared by the click handlers and the
 * event handlers.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using WaveInterfaceLib;

namespace WaveRecoPlaySC20
{
    /// <summary>
    /// Records the sound input into the WAV file named in the text box, or plays that file back,
    /// through a few buffers that go round between this window and the device. The label says what
    /// it is doing or what went wrong.
    /// </summary>
    public class MainForm : Form
    {
        /// <summary>
        /// Buffer indices run 0 to 3; the same index is handed back to the device each time its
        /// buffer returns.
        /// </summary>
        private const int BufferCount = 4;
        /// <summary>
        /// In the format Header writes (22050 samples/s, 2 bytes each), 100 ms is 2205 samples, or
        /// 4410 bytes per buffer.
        /// </summary>
        private const int BufferMillisec = 100;
        /// <summary>
        /// The data chunk starts right after these bytes. The RIFF size counts everything after its
        /// own 8-byte id and size field.
        /// </summary>
        private const int HeaderBytes = 44;

        private readonly TextBox fileNameBox = new TextBox();
        private readonly Button recordButton = new Button();
        private readonly Button playButton = new Button();
        private readonly Button stopButton = new Button();
        private readonly Label statusLabel = new Label();
        private readonly WaveIn waveIn;
        private readonly WaveOut waveOut;

        /// <summary>
        /// The VB file number of the WAV file being recorded or played, 0 while none is open.
        /// </summary>
        private int fileNumber;
        /// <summary>
        /// Set after the device opens, from its own millisecond-to-byte conversion.
        /// </summary>
        private int bufferBytes;
        /// <summary>
        /// Buffers handed to the device and not yet back; the file closes once none is out.
        /// </summary>
        private int buffersOut;
        /// <summary>
        /// The data bytes recorded so far, or left to play.
        /// </summary>
        private int dataBytes;
        /// <summary>
        /// Read by both OnDone handlers to stop requeueing; only SetBusy clears it.
        /// </summary>
        private bool stopping;

        /// <summary>
        /// Tests look up the controls by these names, and each button's Name is its text. The
        /// devices are created by ProgID through late binding and cast to the interop interfaces.
        /// </summary>
        public MainForm()
        {
            Text = "WaveRecoPlay";
            ClientSize = new System.Drawing.Size(360, 105);
            fileNameBox.Name = "FileName";
            fileNameBox.SetBounds(10, 10, 340, 20);
            statusLabel.Name = "Status";
            statusLabel.SetBounds(10, 75, 340, 20);
            Controls.Add(fileNameBox);
            Controls.Add(statusLabel);
            AddButton(recordButton, "Record", 10, Record_Click);
            AddButton(playButton, "Play", 100, Play_Click);
            AddButton(stopButton, "Stop", 190, Stop_Click);
            SetBusy(false, "Ready.");

            waveIn = (WaveIn)Interaction.CreateObject("WaveInterfaceLib.WaveIn");
            waveOut = (WaveOut)Interaction.CreateObject("WaveInterfaceLib.WaveOut");
            waveIn.OnDone += WaveIn_OnDone;
            waveOut.OnDone += WaveOut_OnDone;
        }

        private void AddButton(Button button, string text, int left, EventHandler click)
        {
            button.Name = text;
            button.Text = text;
            button.SetBounds(left, 40, 80, 25);
            button.Click += click;
            Controls.Add(button);
        }

        /// <summary>
        /// Every change between idle and busy resets stopping, so a new recording or playback never
        /// starts out stopping. Stop is enabled only while busy.
        /// </summary>
        private void SetBusy(bool busy, string status)
        {
            stopping = false;
            recordButton.Enabled = !busy;
            playButton.Enabled = !busy;
            stopButton.Enabled = busy;
            statusLabel.Text = status;
        }

        /// <summary>
        /// Only sets the status; callers return at once, before any file or device is touched.
        /// </summary>
        private bool HasFileName()
        {
            if (fileNameBox.Text == "")
                statusLabel.Text = "No file name.";
            return fileNameBox.Text != "";
        }

        /// <summary>
        /// A 16-bit mono PCM header at 22050 samples/s for dataSize bytes of data.
        /// </summary>
        private static Declares.WAVEFILEHEADER Header(int dataSize)
        {
            Declares.WAVEFILEHEADER header = new Declares.WAVEFILEHEADER();
            header.ckidRIFF = "RIFF";
            // For 20001 data bytes this gives 44 - 8 + 20001 = 20037.
            header.ckSizeRIFF = HeaderBytes - 8 + dataSize;
            header.fccType = "WAVE";
            header.ckidFmt = "fmt ";
            header.ckSizeFmt = 16;
            header.WaveFmt.wf.wFormatTag = Declares.WAVE_FORMAT_PCM;
            header.WaveFmt.wf.nChannels = (short)ChannelsConstants.wifMono;
            header.WaveFmt.wf.nSamplesPerSec = (int)SamplesPerSecConstants.wifSPS22kHz;
            header.WaveFmt.wBitsPerSample = (short)BitsPerSampleConstants.wifBPS16Bit;
            // 1 channel * 16 bits / 8 = 2 bytes per sample frame, so nAvgBytesPerSec becomes 22050
            // * 2 = 44100.
            header.WaveFmt.wf.nBlockAlign = (short)(header.WaveFmt.wf.nChannels * header.WaveFmt.wBitsPerSample / 8);
            header.WaveFmt.wf.nAvgBytesPerSec = header.WaveFmt.wf.nSamplesPerSec * header.WaveFmt.wf.nBlockAlign;
            header.ckidData = "data";
            header.ckSizeData = dataSize;
            return header;
        }

        /// <summary>
        /// Opens a device; when it cannot be opened, closes the WAV file and says why.
        /// </summary>
        private bool OpenDevice(Action open)
        {
            // Only a COMException is caught; any other exception leaves the file open.
            try
            {
                open();
                return true;
            }
            catch (COMException ex)
            {
                // The file was opened by the caller; closing it here and returning false lets the
                // caller return before any buffer is queued. The buttons are not changed.
                FileSystem.FileClose(fileNumber);
                fileNumber = 0;
                statusLabel.Text = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Called only once buffersOut has reached 0, so no further data write can follow the file
        /// close.
        /// </summary>
        private void Finish(Action close, string status)
        {
            FileSystem.FileClose(fileNumber);
            fileNumber = 0;
            close();
            SetBusy(false, status);
        }

        private void Record_Click(object sender, EventArgs e)
        {
            if (!HasFileName())
                return;
            // Starts the new recording from no file at all.
            File.Delete(fileNameBox.Text);
            fileNumber = FileSystem.FreeFile();
            FileSystem.FileOpen(fileNumber, fileNameBox.Text, OpenMode.Binary, OpenAccess.Write);
            // Record position 1 is the file's first byte in VB file I/O. The placeholder takes the
            // first HeaderBytes bytes, and later writes without a position follow it.
            FileSystem.FilePut(fileNumber, Header(0), 1);
            if (!OpenDevice(waveIn.Open))
                return;
            dataBytes = 0;
            bufferBytes = waveIn.CnvMillisecToBytes(BufferMillisec);
            for (short index = 0; index < BufferCount; index++)
                waveIn.AddBuffer(index, bufferBytes);
            // Every index from 0 to 3 is now with the device.
            buffersOut = BufferCount;
            waveIn.Start();
            SetBusy(true, "Recording...");
        }

        /// <summary>
        /// A returned buffer is written out before anything else, so bytes recorded up to a Stop
        /// still reach the file. During a stop, buffers come back one at a time, and only the last
        /// one rewrites the header and finishes.
        /// </summary>
        private void WaveIn_OnDone(short BufferIndex, int BytesRecorded, bool bStopped)
        {
            buffersOut--;
            if (BytesRecorded > 0)
            {
                byte[] data = new byte[BytesRecorded];
                waveIn.GetData(data, BufferIndex, BytesRecorded);
                // With no position given, the bytes are written at the current position, right
                // after the previous buffer's data.
                FileSystem.FilePut(fileNumber, data);
                dataBytes += BytesRecorded;
            }
            if (!stopping)
            {
                waveIn.AddBuffer(BufferIndex, bufferBytes);
                buffersOut++;
            }
            else if (buffersOut == 0)
            {
                // Overwrites the placeholder in place with the final sizes.
                FileSystem.FilePut(fileNumber, Header(dataBytes), 1);
                Finish(waveIn.Close, "Recorded " + dataBytes + " bytes.");
            }
        }

        private void Play_Click(object sender, EventArgs e)
        {
            if (!HasFileName())
                return;
            if (!File.Exists(fileNameBox.Text))
            {
                statusLabel.Text = "No such file: " + fileNameBox.Text;
                return;
            }
            fileNumber = FileSystem.FreeFile();
            FileSystem.FileOpen(fileNumber, fileNameBox.Text, OpenMode.Binary, OpenAccess.Read);
            // Boxed as ValueType because FileGet fills a struct through a ref ValueType; it is
            // cast back below.
            ValueType read = new Declares.WAVEFILEHEADER();
            // A file shorter than the header is not read at all. The default header then has no
            // "RIFF" id and is refused below.
            if (FileSystem.LOF(fileNumber) >= HeaderBytes)
                FileSystem.FileGet(fileNumber, ref read, 1);
            Declares.WAVEFILEHEADER header = (Declares.WAVEFILEHEADER)read;
            // Only the ids and the PCM tag are checked. The file's channels, rate and bits are not
            // compared with the device's format.
            if (header.ckidRIFF != "RIFF" || header.fccType != "WAVE" || header.WaveFmt.wf.wFormatTag != Declares.WAVE_FORMAT_PCM)
            {
                FileSystem.FileClose(fileNumber);
                fileNumber = 0;
                statusLabel.Text = "Not a PCM WAV file: " + fileNameBox.Text;
                return;
            }
            if (!OpenDevice(waveOut.Open))
                return;
            // Plays the size the data chunk declares, not whatever follows in the file.
            dataBytes = header.ckSizeData;
            bufferBytes = waveOut.CnvMillisecToBytes(BufferMillisec);
            buffersOut = 0;
            SetBusy(true, "Playing...");
            // Queues up to four pieces, fewer if the data runs out. For 5000 data bytes and
            // 4410-byte buffers, it queues 4410 then 590, so only two buffers go out.
            for (short index = 0; index < BufferCount && dataBytes > 0; index++)
                PlayNext(index);
            // An empty data chunk queues nothing, so no OnDone would ever arrive to finish.
            if (buffersOut == 0)
                Finish(waveOut.Close, "Played.");
        }

        /// <summary>
        /// Reads the next piece of the data chunk into buffer index and queues it.
        /// </summary>
        private void PlayNext(short index)
        {
            // Callers make sure dataBytes > 0. The header read left the file position just after
            // the header, so successive reads walk through the data chunk in order.
            Array data = new byte[Math.Min(bufferBytes, dataBytes)];
            FileSystem.FileGet(fileNumber, ref data);
            waveOut.SetData(data, index, data.Length);
            waveOut.AddBuffer(index, data.Length);
            dataBytes -= data.Length;
            buffersOut++;
        }

        /// <summary>
        /// The returned index is refilled while data remains. Otherwise the handler waits for the
        /// last buffer out: with two out and no data left, the first return leaves 1 and the second
        /// reaches 0 and finishes.
        /// </summary>
        private void WaveOut_OnDone(short BufferIndex, bool bStopped)
        {
            buffersOut--;
            if (!stopping && dataBytes > 0)
                PlayNext(BufferIndex);
            else if (buffersOut == 0)
                Finish(waveOut.Close, stopping ? "Stopped." : "Played.");
        }

        private void Stop_Click(object sender, EventArgs e)
        {
            // Set before Stop so that the buffers the device returns are not requeued. QueryOpen
            // tells whether a recording or a playback is running.
            stopping = true;
            if (waveIn.QueryOpen())
                waveIn.Stop();
            else
                waveOut.Stop();
        }
    }
}
