using System;
using System.Collections.Generic;
using System.Threading;

internal sealed class WorkQueueDispatcher {
  private EventHandler<System.IO.ErrorEventArgs> failed;
  private Boolean signalled;
  private Int32 state = -1;
  private Object sync = new Object();
  private Queue<QueuedInvocation> queueLow = new Queue<QueuedInvocation>();
  private Queue<QueuedInvocation> queueHigh = new Queue<QueuedInvocation>();

  public WorkQueueDispatcher() {
  }

  public void EnqueuePrimary(Delegate del, object[] parameter) {
    Preconditions.RequireNotNull(del, ResourceKeys.GetString(2018000005));

    Enqueue(this.queueLow, del, parameter);
  }
  public void EnqueueSecondary(Delegate del, object[] parameter) {
    Preconditions.RequireNotNull(del, ResourceKeys.GetString(2018000005));

    Enqueue(this.queueHigh, del, parameter);
  }

  public Boolean IsOtherThread() {
    return System.Threading.Thread.CurrentThread.ManagedThreadId != state;
  }

  public void AddFailed(EventHandler<System.IO.ErrorEventArgs> value) {
    EventHandler<System.IO.ErrorEventArgs> handler = this.failed;
    EventHandler<System.IO.ErrorEventArgs> @event;
    do {
      @event = handler;
      EventHandler<System.IO.ErrorEventArgs> desired = (EventHandler<System.IO.ErrorEventArgs>)Delegate.Combine(@event, value);
      handler = Interlocked.CompareExchange(ref this.failed, desired, @event);
    } while (handler != @event);
  }
  public void RemoveFailed(EventHandler<System.IO.ErrorEventArgs> value) {
    EventHandler<System.IO.ErrorEventArgs> handler = this.failed;
    EventHandler<System.IO.ErrorEventArgs> @event;
    do {
      @event = handler;
      EventHandler<System.IO.ErrorEventArgs> desired = (EventHandler<System.IO.ErrorEventArgs>)Delegate.Remove(@event, value);
      handler = Interlocked.CompareExchange(ref this.failed, desired, @event);
    } while (handler != @event);
  }
  protected void OnFailed(System.IO.ErrorEventArgs e) {
    EventRaiser.Raise<System.IO.ErrorEventArgs>(failed, this, e);
  }

  private void Enqueue(Queue<QueuedInvocation> queue, Delegate del, object[] parameter) {
    lock (this.sync) {
      queue.Enqueue(new QueuedInvocation(del, parameter));
      if (this.signalled) {
        return;
      }
      this.signalled = true;
      ThreadPool.QueueUserWorkItem(new WaitCallback(Signal), null);
    }
  }
  private void Signal(Object state) {
    Interlocked.Exchange(ref this.state, Thread.CurrentThread.ManagedThreadId);
    while (true) {
      QueuedInvocation value = null;
      lock (this.sync) {
        if (this.queueLow.Count > 0) {
          value = this.queueLow.Dequeue();
        }
        else if (this.queueHigh.Count > 0) {
          value = this.queueHigh.Dequeue();
        }
        else {
          this.signalled = false;
          Interlocked.Exchange(ref this.state, -1);
          break;
        }
      }
      if (value != null) {
        try {
          value.Invoke();
        }
        catch (Exception exception) {
          if (exception != null) {
            System.IO.ErrorEventArgs e = new System.IO.ErrorEventArgs(exception.InnerException ?? exception);
            OnFailed(e);
          }
        }
      }
    }
  }
}
