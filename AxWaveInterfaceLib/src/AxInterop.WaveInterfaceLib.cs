/*
 * Wraps an ActiveX wave-input control so a Windows Forms form can host it and subscribe to its
 * five events as ordinary .NET events. AxHost supplies the COM object through AttachInterfaces,
 * which stores it in ocx; CreateSink then registers an AxWaveInEventMulticaster on that object's
 * event interface. Each COM callback reaches the multicaster, which builds the .NET event
 * arguments and calls the matching internal Raise method on the wrapper. DetachSink undoes the
 * registration through the stored cookie.
 */
namespace AxWaveInterfaceLib
{
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;

  /// <summary>
  /// Hosts the WaveIn control on a form and raises its events with this wrapper as sender.
  /// </summary>
  [System.Windows.Forms.AxHost.ClsidAttribute("{6f5dade6-bd87-11d1-aefe-444553540000}")]
  public class AxWaveIn : System.Windows.Forms.AxHost
  {
    private WaveInterfaceLib._DWaveIn ocx;

    private AxWaveInEventMulticaster eventMulticaster;

    private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;

    public AxWaveIn() :
        base("6f5dade6-bd87-11d1-aefe-444553540000")
    {
    }

    public event System.EventHandler OnClose;

    public event System.EventHandler OnOpen;

    public event _DWaveInEvents_OnDoneEventHandler OnDone;

    public event System.EventHandler OnBusyFlagChange;

    public event System.EventHandler OnPausedFlagChange;

    protected override void CreateSink()
    {
      try
      {
        this.eventMulticaster = new AxWaveInEventMulticaster(this);
        // The cookie connects the multicaster as the sink for _DWaveInEvents on ocx, so ocx must
        // already be set by AttachInterfaces; the cookie is kept so DetachSink can disconnect
        // later.
        this.cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(WaveInterfaceLib._DWaveInEvents));
      }
      catch (System.Exception)
      {
      }
    }

    protected override void DetachSink()
    {
      try
      {
        // If CreateSink failed, cookie is null and the resulting exception is caught here.
        this.cookie.Disconnect();
      }
      catch (System.Exception)
      {
      }
    }

    protected override void AttachInterfaces()
    {
      try
      {
        // If the cast throws, ocx stays null and the later sink connection cannot succeed, so no
        // events arrive.
        this.ocx = (WaveInterfaceLib._DWaveIn)this.GetOcx();
      }
      catch (System.Exception)
      {
      }
    }

    internal void RaiseOnOnClose(object sender, System.EventArgs e)
    {
      // The delegate is null when nothing has subscribed, so the check avoids invoking an empty
      // event.
      if (this.OnClose != null)
      {
        this.OnClose(sender, e);
      }
    }

    internal void RaiseOnOnOpen(object sender, System.EventArgs e)
    {
      if (this.OnOpen != null)
      {
        this.OnOpen(sender, e);
      }
    }

    internal void RaiseOnOnDone(object sender, _DWaveInEvents_OnDoneEvent e)
    {
      if (this.OnDone != null)
      {
        this.OnDone(sender, e);
      }
    }

    internal void RaiseOnOnBusyFlagChange(object sender, System.EventArgs e)
    {
      if (this.OnBusyFlagChange != null)
      {
        this.OnBusyFlagChange(sender, e);
      }
    }

    internal void RaiseOnOnPausedFlagChange(object sender, System.EventArgs e)
    {
      if (this.OnPausedFlagChange != null)
      {
        this.OnPausedFlagChange(sender, e);
      }
    }
  }

  public delegate void _DWaveInEvents_OnDoneEventHandler(object sender, _DWaveInEvents_OnDoneEvent e);

  /// <summary>
  /// Carries the three OnDone callback values as public fields, so a handler reads them directly,
  /// for example e.bytesRecorded.
  /// </summary>
  public class _DWaveInEvents_OnDoneEvent
  {
    public short bufferIndex;
    public int bytesRecorded;
    public bool bStopped;
    public _DWaveInEvents_OnDoneEvent(short bufferIndex, int bytesRecorded, bool bStopped)
    {
      this.bufferIndex = bufferIndex;
      this.bytesRecorded = bytesRecorded;
      this.bStopped = bStopped;
    }
  }


  /// <summary>
  /// ClassInterfaceType.None keeps COM from generating a class interface, so COM sees only the
  /// implemented _DWaveInEvents interface.
  /// </summary>
  [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
  public class AxWaveInEventMulticaster : WaveInterfaceLib._DWaveInEvents
  {
    private AxWaveIn parent;

    public AxWaveInEventMulticaster(AxWaveIn parent)
    {
      this.parent = parent;
    }

    public virtual void OnClose()
    {
      // The sender passed is the hosting wrapper rather than the COM object, so handlers can cast
      // it to AxWaveIn.
      parent.RaiseOnOnClose(parent, new System.EventArgs());
    }

    public virtual void OnOpen()
    {
      parent.RaiseOnOnOpen(parent, new System.EventArgs());
    }

    public virtual void OnDone(short bufferIndex, int bytesRecorded, bool bStopped)
    {
      parent.RaiseOnOnDone(parent, new _DWaveInEvents_OnDoneEvent(bufferIndex, bytesRecorded, bStopped));
    }

    public virtual void OnBusyFlagChange()
    {
      parent.RaiseOnOnBusyFlagChange(parent, new System.EventArgs());
    }

    public virtual void OnPausedFlagChange()
    {
      parent.RaiseOnOnPausedFlagChange(parent, new System.EventArgs());
    }
  }
}
