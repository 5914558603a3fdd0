using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;

/// <summary>
/// Runs stubs/DeviceStandIn (copied beside the tests) as a separate process serving the given
/// loopback addresses on the port of the ODCASettings.config beside the tests. Dispose stops it.
/// </summary>
sealed class DeviceStandInProcess : IDisposable
{
    static readonly string Bin = Path.GetDirectoryName(new Uri(typeof(DeviceStandInProcess).Assembly.CodeBase).LocalPath);
    readonly Process _process;
    readonly List<string> _log = new List<string>();
    readonly ManualResetEventSlim _ready = new ManualResetEventSlim();

    /// <summary>Where the stand-in keeps, per address, the files it was sent.</summary>
    public readonly string Store = Path.Combine(Path.GetTempPath(), "rmt-device-" + Guid.NewGuid().ToString("N"));

    public DeviceStandInProcess(string user, string password, int importSeconds, params string[] addresses)
    {
        var psi = new ProcessStartInfo("mono", string.Format("\"{0}\" --exit-on-eof --store \"{1}\" --import-seconds {2} --contracts \"{3}\" {4} {5} {6}",
            Path.Combine(Bin, "DeviceStandIn.exe"), Store, importSeconds, Path.Combine(Bin, "BusinessLayer.dll"), user, password, string.Join(" ", addresses)))
        {
            UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true
        };
        _process = Process.Start(psi);
        _process.OutputDataReceived += (s, e) => { if (e.Data == null) return; lock (_log) _log.Add(e.Data); if (e.Data.StartsWith("ready")) _ready.Set(); };
        _process.ErrorDataReceived += (s, e) => { if (e.Data != null) lock (_log) _log.Add(e.Data); };
        _process.BeginOutputReadLine();
        _process.BeginErrorReadLine();
        if (!_ready.Wait(TimeSpan.FromSeconds(30)))
        {
            Dispose();
            throw new TimeoutException("device stand-in did not start: " + Log);
        }
    }

    /// <summary>One line per request the stand-in answered.</summary>
    public string Log { get { lock (_log) return string.Join("\n", _log); } }

    public string Received(string address, string file) { return Path.Combine(Store, address, file); }

    public void Dispose()
    {
        try { _process.Kill(); } catch (InvalidOperationException) { }
        _process.WaitForExit(10000);
        _process.Dispose();
        try { Directory.Delete(Store, true); } catch (IOException) { }
    }

    /// <summary>Waits up to 60 s for a condition; false if it never held.</summary>
    public static bool WaitFor(Func<bool> condition)
    {
        var sw = Stopwatch.StartNew();
        while (!condition())
        {
            if (sw.Elapsed > TimeSpan.FromSeconds(60)) return false;
            Thread.Sleep(100);
        }
        return true;
    }
}
