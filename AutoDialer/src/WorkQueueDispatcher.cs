using System;
using System.Collections.Generic;
using System.Threading;

internal sealed class WorkQueueDispatcher {
  private EventHandler<System.IO.ErrorEventArgs> failed;
  private Boolean signalled;
  private Int32 workerThreadId = -1;
  private Object sync = new Object();
  private Queue<QueuedInvocation> primaryQueue = new Queue<QueuedInvocation>();
  private Queue<QueuedInvocation> secondaryQueue = new Queue<QueuedInvocation>();

  public WorkQueueDispatcher() {
  }

  public void EnqueuePrimary(Delegate handler, object[] arguments) {
    Preconditions.RequireNotNull(handler, ResourceKeys.Get(2018000005));

    Enqueue(this.primaryQueue, handler, arguments);
  }
  public void EnqueueSecondary(Delegate handler, object[] arguments) {
    Preconditions.RequireNotNull(handler, ResourceKeys.Get(2018000005));

    Enqueue(this.secondaryQueue, handler, arguments);
  }

  public Boolean IsOtherThread() {
    return System.Threading.Thread.CurrentThread.ManagedThreadId != workerThreadId;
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

  private void Enqueue(Queue<QueuedInvocation> queue, Delegate handler, object[] arguments) {
    lock (this.sync) {
      queue.Enqueue(new QueuedInvocation(handler, arguments));
      if (this.signalled) {
        return;
      }
      this.signalled = true;
      ThreadPool.QueueUserWorkItem(new WaitCallback(ProcessQueues), null);
    }
  }
  private void ProcessQueues(Object state) {
    Interlocked.Exchange(ref this.workerThreadId, Thread.CurrentThread.ManagedThreadId);
    while (true) {
      QueuedInvocation invocation = null;
      lock (this.sync) {
        if (this.primaryQueue.Count > 0) {
          invocation = this.primaryQueue.Dequeue();
        }
        else if (this.secondaryQueue.Count > 0) {
          invocation = this.secondaryQueue.Dequeue();
        }
        else {
          this.signalled = false;
          Interlocked.Exchange(ref this.workerThreadId, -1);
          break;
        }
      }
      if (invocation != null) {
        try {
          invocation.Invoke();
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
