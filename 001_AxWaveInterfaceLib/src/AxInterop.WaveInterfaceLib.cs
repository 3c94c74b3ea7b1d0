namespace AxWaveInterfaceLib
{
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;

  /// <summary>
  /// Carries OnDone's arguments unchanged; bytesRecorded is the count for buffer bufferIndex, and
  /// bStopped reports whether recording stopped.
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
  /// With ClassInterfaceType.None, COM sees only the _DWaveInEvents interface, so the control's
  /// event calls reach these methods through that interface.
  /// </summary>
  [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
  public class AxWaveInEventMulticaster : WaveInterfaceLib._DWaveInEvents
  {
    /// <summary>
    /// Each handler raises the event with parent as sender, so subscribers see the AxWaveIn wrapper
    /// rather than this relay object.
    /// </summary>
    private AxWaveIn parent;

    public AxWaveInEventMulticaster(AxWaveIn parent)
    {
      this.parent = parent;
    }

    public virtual void OnClose()
    {
      System.EventArgs e = new System.EventArgs();
      parent.RaiseOnOnClose(parent, e);
    }

    public virtual void OnOpen()
    {
      System.EventArgs e = new System.EventArgs();
      parent.RaiseOnOnOpen(parent, e);
    }

    public virtual void OnDone(short bufferIndex, int bytesRecorded, bool bStopped)
    {
      _DWaveInEvents_OnDoneEvent e = new _DWaveInEvents_OnDoneEvent(bufferIndex, bytesRecorded, bStopped);
      parent.RaiseOnOnDone(parent, e);
    }

    public virtual void OnBusyFlagChange()
    {
      System.EventArgs e = new System.EventArgs();
      parent.RaiseOnOnBusyFlagChange(parent, e);
    }

    public virtual void OnPausedFlagChange()
    {
      System.EventArgs e = new System.EventArgs();
      parent.RaiseOnOnPausedFlagChange(parent, e);
    }
  }
}
