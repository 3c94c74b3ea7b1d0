/*
 * Declares the .NET COM interop bindings for two COM controls, WaveInClass and WaveOutClass, so
 * managed code can create them and call them through IDispatch. Each control has four parts that
 * work together: a dispatch interface of methods, a source interface of events, a coclass
 * interface (WaveIn or WaveOut) that joins the two, and an event interface whose events use the
 * delegates at the end. Calls go from the managed caller through the runtime's COM layer to the
 * control, selected by DispId. Events come back from the control through the event provider named
 * on each event interface, and from there to the subscribed delegates. No member here has a
 * managed body, so all behaviour, state and call-order rules belong to the COM object.
 */
namespace WaveInterfaceLib {
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// ComImport makes this a proxy for a COM class whose CLSID is the Guid below, so constructing
    /// it creates the COM object. FCanCreate and FControl mark it as a creatable control.
    /// ClassInterface None means no extra class interface is generated, and members are reached
    /// through _DWaveIn and _DWaveInEvents_Event. The ComSourceInterfaces string is a list of
    /// interface names separated by nulls and ended by a double null. Here it names one entry,
    /// _DWaveInEvents, whose callbacks surface as the event members at the end of the class.
    /// </summary>
    [ComImport]
    [ComSourceInterfaces("WaveInterfaceLib._DWaveInEvents\0\0")]
    [Guid("6F5DADE6-BD87-11D1-AEFE-444553540000")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)]
    [ClassInterface(ClassInterfaceType.None)]
    public class WaveInClass : _DWaveIn, WaveIn, _DWaveInEvents_Event {
        /// <summary>
        /// Each member repeats the DispId of the member with the same name on _DWaveIn, because the
        /// runtime dispatches by that number. If a DispId changes on one side but not the other,
        /// calls go to a different member of the control. InternalCall with MethodCodeType.Runtime
        /// means the runtime's COM layer supplies the body.
        /// </summary>
        [PreserveSig]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(20)]
        public virtual extern void Close();
        /// <summary>
        /// The bool result comes from the control on each call. No managed field caches it.
        /// </summary>
        [PreserveSig]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(21)]
        public virtual extern bool QueryOpen();
        /// <summary>
        /// BufferIndex is a 16-bit short, so no index above 32767 can be passed. The int result is
        /// returned exactly as the control gives it.
        /// </summary>
        [PreserveSig]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(22)]
        public virtual extern int GetBufferAddress(short BufferIndex);
        /// <summary>
        /// UnmanagedType.Struct on an object parameter marshals it as a VARIANT. MaxLen is
        /// Optional, so a C# caller may leave it out. Type.Missing is then sent, and the control
        /// receives a VARIANT that marks the argument as not supplied.
        /// </summary>
        [PreserveSig]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(23)]
        public virtual extern void GetData([MarshalAs(UnmanagedType.Struct)] object Data, short BufferIndex, [MarshalAs(UnmanagedType.Struct), Optional] object MaxLen);
        /// <summary>
        /// The four Cnv methods do no managed arithmetic. Each int result, and any rounding or
        /// overflow for large inputs, comes from the control.
        /// </summary>
        [PreserveSig]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(24)]
        public virtual extern int CnvBytesToMillisec(int Bytes);
        [PreserveSig]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(25)]
        public virtual extern int CnvBytesToSamples(int Bytes);
        [PreserveSig]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(26)]
        public virtual extern int CnvMillisecToBytes(int Millisec);
        [PreserveSig]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(27)]
        public virtual extern int CnvSamplesToBytes(int Samples);
        /// <summary>
        /// BufferLen works like MaxLen on GetData: it can be omitted, in which case Type.Missing is
        /// marshalled in its place.
        /// </summary>
        [PreserveSig]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(28)]
        public virtual extern void AddBuffer(short BufferIndex, [MarshalAs(UnmanagedType.Struct), Optional] object BufferLen);
        /// <summary>
        /// Open, Pause, Start, Stop and Close have no managed state checks. Any rule about which
        /// call may follow which is enforced, or not, by the COM object alone.
        /// </summary>
        [PreserveSig]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(29)]
        public virtual extern void Open();
        [PreserveSig]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(30)]
        public virtual extern void Pause();
        [PreserveSig]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(31)]
        public virtual extern void Start();
        [PreserveSig]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(32)]
        public virtual extern void Stop();
        /// <summary>
        /// Negative DispIds are reserved by OLE for standard members. This is the only DispId that
        /// is the same on both classes, while the positive numbers differ between them.
        /// </summary>
        [PreserveSig]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(-552)]
        public virtual extern void AboutBox();
        /// <summary>
        /// Subscribing to these events goes through _DWaveInEvents_Event and its event provider.
        /// Each handler must use the delegate type declared for that event.
        /// </summary>
        public virtual extern event _DWaveInEvents_OnCloseEventHandler OnClose;
        public virtual extern event _DWaveInEvents_OnOpenEventHandler OnOpen;
        /// <summary>
        /// OnDone delivers BufferIndex, BytesRecorded and bStopped in that order, matching DispId 3
        /// on _DWaveInEvents.
        /// </summary>
        public virtual extern event _DWaveInEvents_OnDoneEventHandler OnDone;
        public virtual extern event _DWaveInEvents_OnBusyFlagChangeEventHandler OnBusyFlagChange;
        public virtual extern event _DWaveInEvents_OnPausedFlagChangeEventHandler OnPausedFlagChange;
    }

    /// <summary>
    /// WaveOutClass is built the same way as WaveInClass, but it has SetData and Restart where the
    /// other has GetData and Start. It also numbers its DispIds differently, so a shared name maps
    /// to a different number: Pause is 23 here but 30 on WaveInClass, and Open is 32 here but 29
    /// there. Do not copy DispIds between the two classes.
    /// </summary>
    [ComImport]
    [Guid("6F5DADEA-BD87-11D1-AEFE-444553540000")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)]
    [ComSourceInterfaces("WaveInterfaceLib._DWaveOutEvents\0\0")]
    [ClassInterface(ClassInterfaceType.None)]
    public class WaveOutClass : _DWaveOut, WaveOut, _DWaveOutEvents_Event {
        /// <summary>
        /// Each DispId in this class must equal the one on _DWaveOut for the member with the same
        /// name, or calls will reach the wrong member of the control.
        /// </summary>
        [PreserveSig]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(20)]
        public virtual extern void Close();
        [PreserveSig]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(21)]
        public virtual extern bool QueryOpen();
        [PreserveSig]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(22)]
        public virtual extern int GetBufferAddress(short BufferIndex);
        [PreserveSig]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(23)]
        public virtual extern void Pause();
        /// <summary>
        /// Restart uses DispId 24, the number that CnvBytesToMillisec uses on WaveInClass.
        /// </summary>
        [PreserveSig]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(24)]
        public virtual extern void Restart();
        [PreserveSig]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(25)]
        public virtual extern void Stop();
        /// <summary>
        /// Data and MaxLen are marshalled as VARIANTs, as in GetData on WaveInClass. MaxLen may be
        /// omitted.
        /// </summary>
        [PreserveSig]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(26)]
        public virtual extern void SetData([MarshalAs(UnmanagedType.Struct)] object Data, short BufferIndex, [MarshalAs(UnmanagedType.Struct), Optional] object MaxLen);
        [PreserveSig]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(27)]
        public virtual extern int CnvBytesToMillisec(int Bytes);
        [PreserveSig]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(28)]
        public virtual extern int CnvBytesToSamples(int Bytes);
        [PreserveSig]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(29)]
        public virtual extern int CnvMillisecToBytes(int Millisec);
        [PreserveSig]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(30)]
        public virtual extern int CnvSamplesToBytes(int Samples);
        /// <summary>
        /// BufferLen is Optional here as well. Note the DispId is 31 on this class, not 28 as on
        /// WaveInClass.
        /// </summary>
        [PreserveSig]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(31)]
        public virtual extern void AddBuffer(short BufferIndex, [MarshalAs(UnmanagedType.Struct), Optional] object BufferLen);
        [PreserveSig]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(32)]
        public virtual extern void Open();
        [PreserveSig]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(-552)]
        public virtual extern void AboutBox();
        /// <summary>
        /// These events are declared in a different order from WaveInClass. Order does not matter
        /// here; what matters is that each event's delegate type matches the _DWaveOutEvents method
        /// with the same name.
        /// </summary>
        public virtual extern event _DWaveOutEvents_OnOpenEventHandler OnOpen;
        public virtual extern event _DWaveOutEvents_OnCloseEventHandler OnClose;
        /// <summary>
        /// OnDone for this class carries only BufferIndex and bStopped. There is no byte count,
        /// unlike the WaveInClass OnDone.
        /// </summary>
        public virtual extern event _DWaveOutEvents_OnDoneEventHandler OnDone;
        public virtual extern event _DWaveOutEvents_OnBusyFlagChangeEventHandler OnBusyFlagChange;
        public virtual extern event _DWaveOutEvents_OnPausedFlagChangeEventHandler OnPausedFlagChange;
    }

    // Interface: WaveInterfaceLib._DWaveIn
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("6F5DADE4-BD87-11D1-AEFE-444553540000")]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    public interface _DWaveIn {
        /// <summary>
        /// _DWaveIn is IDispatch-only, so every call goes through IDispatch::Invoke with the DispId
        /// rather than through a vtable slot. Reordering members is harmless, but changing a DispId
        /// is not.
        /// </summary>
        [PreserveSig]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(20)]
        void Close();
        [PreserveSig]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(21)]
        bool QueryOpen();
        [PreserveSig]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(22)]
        int GetBufferAddress(short BufferIndex);
        /// <summary>
        /// Same signature and marshalling as WaveInClass.GetData. Data is a VARIANT, and MaxLen may
        /// be omitted.
        /// </summary>
        [PreserveSig]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(23)]
        void GetData([MarshalAs(UnmanagedType.Struct)] object Data, short BufferIndex, [MarshalAs(UnmanagedType.Struct), Optional] object MaxLen);
        [PreserveSig]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(24)]
        int CnvBytesToMillisec(int Bytes);
        [PreserveSig]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(25)]
        int CnvBytesToSamples(int Bytes);
        [PreserveSig]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(26)]
        int CnvMillisecToBytes(int Millisec);
        [PreserveSig]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(27)]
        int CnvSamplesToBytes(int Samples);
        /// <summary>
        /// AddBuffer takes a short index and an optional VARIANT length, as on WaveInClass.
        /// </summary>
        [PreserveSig]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(28)]
        void AddBuffer(short BufferIndex, [MarshalAs(UnmanagedType.Struct), Optional] object BufferLen);
        [PreserveSig]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(29)]
        void Open();
        [PreserveSig]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(30)]
        void Pause();
        [PreserveSig]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(31)]
        void Start();
        [PreserveSig]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(32)]
        void Stop();
        [PreserveSig]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(-552)]
        void AboutBox();
    }

    // Interface: WaveInterfaceLib._DWaveOut
    [ComImport]
    [Guid("6F5DADE8-BD87-11D1-AEFE-444553540000")]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DWaveOut {
        /// <summary>
        /// _DWaveOut is also IDispatch-only, and its DispIds are those that WaveOutClass repeats.
        /// </summary>
        [PreserveSig]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(20)]
        void Close();
        [PreserveSig]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(21)]
        bool QueryOpen();
        [PreserveSig]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(22)]
        int GetBufferAddress(short BufferIndex);
        [PreserveSig]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(23)]
        void Pause();
        [PreserveSig]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(24)]
        void Restart();
        [PreserveSig]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(25)]
        void Stop();
        /// <summary>
        /// SetData passes Data as a VARIANT, and MaxLen may be left out by C# callers.
        /// </summary>
        [PreserveSig]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(26)]
        void SetData([MarshalAs(UnmanagedType.Struct)] object Data, short BufferIndex, [MarshalAs(UnmanagedType.Struct), Optional] object MaxLen);
        [PreserveSig]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(27)]
        int CnvBytesToMillisec(int Bytes);
        [PreserveSig]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(28)]
        int CnvBytesToSamples(int Bytes);
        [PreserveSig]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(29)]
        int CnvMillisecToBytes(int Millisec);
        [PreserveSig]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(30)]
        int CnvSamplesToBytes(int Samples);
        [PreserveSig]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(31)]
        void AddBuffer(short BufferIndex, [MarshalAs(UnmanagedType.Struct), Optional] object BufferLen);
        [PreserveSig]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(32)]
        void Open();
        [PreserveSig]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(-552)]
        void AboutBox();
    }

    // Interface: WaveInterfaceLib._DWaveInEvents
    [ComImport]
    [Guid("6F5DADE5-BD87-11D1-AEFE-444553540000")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DWaveInEvents {
        /// <summary>
        /// The control calls these sink methods by DispId. Here 1 is OnClose, while on
        /// _DWaveOutEvents 1 is OnOpen, so one sink cannot serve both interfaces by number.
        /// </summary>
        [PreserveSig]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1)]
        void OnClose();
        [PreserveSig]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(2)]
        void OnOpen();
        /// <summary>
        /// OnDone here has three parameters, and its delegate must keep the same order: short, int,
        /// bool.
        /// </summary>
        [PreserveSig]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(3)]
        void OnDone(short BufferIndex, int BytesRecorded, bool bStopped);
        [PreserveSig]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(4)]
        void OnBusyFlagChange();
        [PreserveSig]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(5)]
        void OnPausedFlagChange();
    }

    // Interface: WaveInterfaceLib._DWaveOutEvents
    [ComImport]
    [Guid("6F5DADE9-BD87-11D1-AEFE-444553540000")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _DWaveOutEvents {
        /// <summary>
        /// On this source interface, DispId 1 is OnOpen and DispId 2 is OnClose, the reverse of
        /// _DWaveInEvents.
        /// </summary>
        [PreserveSig]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1)]
        void OnOpen();
        [PreserveSig]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(2)]
        void OnClose();
        /// <summary>
        /// OnDone here has only an index and a stop flag, so its delegate is
        /// _DWaveOutEvents_OnDoneEventHandler, not the WaveIn one.
        /// </summary>
        [PreserveSig]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(3)]
        void OnDone(short BufferIndex, bool bStopped);
        [PreserveSig]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(4)]
        void OnBusyFlagChange();
        [PreserveSig]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(5)]
        void OnPausedFlagChange();
    }

    // Interface: WaveInterfaceLib.WaveIn
    [ComImport]
    [Guid("6F5DADE4-BD87-11D1-AEFE-444553540000")]
    [CoClass(typeof(WaveInClass))]
    public interface WaveIn : _DWaveIn, _DWaveInEvents_Event {
    }

    // Interface: WaveInterfaceLib.WaveOut
    [ComImport]
    [Guid("6F5DADE8-BD87-11D1-AEFE-444553540000")]
    [CoClass(typeof(WaveOutClass))]
    public interface WaveOut : _DWaveOut, _DWaveOutEvents_Event {
    }

    // Events interface: WaveInterfaceLib._DWaveInEvents_Event
    [ComEventInterface(typeof(_DWaveInEvents), typeof(_DWaveInEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _DWaveInEvents_Event {
        /// <summary>
        /// ComEventInterface pairs this interface with _DWaveInEvents and with
        /// _DWaveInEvents_EventProvider, which implements these events for the runtime. Each
        /// event's delegate must mirror the source method with the same name.
        /// </summary>
        event _DWaveInEvents_OnCloseEventHandler OnClose;
        event _DWaveInEvents_OnOpenEventHandler OnOpen;
        event _DWaveInEvents_OnDoneEventHandler OnDone;
        event _DWaveInEvents_OnBusyFlagChangeEventHandler OnBusyFlagChange;
        event _DWaveInEvents_OnPausedFlagChangeEventHandler OnPausedFlagChange;
    }

    // Events interface: WaveInterfaceLib._DWaveOutEvents_Event
    [ComEventInterface(typeof(_DWaveOutEvents), typeof(_DWaveOutEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _DWaveOutEvents_Event {
        /// <summary>
        /// This interface is paired the same way with _DWaveOutEvents and
        /// _DWaveOutEvents_EventProvider. The delegate signatures follow _DWaveOutEvents, not
        /// _DWaveInEvents.
        /// </summary>
        event _DWaveOutEvents_OnOpenEventHandler OnOpen;
        event _DWaveOutEvents_OnCloseEventHandler OnClose;
        event _DWaveOutEvents_OnDoneEventHandler OnDone;
        event _DWaveOutEvents_OnBusyFlagChangeEventHandler OnBusyFlagChange;
        event _DWaveOutEvents_OnPausedFlagChangeEventHandler OnPausedFlagChange;
    }

    // Notification delegates
    [ComVisible(false)]
    public delegate void _DWaveInEvents_OnBusyFlagChangeEventHandler();

    /// <summary>
    /// The delegates are ComVisible(false) because only managed subscribers use them. Their
    /// parameter lists must stay in step with the source interface methods they stand for.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DWaveInEvents_OnCloseEventHandler();

    /// <summary>
    /// This is the only WaveIn delegate with parameters. Its short, int, bool order follows
    /// _DWaveInEvents.OnDone.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DWaveInEvents_OnDoneEventHandler(short BufferIndex, int BytesRecorded, bool bStopped);

    [ComVisible(false)]
    public delegate void _DWaveInEvents_OnOpenEventHandler();

    [ComVisible(false)]
    public delegate void _DWaveInEvents_OnPausedFlagChangeEventHandler();

    /// <summary>
    /// The WaveOut delegates mirror _DWaveOutEvents and are kept apart from the WaveIn ones, even
    /// where the signatures are the same.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DWaveOutEvents_OnBusyFlagChangeEventHandler();

    [ComVisible(false)]
    public delegate void _DWaveOutEvents_OnCloseEventHandler();

    /// <summary>
    /// This delegate has two parameters and no byte count, matching _DWaveOutEvents.OnDone.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DWaveOutEvents_OnDoneEventHandler(short BufferIndex, bool bStopped);

    [ComVisible(false)]
    public delegate void _DWaveOutEvents_OnOpenEventHandler();

    /// <summary>
    /// Parameterless, like OnPausedFlagChange on _DWaveOutEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DWaveOutEvents_OnPausedFlagChangeEventHandler();
}
