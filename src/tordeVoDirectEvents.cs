/*
 * Reference-counted parameter objects that one thread fills in and another waits on through a
 * named Win32 event. The base class holds the event name, a processed flag and a one-shot signal
 * guard. The derived classes add the pairing answers: a confirm flag, a PIN, or intent,
 * configuration methods and procedure. Disposal, whether through the last Release or the
 * finalizer, signals not processed, which also wakes a waiter that got no answer.
 */
using System;
using System.Threading;
using wclCommon;

namespace tordeVo
{

internal abstract partial class tordeVoDirectNotificationParams : IDisposable
{

  private bool FDisposed;

  private string FEventName;

  private bool FProcessed;
  private int FRefCount;
  private int FSignaled;

  private void Dispose(bool Disposing)
  {
    // Stops Free from running twice, since both the last Release and the finalizer lead here.
    if (FDisposed) return;

    Free();

    FDisposed = true;
  }

  protected virtual void Free()
  {
    Signal(false);
  }

  public tordeVoDirectNotificationParams(string EventName)
  {
    FDisposed = false;
    // Only the empty string is rejected here; the name has to match the one the waiting thread
    // gives its event.
    if (EventName == "")
      throw new wclECritical(
        "EventName parameter can not be an empty string");

    FEventName = EventName;

    FProcessed = false;
    // The creator holds the first reference, and each AddRef needs a matching Release. For
    // example, the count starts at 1, an AddRef makes it 2, and two Releases bring it to 0, which
    // disposes the object.
    FRefCount = 1;
  }

  ~tordeVoDirectNotificationParams()
  {
    Dispose(false);
  }

  public void Signal()
  {
    Signal(true);
  }

  /// <summary>
  /// Stores whether the notification was processed, then sets the named event the waiting thread
  /// blocks on. The event is opened by its name, so this works from any thread. Only the first
  /// call counts: a later one, such as the Signal(false) of Free, neither changes Processed nor
  /// sets the event again.
  /// </summary>
  public void Signal(bool Processed)
  {
    if (Interlocked.Exchange(ref FSignaled, 1) != 0)
      return;

    FProcessed = Processed;

    IntPtr Event = wclCommon.Api.Win.Sync.CreateEvent(IntPtr.Zero, true, false, FEventName);
    if (Event != IntPtr.Zero)
    {
      wclCommon.Api.Win.Sync.SetEvent(Event);
      // If no other handle to this named event is open, closing it destroys the event, so the
      // waiter must have created it before this call.
      wclCommon.Api.Win.Common.CloseHandle(Event);
    }
  }

  public void AddRef()
  {
    Interlocked.Increment(ref FRefCount);
  }

  public void Release()
  {
    if (Interlocked.Decrement(ref FRefCount) == 0)
      Dispose();
  }

  public bool Processed
    { get { return FProcessed; } }

  public void Dispose()
  {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

}

internal sealed class tordeVoDirectPairConfirmParams : tordeVoDirectNotificationParams
{
  private bool FConfirm;

  public tordeVoDirectPairConfirmParams(string EventName) :
    base(EventName)
  {
    // Stays false unless a handler sets it, so an unanswered request reads as not confirmed.
    FConfirm = false;
  }

  public bool Confirm
  {
    get { return FConfirm; }
    set { FConfirm = value; }
  }
}

internal sealed class tordeVoDirectPairPinParams : tordeVoDirectNotificationParams
{
  private string FPin;

  public tordeVoDirectPairPinParams(string EventName, string Pin = "") 
    : base(EventName)
  {
    FPin = Pin;
  }

  public string Pin
  {
    get { return FPin; }
    set { FPin = value; }
  }
}

internal sealed class tordeVoDirectPairParams : tordeVoDirectNotificationParams
{
  private const short WD_PAIR_INTENTS_DEFAULT = 14;

  private short FIntent;
  private tordeVoDirectConfigurationMethod FMethods;
  private tordeVoDirectPairingProcedure FProc;

  public tordeVoDirectPairParams(string EventName) : 
    base(EventName)
  {
    FIntent = WD_PAIR_INTENTS_DEFAULT;
    FMethods = 0;
    FProc = tordeVoDirectPairingProcedure.ppGroupOwnerNegotiation;
  }

  public short Intent
  {
    get { return FIntent; }
    set { FIntent = value; }
  }

  public tordeVoDirectConfigurationMethod Methods
  {
    get { return FMethods; }
    set { FMethods = value; }
  }

  public tordeVoDirectPairingProcedure Proc
  {
    get { return FProc; }
    set { FProc = value; }
  }
}

}
