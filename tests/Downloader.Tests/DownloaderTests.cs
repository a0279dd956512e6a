/*
 * Starts Downloader.exe through Exe.Run with a SILENT flag, a source URI and a target path. Each
 * test then checks the printed report and the written file. Sources are a local file URI, a
 * one-shot HttpListener on the loopback address, and a missing file for the error path.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Threading.Tasks;
using Xunit;

public class DownloaderTests
{
    /// <summary>
    /// Each call makes a new GUID-named directory, so tests never share input or output files.
    /// </summary>
    static string Temp() { var d = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")); Directory.CreateDirectory(d); return d; }

    [Fact]
    public void SavesFileUri()
    {
        var dir = Temp();
        var src = Path.Combine(dir, "in.bin");
        File.WriteAllBytes(src, new byte[2048]);
        var output = Exe.Run("Downloader.exe", "SILENT " + new Uri(src).AbsoluteUri + " " + Path.Combine(dir, "out.bin"));
        // 2048 bytes is reported as 2.0KB and, rounded to one decimal, 0.0MB.
        Assert.Contains("Downloaded 2048 bytes (2.0KB, 0.0MB)", output);
        Assert.Contains("Write successful", output);
        Assert.Equal(2048, File.ReadAllBytes(Path.Combine(dir, "out.bin")).Length);
    }

    [Fact]
    public void SavesHttpSource()
    {
        var dir = Temp();
        var listener = new HttpListener();
        // A random port in 20000..40000 makes a clash with another listener less likely. The task
        // serves exactly one request with five bytes.
        var port = new Random().Next(20000, 40000);
        listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        listener.Start();
        var serve = Task.Run(() =>
        {
            var ctx = listener.GetContext();
            var body = new byte[] { 1, 2, 3, 4, 5 };
            ctx.Response.OutputStream.Write(body, 0, body.Length);
            ctx.Response.Close();
        });
        // SILENT sits after the URL here, unlike the other tests, so the flag is accepted in
        // either position.
        var output = Exe.Run("Downloader.exe", "http://127.0.0.1:" + port + "/f SILENT " + Path.Combine(dir, "out.bin"));
        // The wait is limited to five seconds, so a request that never arrives cannot hang the
        // test.
        serve.Wait(5000);
        listener.Stop();
        Assert.Contains("Downloaded 5 bytes", output);
        Assert.Equal(new byte[] { 1, 2, 3, 4, 5 }, File.ReadAllBytes(Path.Combine(dir, "out.bin")));
    }

    [Fact]
    public void ReportsErrors()
    {
        var dir = Temp();
        var failed = Exe.Run("Downloader.exe", "SILENT " + new Uri(Path.Combine(dir, "missing.bin")).AbsoluteUri + " " + Path.Combine(dir, "out.bin"));
        Assert.Contains("An error occured during data downloading", failed);
        Assert.Contains(" T:WebException", failed);
        Assert.Contains(" T:FileNotFoundException", failed);
        // With only one non-flag argument there is no target path, and that gives the argument
        // message.
        Assert.Contains("The target argument was not correctly specified.", Exe.Run("Downloader.exe", "SILENT source"));
    }
}
