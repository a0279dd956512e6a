using System;
using System.Threading;
using System.Threading.Tasks;

namespace TelteRa.IPC
{
  /// <summary>
  /// A named handle that one holder at a time passes (an auto-reset event): Wait or WaitAsync takes it,
  /// Set gives it back. Every handle of the same name shares one system semaphore, and the holder may
  /// give it back from another thread than the one that took it.
  /// </summary>
  public class AsyncEventHandle
  {
    readonly Semaphore semaphore;

    public AsyncEventHandle(bool initialState, string name)
    {
      semaphore = new Semaphore(initialState ? 1 : 0, 1, name);
    }

    public void Wait()
    {
      semaphore.WaitOne();
    }

    public Task WaitAsync(CancellationToken cancelToken)
    {
      var done = new TaskCompletionSource<bool>();
      RegisteredWaitHandle registration = null;
      var cancel = cancelToken.Register(() => done.TrySetCanceled());
      registration = ThreadPool.RegisterWaitForSingleObject(semaphore, (state, timedOut) =>
      {
        // Taken after the caller gave up: hand it straight back.
        if (!done.TrySetResult(true))
          semaphore.Release();
      }, null, Timeout.Infinite, true);
      done.Task.ContinueWith(t => { cancel.Dispose(); registration.Unregister(null); }, TaskContinuationOptions.ExecuteSynchronously);
      return done.Task;
    }

    public void Set()
    {
      semaphore.Release();
    }
  }
}
