// Stand-in for the WaveIn ActiveX control and the sound card's input, which these machines lack.
using System;
using System.IO;
using System.Runtime.InteropServices;
using WaveInterfaceLib;

namespace WaveStubs
{
    /// <summary>
    /// Records from the raw PCM file named by WAVEIN_SOURCE: after Start, queued buffers are filled
    /// from it in order; once it is used up the rest wait for Stop.
    /// </summary>
    [ProgId("WaveInterfaceLib.WaveIn")]
    public class WaveInStub : StubDevice<_DWaveInEvents, _DWaveInEvents_Event>, WaveIn
    {
        public WaveInStub() : base("WAVEIN_SOURCE", FileMode.Open)
        {
        }

        public event _DWaveInEvents_OnCloseEventHandler OnClose { add { Events.OnClose += value; } remove { Events.OnClose -= value; } }
        public event _DWaveInEvents_OnOpenEventHandler OnOpen { add { Events.OnOpen += value; } remove { Events.OnOpen -= value; } }
        public event _DWaveInEvents_OnDoneEventHandler OnDone { add { Events.OnDone += value; } remove { Events.OnDone -= value; } }
        public event _DWaveInEvents_OnBusyFlagChangeEventHandler OnBusyFlagChange { add { Events.OnBusyFlagChange += value; } remove { Events.OnBusyFlagChange -= value; } }
        public event _DWaveInEvents_OnPausedFlagChangeEventHandler OnPausedFlagChange { add { Events.OnPausedFlagChange += value; } remove { Events.OnPausedFlagChange -= value; } }

        public void Start()
        {
            MustBeOpen();
            started = true;
            Post(Run);
        }

        /// <summary>
        /// Copies the bytes recorded into buffer BufferIndex, at most MaxLen of them.
        /// </summary>
        public void GetData(object Data, short BufferIndex, object MaxLen)
        {
            MustBeOpen();
            byte[] data = (byte[])Data;
            Buffer buffer = buffers[BufferIndex];
            Array.Copy(buffer.Data, data, Math.Min(buffer.Count, Math.Min(data.Length, Convert.ToInt32(MaxLen))));
        }

        protected override Buffer NewBuffer(short index, int length)
        {
            return buffers[index] = new Buffer { Index = index, Data = new byte[length] };
        }

        protected override void Run()
        {
            while (started && queue.Count > 0)
            {
                Buffer buffer = queue.Peek();
                int read;
                while (buffer.Count < buffer.Data.Length && (read = file.Read(buffer.Data, buffer.Count, buffer.Data.Length - buffer.Count)) > 0)
                    buffer.Count += read;
                if (buffer.Count < buffer.Data.Length)
                    return;
                queue.Dequeue();
                Fire(sink => Done(sink, buffer, false));
            }
        }

        protected override void Opened(_DWaveInEvents sink) { sink.OnOpen(); }
        protected override void Closed(_DWaveInEvents sink) { sink.OnClose(); }
        protected override void Done(_DWaveInEvents sink, Buffer buffer, bool stopped) { sink.OnDone(buffer.Index, buffer.Count, stopped); }
    }
}
