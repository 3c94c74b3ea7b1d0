using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using Microsoft.VisualBasic;
using WaveInterfaceLib;
using Xunit;

namespace WaveTests
{
    /// <summary>
    /// The interop's event providers and sink helpers, on the stand-in control created as the
    /// program creates it.
    /// </summary>
    public class InteropTests
    {
        [Fact]
        public void WaveInRecordsTheSourceThroughOnOpenAndOnDone()
        {
            Pump.Install();
            // 3001 bytes make three full 882-byte buffers (2646) with 355 left over.
            byte[] source = Pump.Source(3001);
            WaveIn waveIn = (WaveIn)Interaction.CreateObject("WaveInterfaceLib.WaveIn");
            int opened = 0, full = 0, stopped = 0;
            MemoryStream recorded = new MemoryStream();
            // 20 ms at 22050 samples/s is 441 samples, or 882 bytes.
            int length = waveIn.CnvMillisecToBytes(20);
            waveIn.OnOpen += () => opened++;
            waveIn.OnDone += (index, bytes, bStopped) =>
            {
                byte[] data = new byte[bytes];
                waveIn.GetData(data, index, bytes);
                recorded.Write(data, 0, bytes);
                if (bStopped)
                    stopped++;
                else
                {
                    Assert.Equal(length, bytes);
                    full++;
                    // Requeues the same index, as the program does.
                    waveIn.AddBuffer(index, length);
                }
            };

            waveIn.Open();
            waveIn.AddBuffer(0, length);
            waveIn.AddBuffer(1, length);
            waveIn.Start();
            // Integer division: 3001 / 882 = 3 full buffers.
            Pump.Until(() => full == source.Length / length);
            waveIn.Stop();
            // Both queued buffers come back stopped, one holding the last 355 bytes and the other
            // none, so recorded ends up with all 3001 bytes in order.
            Pump.Until(() => stopped == 2);
            waveIn.Close();

            Assert.Equal(882, length);
            Assert.Equal(1, opened);
            Assert.Equal(source, recorded.ToArray());
        }

        [Fact]
        public void WaveOutReportsEachPlayedBuffer()
        {
            Pump.Install();
            string sink = Pump.Sink();
            WaveOut waveOut = (WaveOut)Interaction.CreateObject("WaveInterfaceLib.WaveOut");
            List<string> done = new List<string>();
            waveOut.OnDone += (index, bStopped) => done.Add(index + ":" + bStopped);

            waveOut.Open();
            waveOut.SetData(new byte[] { 1, 2, 3 }, 4, 3);
            waveOut.SetData(new byte[] { 5, 6 }, 7, 2);
            // Queued in the opposite order to SetData; OnDone and the sink follow the queue order,
            // not the index.
            waveOut.AddBuffer(7, 2);
            waveOut.AddBuffer(4, 3);
            Pump.Until(() => done.Count == 2);
            waveOut.Close();

            Assert.Equal(new[] { "7:False", "4:False" }, done);
            Assert.Equal(new byte[] { 5, 6, 1, 2, 3 }, File.ReadAllBytes(sink));
        }

        [Fact]
        public void RemovingOneHandlerLeavesTheOthers()
        {
            Pump.Install();
            Pump.Source(10);
            WaveIn waveIn = (WaveIn)Interaction.CreateObject("WaveInterfaceLib.WaveIn");
            int first = 0, second = 0, closed = 0;
            _DWaveInEvents_OnOpenEventHandler firstHandler = () => first++;
            // Removing a handler that was never added must not stop the later OnClose handler from
            // counting.
            waveIn.OnClose -= () => closed++;
            waveIn.OnOpen += firstHandler;
            waveIn.OnOpen += () => second++;
            waveIn.OnClose += () => closed++;
            waveIn.Open();
            waveIn.Close();
            // Events are posted in the order they happen, so once OnClose has arrived, OnOpen has
            // run too.
            Pump.Until(() => closed == 1);

            waveIn.OnOpen -= firstHandler;
            // A new lambda is a different delegate, so this matches nothing; first stays at 1
            // while second reaches 2.
            waveIn.OnOpen -= () => first++;
            waveIn.Open();
            waveIn.Close();
            Pump.Until(() => closed == 2);

            Assert.Equal(1, first);
            Assert.Equal(2, second);
        }

        [Fact]
        public void OpenWithoutASourceFailsWithCannotOpenDevice()
        {
            // With the variable cleared, Open throws before any event is posted, so no pump is
            // needed.
            Environment.SetEnvironmentVariable("WAVEIN_SOURCE", null);
            WaveIn waveIn = (WaveIn)Interaction.CreateObject("WaveInterfaceLib.WaveIn");

            COMException error = Assert.Throws<COMException>(() => waveIn.Open());

            Assert.Equal((int)ErrorConstants.wifErrCannotOpenDevice, error.ErrorCode);
        }
    }
}
