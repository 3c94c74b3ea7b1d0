// Stand-in for the WaveIn/WaveOut ActiveX control and the sound card, which these machines lack.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;
using WaveInterfaceLib;

namespace WaveStubs
{
    /// <summary>
    /// What both stand-in devices share: the one connection point of the TSink events interface,
    /// the event provider that the TEvents interface names, the file in place of the device, the
    /// queue of buffers and the conversions in the control's format (22050 samples/s, 16 bits, mono).
    /// </summary>
    public abstract class StubDevice<TSink, TEvents> : IConnectionPointContainer, IConnectionPoint
    {
        protected class Buffer
        {
            public short Index;
            public byte[] Data;
            public int Count;
        }

        private const int BytesPerSample = (int)ChannelsConstants.wifMono * (int)BitsPerSampleConstants.wifBPS16Bit / 8;
        private const int SamplesPerSec = (int)SamplesPerSecConstants.wifSPS22kHz;

        private readonly string setting;
        private readonly FileMode mode;
        private readonly Dictionary<int, TSink> sinks = new Dictionary<int, TSink>();
        private int lastCookie;
        private TEvents events;
        private SynchronizationContext context;
        protected Stream file;
        protected bool started;
        protected readonly Queue<Buffer> queue = new Queue<Buffer>();
        protected readonly Dictionary<short, Buffer> buffers = new Dictionary<short, Buffer>();

        /// <summary>
        /// setting is the environment variable that names the file; mode says how Open opens it.
        /// </summary>
        protected StubDevice(string setting, FileMode mode)
        {
            this.setting = setting;
            this.mode = mode;
        }

        protected abstract void Opened(TSink sink);
        protected abstract void Closed(TSink sink);
        protected abstract void Done(TSink sink, Buffer buffer, bool stopped);
        protected abstract Buffer NewBuffer(short index, int length);
        /// <summary>Moves the queued buffers through the device; runs posted, after the call that queued them.</summary>
        protected abstract void Run();

        /// <summary>
        /// As the runtime does for a COM object: the provider named by [ComEventInterface], created
        /// once with this object as its connection point container.
        /// </summary>
        protected TEvents Events
        {
            get
            {
                if (events == null)
                    events = (TEvents)Activator.CreateInstance(typeof(TEvents).GetCustomAttribute<ComEventInterfaceAttribute>().EventProvider, this);
                return events;
            }
        }

        public void Open()
        {
            if (file != null)
                throw new COMException("The device is already open.", (int)ErrorConstants.wifErrDeviceAlreadyOpen);
            string path = Environment.GetEnvironmentVariable(setting);
            if (path == null || (mode == FileMode.Open && !File.Exists(path)))
                throw new COMException("Cannot open the device: " + setting + " names no file.", (int)ErrorConstants.wifErrCannotOpenDevice);
            file = new FileStream(path, mode);
            context = SynchronizationContext.Current ?? new SynchronizationContext();
            Post(() => Fire(Opened));
        }

        public void Close()
        {
            MustBeOpen();
            file.Dispose();
            file = null;
            started = false;
            queue.Clear();
            Post(() => Fire(Closed));
        }

        public bool QueryOpen()
        {
            return file != null;
        }

        public void AddBuffer(short BufferIndex, object BufferLen)
        {
            MustBeOpen();
            queue.Enqueue(NewBuffer(BufferIndex, Convert.ToInt32(BufferLen)));
            Post(Run);
        }

        /// <summary>
        /// Returns every buffer still queued, with the bytes it holds so far.
        /// </summary>
        public void Stop()
        {
            MustBeOpen();
            started = false;
            Buffer[] left = queue.ToArray();
            queue.Clear();
            Post(() => Array.ForEach(left, b => Fire(s => Done(s, b, true))));
        }

        public int CnvBytesToMillisec(int Bytes)
        {
            return (int)((long)CnvBytesToSamples(Bytes) * 1000 / SamplesPerSec);
        }

        public int CnvBytesToSamples(int Bytes)
        {
            return Bytes / BytesPerSample;
        }

        public int CnvMillisecToBytes(int Millisec)
        {
            return CnvSamplesToBytes((int)((long)Millisec * SamplesPerSec / 1000));
        }

        public int CnvSamplesToBytes(int Samples)
        {
            return Samples * BytesPerSample;
        }

        public int GetBufferAddress(short BufferIndex) { throw new NotSupportedException(); }
        public void Pause() { throw new NotSupportedException(); }
        public void AboutBox() { throw new NotSupportedException(); }

        protected void MustBeOpen()
        {
            if (file == null)
                throw new COMException("The device must be open.", (int)ErrorConstants.wifErrDeviceMustBeOpen);
        }

        /// <summary>
        /// Events reach the thread that opened the device, after the call that caused them returns.
        /// </summary>
        protected void Post(Action action)
        {
            context.Post(state => action(), null);
        }

        protected void Fire(Action<TSink> call)
        {
            foreach (TSink sink in sinks.Values.ToArray())
                call(sink);
        }

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            if (riid != typeof(TSink).GUID)
                throw new COMException("No connection point for " + riid, unchecked((int)0x80040200));
            ppCP = this;
        }

        public void Advise(object pUnkSink, out int pdwCookie)
        {
            pdwCookie = ++lastCookie;
            sinks.Add(pdwCookie, (TSink)pUnkSink);
        }

        public void Unadvise(int dwCookie)
        {
            sinks.Remove(dwCookie);
        }

        public void GetConnectionInterface(out Guid pIID) { pIID = typeof(TSink).GUID; }
        public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) { ppCPC = this; }
        public void EnumConnections(out IEnumConnections ppEnum) { throw new NotSupportedException(); }
        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) { throw new NotSupportedException(); }
    }
}
