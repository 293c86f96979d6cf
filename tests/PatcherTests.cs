/*
 * Drives the patcher end to end against a small HTTP listener that serves files from a temp
 * storage folder. For each test's lifetime, the shared base URL points at that listener and the
 * current directory is a temp working folder. The constructor starts the listener and its
 * background Serve loop. Store and StorePatch lay out build-code text files and zipped patches at
 * the storage paths the patcher requests. Dispose restores the process-wide current directory and
 * base URL before deleting both folders.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using ElbeRio.CloudStorage;
using MelvoRix;
using Patcher;
using Xunit;

/// <summary>
/// The build storage is a local HTTP listener over a temp folder; the working folder is another
/// temp folder.
/// </summary>
public class PatcherTests : IDisposable
{
    readonly string _storage = Directory.CreateTempSubdirectory().FullName;
    readonly string _work = Directory.CreateTempSubdirectory().FullName;
    readonly string _oldCwd = Directory.GetCurrentDirectory();
    /// <summary>
    /// The base URL is a static setting shared by the whole process, so its prior value is kept
    /// here and put back in Dispose.
    /// </summary>
    readonly string _oldBaseUrl = ((AwsRegion)BuildSetting.BuildAwsSetting).cloudFrontBaseUrl;
    readonly HttpListener _listener = new HttpListener();

    /// <summary>
    /// Counts the patcher's callbacks so tests can check how often the view was redrawn and told of
    /// completion.
    /// </summary>
    class View : IView
    {
        public int invalidated, completed;
        public void Invalidate() => invalidated++;
        public void OnCompleted() => completed++;
    }

    public PatcherTests()
    {
        // Binding to port 0 lets the operating system pick a free loopback port; the socket is
        // stopped at once so the HTTP listener can claim that port.
        var socket = new TcpListener(IPAddress.Loopback, 0);
        socket.Start();
        var port = ((IPEndPoint)socket.LocalEndpoint).Port;
        socket.Stop();
        _listener.Prefixes.Add($"http://127.0.0.1:{port}/");
        _listener.Start();
        // The serve loop is not awaited, so the constructor stays synchronous; the loop ends when
        // Dispose closes the listener.
        _ = Serve();
        ((AwsRegion)BuildSetting.BuildAwsSetting).cloudFrontBaseUrl = $"http://127.0.0.1:{port}";
        // Patches land relative to the current directory, so paths like "a.txt" in the assertions
        // refer to the working folder.
        Directory.SetCurrentDirectory(_work);
    }

    async Task Serve()
    {
        while (_listener.IsListening)
        {
            HttpListenerContext context;
            // Closing the listener makes GetContextAsync throw, which ends the loop without an
            // unhandled error.
            try { context = await _listener.GetContextAsync(); }
            catch (Exception) { return; }
            // The URL path maps directly onto the storage folder, e.g. /LIVE/Patch/THAI/4.zip
            // reads _storage/LIVE/Patch/THAI/4.zip. A missing file answers 404, which is how the
            // tests stand in for an absent patch or build-code file.
            var path = Path.Combine(_storage, context.Request.Url!.AbsolutePath.TrimStart('/'));
            if (File.Exists(path))
                await context.Response.OutputStream.WriteAsync(File.ReadAllBytes(path));
            else
                context.Response.StatusCode = 404;
            // Closing the response sends it, for both the file body and the 404.
            context.Response.Close();
        }
    }

    void Store(string key, string text)
    {
        var path = Path.Combine(_storage, key);
        Directory.CreateDirectory(Path.GetDirectoryName(path)!);
        File.WriteAllText(path, text);
    }

    /// <summary>
    /// Each patch is a zip named by its build code under LIVE/Patch/THAI; entry names may include
    /// folders, such as LauncherUpdate/x.txt.
    /// </summary>
    void StorePatch(string buildCode, params (string name, string text)[] files)
    {
        var path = Path.Combine(_storage, "LIVE/Patch/THAI", buildCode + ".zip");
        Directory.CreateDirectory(Path.GetDirectoryName(path)!);
        using var zip = ZipFile.Open(path, ZipArchiveMode.Create);
        foreach (var (name, text) in files)
        {
            // A zip in Create mode allows one open entry at a time, so each writer is disposed,
            // flushing its text, before the next entry is created.
            using var writer = new StreamWriter(zip.CreateEntry(name).Open());
            writer.Write(text);
        }
    }

    public void Dispose()
    {
        // The current directory is restored first so the working folder is no longer in use when
        // it is deleted.
        Directory.SetCurrentDirectory(_oldCwd);
        ((AwsRegion)BuildSetting.BuildAwsSetting).cloudFrontBaseUrl = _oldBaseUrl;
        _listener.Close();
        Directory.Delete(_storage, true);
        Directory.Delete(_work, true);
    }

    [Fact]
    public async Task LatestVersionIsReadFromTheStageBuildCodeFile()
    {
        // LIVE holds a bare build code with a trailing newline, read as 1.0.0 (12). QA holds full
        // JSON. DEV has no file, so the 404 must yield a None record.
        Store("LIVE/BuildSetting/BUILDCODE_THAI_Standalone.txt", "12\n");
        Store("QA/BuildSetting/BUILDCODE_THAI_Standalone.txt", "{\"version\":\"2.0.0\",\"buildCode\":\"30\",\"baseBuildCode\":\"25\"}");

        Assert.Equal("1.0.0 (12)", (await Patcher.Patcher.GetLatestVersion("LIVE")).ToString());
        var qa = await Patcher.Patcher.GetLatestVersion("QA");
        Assert.Equal(("30", "25"), (qa.buildCode, qa.baseBuildCode));
        Assert.True((await Patcher.Patcher.GetLatestVersion("DEV")).IsNone());
    }

    [Fact]
    public void CurrentVersionIsTheLocalFileOrNone()
    {
        var config = new PatcherConfig();
        Assert.True(Patcher.Patcher.GetCurrentVersion(config).IsNone());
        File.WriteAllText(config.localVersionFilePath, "7");
        Assert.Equal("7", Patcher.Patcher.GetCurrentVersion(config).buildCode);
        Assert.False(Patcher.Patcher.AutoUpdate);
    }

    [Fact]
    public void VersionsToDownloadStartAfterCurrentOrAtBase()
    {
        var config = new PatcherConfig();
        var latest = new VersionInfo { buildCode = "8", baseBuildCode = "5" };
        List<string> Collect(VersionInfo current, VersionInfo last) => Patcher.Patcher.CollectVersionsToDownload(current, last, config);

        // With no latest version, nothing is collected. From 8, which already equals latest,
        // nothing either. From None, or from 3 (below base 5), the list runs from the base up to 8
        // inclusive. From 6 it starts just after current, giving 7 and 8.
        Assert.Empty(Collect(VersionInfo.Parse("3"), VersionInfo.None));
        Assert.Empty(Collect(VersionInfo.Parse("8"), latest));
        Assert.Equal(new[] { "5", "6", "7", "8" }, Collect(VersionInfo.None, latest));
        Assert.Equal(new[] { "5", "6", "7", "8" }, Collect(VersionInfo.Parse("3"), latest));
        Assert.Equal(new[] { "7", "8" }, Collect(VersionInfo.Parse("6"), latest));
    }

    [Fact]
    public async Task RunExtractsEachBuildInOrderThenCompletes()
    {
        // Both builds write a.txt and build 5 runs after 4, so a.txt ends as "five"; b.txt exists
        // only in build 4 and stays "four".
        StorePatch("4", ("a.txt", "four"), ("b.txt", "four"));
        StorePatch("5", ("a.txt", "five"), ("LauncherUpdate/x.txt", "new"));
        var view = new View();
        var patcher = new Patcher.Patcher(new PatcherConfig(), view, "LIVE", new List<string> { "4", "5" });
        // Progress is null until Run starts and must reach exactly 1 once every build is applied.
        Assert.Null(patcher.progress);

        await patcher.Run();

        Assert.Null(patcher.error);
        Assert.Equal(("five", "four", "new"), (File.ReadAllText("a.txt"), File.ReadAllText("b.txt"), File.ReadAllText("LauncherUpdate/x.txt")));
        Assert.Equal(1, patcher.progress);
        Assert.True(patcher.IsCompleted());
        Assert.Equal(1, view.completed);
        Assert.True(view.invalidated >= 2);
    }

    [Fact]
    public async Task RunStopsAtAMissingPatch()
    {
        StorePatch("4", ("a.txt", "four"));
        var view = new View();
        // Build 5 has no zip, so the server answers 404. Run must record an error, keep build 4's
        // files, skip OnCompleted and leave progress below 1.
        var patcher = new Patcher.Patcher(new PatcherConfig(), view, "LIVE", new List<string> { "4", "5", "6" });

        await patcher.Run();

        Assert.NotNull(patcher.error);
        Assert.Equal("four", File.ReadAllText("a.txt"));
        Assert.False(patcher.IsCompleted());
        Assert.Equal(0, view.completed);
        Assert.True(patcher.progress < 1);
    }

    [Fact]
    public void PartialConfigKeepsDefaults()
    {
        // Only releaseStep is given, so every other field must keep its default, such as a
        // 1920x1080 resolution. Text that is not JSON must yield null instead of throwing.
        var config = JsonSerialize.deserializeFromJson<PatcherConfig>("{\"releaseStep\":\"QA\"}", true);
        Assert.Equal("QA", config.releaseStep);
        Assert.Contains(config.releaseStep, config.releaseStepList);
        Assert.Contains(config.resolutions, r => r.width == 1920 && r.height == 1080);
        Assert.Null(JsonSerialize.deserializeFromJson<PatcherConfig>("not json", true));
    }
}
