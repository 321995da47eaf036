/*
 * Runs the suspend or resume callback only when the state actually flips; _state is 0 when
 * suspended and 1 when running. Compare-and-exchange lets exactly one of several racing callers
 * win each change, so a repeated Suspend or Resume does nothing.
 */
using System;
using System.Threading;

namespace Telleza.Common {
  public sealed class SuspendResumeToggle {
    private readonly Action _onSuspend;
    private readonly Action _onResume;
    private          int    _state;


    /// <summary>
    /// Sets the initial state without running either callback.
    /// </summary>
    public SuspendResumeToggle(Action onSuspend,Action onResume,bool suspended) {
      if (onSuspend==null) {
        throw new ArgumentNullException("onSuspend");
      }
      if (onResume==null) {
        throw new ArgumentNullException("onResume");
      }
      _onSuspend=onSuspend;
      _onResume=onResume;
      _state=(suspended
                ? 0
                : 1);
    }
    public bool IsSuspended {
      get {
        // Swapping 0 for 0 changes nothing; this only reads _state atomically.
        return (Interlocked.CompareExchange(ref _state,0,0)==0);
      }
    }


    public void Suspend() {
      var success=(Interlocked.CompareExchange(ref _state,0,1)==1);
      if (success) {
        _onSuspend();
      }
    }
    public void Resume() {
      var success=(Interlocked.CompareExchange(ref _state,1,0)==0);
      if (success) {
        _onResume();
      }
    }
  }
}
