/*
 * Checks that AxWaveIn raises OnOpen and OnDone with itself as sender when its event multicaster
 * is advised on the control's connection point, as a Windows Forms host would do.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices.ComTypes;
using AxWaveInterfaceLib;
using Microsoft.VisualBasic;
using WaveInterfaceLib;
using Xunit;

namespace WaveTests
{
    public class AxWaveInTests
    {
        [Fact]
        public void AxWaveInRaisesTheControlsEventsWithItselfAsSender()
        {
            Pump.Install();
            // 1000 bytes fill the first 600-byte buffer and leave 400 for the second.
            Pump.Source(1000);
            AxWaveIn axWaveIn = new AxWaveIn();
            WaveIn waveIn = (WaveIn)Interaction.CreateObject("WaveInterfaceLib.WaveIn");
            // The ActiveX host's part on Windows: the multicaster advised on the control's events.
            Guid events = typeof(_DWaveInEvents).GUID;
            IConnectionPoint point;
            ((IConnectionPointContainer)waveIn).FindConnectionPoint(ref events, out point);
            int cookie;
            point.Advise(new AxWaveInEventMulticaster(axWaveIn), out cookie);
            List<object> senders = new List<object>();
            List<string> done = new List<string>();
            axWaveIn.OnOpen += (sender, e) => senders.Add(sender);
            axWaveIn.OnDone += (sender, e) =>
            {
                senders.Add(sender);
                done.Add(e.bufferIndex + ":" + e.bytesRecorded + ":" + e.bStopped);
            };

            waveIn.Open();
            waveIn.AddBuffer(3, 600);
            waveIn.AddBuffer(5, 600);
            // The second buffer waits, partly filled, because the source is used up.
            waveIn.Start();
            Pump.Until(() => done.Count == 1);
            // Stop returns the waiting buffer with its 400 bytes and bStopped set, giving
            // "5:400:True".
            waveIn.Stop();
            Pump.Until(() => done.Count == 2);
            waveIn.Close();

            // Three senders: one OnOpen and two OnDone. OnClose has no handler here.
            Assert.Equal(new object[] { axWaveIn, axWaveIn, axWaveIn }, senders);
            Assert.Equal(new[] { "3:600:False", "5:400:True" }, done);
        }
    }
}
