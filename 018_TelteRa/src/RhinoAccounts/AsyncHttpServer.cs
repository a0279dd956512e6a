/*
 * Accepts one HTTP request on the given prefixes. ListenAsync starts an HttpListener, waits for a
 * single context and wraps it together with a cancellation source linked to the caller's token. A
 * background task polls that source and stops the listener once it is cancelled, either by the
 * caller or by disposing the returned context. CanBindToPrefix probes a prefix by starting and
 * stopping a throwaway listener.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;
using System.Threading.Tasks;

namespace TelteRa.RhinoAccounts
{
  public class AsyncHttpServer
  {
    public class AsyncHttpServerContext : IDisposable
    {
      /// <summary>
      /// Linked to the caller's token; cancelling it makes the watcher task in ListenAsync stop the
      /// listener.
      /// </summary>
      CancellationTokenSource _derivedCancelTokenSource;
      public AsyncHttpServerContext(CancellationTokenSource derivedCancellationTokenSource, HttpListenerContext context)
      {
        _derivedCancelTokenSource = derivedCancellationTokenSource;
        Context = context;
      }

      public HttpListenerContext Context { get; private set; }

      /// <summary>
      /// Disposing the response ends it before cancellation shuts the listener down, so the
      /// response should be fully written first.
      /// </summary>
      public void Dispose()
      {
        try
        {
          ((IDisposable)Context.Response).Dispose();
        }
        catch (IOException)
        {
          // HttpListenerResponse might already be disposed, ignore exception when this happens
        }
        _derivedCancelTokenSource.Cancel();
      }

      ~AsyncHttpServerContext()
      {
        Dispose();
      }
    }

    public async Task<AsyncHttpServerContext> ListenAsync(ICollection<string> prefixes, CancellationToken cancelToken)
    {
      var listener = new HttpListener();

      // Add the prefixes.
      foreach (var s in prefixes)
      {
        listener.Prefixes.Add(s);
      }

      var derivedCancelTokenSource =
        CancellationTokenSource.CreateLinkedTokenSource(cancelToken);
      var derivedCancelToken = derivedCancelTokenSource.Token;
      bool listeningStarted = false;
      // Polls once a second. listeningStarted keeps the loop running before Start sets
      // IsListening, and the loop exits once the listener has stopped.
      Task.Run(() =>
      {
        while (!listeningStarted || listener.IsListening)
        {
          try
          {
            Task.Delay(TimeSpan.FromSeconds(1), derivedCancelToken).Wait();
          }
          catch (AggregateException e)
          {
            if (!(e.InnerException is OperationCanceledException))
              throw;
          }
          finally
          {
            // Cancellation was requested
            if (derivedCancelToken.IsCancellationRequested && listener.IsListening)
            {
              // Stop the listener when cancellation occurs.
              listener.Stop();
            }
          }
        }
      });
      try
      {
        listener.Start();
      }
      finally
      {
        // Set even when Start throws, so the watcher loop ends instead of running indefinitely.
        listeningStarted = true;
      }
      try
      {
        var result = await listener.GetContextAsync().ConfigureAwait(false);
        return new AsyncHttpServerContext(derivedCancelTokenSource, result);
      }
      catch (Exception e)
      {
        // Handle the cancellation gracefully
        if (cancelToken.IsCancellationRequested)
        {
          // A failed GetContextAsync is reported as cancellation only when the caller's token was
          // cancelled; other errors propagate unchanged.
          throw new OperationCanceledException("AsyncHttpServer Task was Canceled.", e, cancelToken);
        }
        else
          throw;
      }
    }

    public bool CanBindToPrefix(string prefix)
    {
      try
      {
        var listener = new HttpListener
                       {
                         Prefixes = {prefix}
                       };
        // Only HttpListenerException is treated as the prefix being unavailable; any other
        // exception propagates.
        listener.Start();
        listener.Stop();
        return true;
      }
      catch (HttpListenerException)
      {
        return false;
      }
    }

  }
}
