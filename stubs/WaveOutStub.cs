// Stand-in for the WaveOut ActiveX control and the sound card's output, which these machines lack.
using System;
using System.IO;
using System.Runtime.InteropServices;
using WaveInterfaceLib;

namespace WaveStubs
{
    /// <summary>
    /// Plays into the file named by WAVEOUT_SINK, emptied at Open: queued buffers are appended to
    /// it in order.
    /// </summary>
    [ProgId("WaveInterfaceLib.WaveOut")]
    public class WaveOutStub : StubDevice<_DWaveOutEvents, _DWaveOutEvents_Event>, WaveOut
    {
        public WaveOutStub() : base("WAVEOUT_SINK", FileMode.Create)
        {
        }

        public event _DWaveOutEvents_OnOpenEventHandler OnOpen { add { Events.OnOpen += value; } remove { Events.OnOpen -= value; } }
        public event _DWaveOutEvents_OnCloseEventHandler OnClose { add { Events.OnClose += value; } remove { Events.OnClose -= value; } }
        public event _DWaveOutEvents_OnDoneEventHandler OnDone { add { Events.OnDone += value; } remove { Events.OnDone -= value; } }
        public event _DWaveOutEvents_OnBusyFlagChangeEventHandler OnBusyFlagChange { add { Events.OnBusyFlagChange += value; } remove { Events.OnBusyFlagChange -= value; } }
        public event _DWaveOutEvents_OnPausedFlagChangeEventHandler OnPausedFlagChange { add { Events.OnPausedFlagChange += value; } remove { Events.OnPausedFlagChange -= value; } }

        /// <summary>
        /// Stores at most MaxLen bytes of Data in buffer BufferIndex.
        /// </summary>
        public void SetData(object Data, short BufferIndex, object MaxLen)
        {
            MustBeOpen();
            byte[] data = (byte[])Data;
            Buffer buffer = new Buffer { Index = BufferIndex, Data = new byte[Math.Min(data.Length, Convert.ToInt32(MaxLen))] };
            Array.Copy(data, buffer.Data, buffer.Data.Length);
            buffers[BufferIndex] = buffer;
        }

        public void Restart() { throw new NotSupportedException(); }

        protected override Buffer NewBuffer(short index, int length)
        {
            return new Buffer { Index = index, Data = buffers[index].Data, Count = length };
        }

        protected override void Run()
        {
            while (queue.Count > 0)
            {
                Buffer buffer = queue.Dequeue();
                file.Write(buffer.Data, 0, buffer.Count);
                Fire(sink => Done(sink, buffer, false));
            }
        }

        protected override void Opened(_DWaveOutEvents sink) { sink.OnOpen(); }
        protected override void Closed(_DWaveOutEvents sink) { sink.OnClose(); }
        protected override void Done(_DWaveOutEvents sink, Buffer buffer, bool stopped) { sink.OnDone(buffer.Index, stopped); }
    }
}
