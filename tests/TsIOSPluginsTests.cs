/*
 * These tests check that each plugin call prints nothing to standard output off iOS and the
 * expected text on iPhone. They capture output by redirecting file descriptor 1 into a file. All
 * tests share the static Application.platform and files in the working directory.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using UnityEngine;
using Xunit;

public class TsIOSPluginsTests
{
    [DllImport("libc")] static extern int dup(int fd);
    [DllImport("libc")] static extern int dup2(int fd, int fd2);

    static string Capture(Action call)
    {
        // Redirecting descriptor 1 itself captures anything written to the process's stdout, not
        // just Console writes. The saved copy restores stdout afterwards.
        int saved = dup(1);
        using (var file = File.Create("fd1.txt"))
        {
            dup2((int)file.SafeFileHandle.DangerousGetHandle(), 1);
            call();
            dup2(saved, 1);
        }
        return File.ReadAllText("fd1.txt");
    }

    static string OffThenOnIOS(Action call)
    {
        // The first capture must be empty; only the iPhone capture is returned.
        Application.platform = RuntimePlatform.LinuxPlayer;
        Assert.Empty(Capture(call));
        Application.platform = RuntimePlatform.IPhonePlayer;
        return Capture(call);
    }

    [Fact]
    public void RequestFileWithUrl() =>
        Assert.Equal("_requestFileWithUrl\n", OffThenOnIOS(TsIOSPlugins.RequestFileWithUrl));

    [Fact]
    public void PrintDirectoryInfo() =>
        Assert.Contains(" lib__Internal.so\n", OffThenOnIOS(TsIOSPlugins.PrintDirectoryInfo));

    [Fact]
    public void OpenAppLink() =>
        Assert.Equal("_openAppLink app://level/7\n", OffThenOnIOS(() => TsIOSPlugins.OpenAppLink("app://level/7")));

    [Fact]
    public void DownloadFile()
    {
        File.WriteAllText("source.txt", "level 7");
        File.Delete("saved.txt");
        var watch = System.Diagnostics.Stopwatch.StartNew();
        OffThenOnIOS(() =>
        {
            // The lambda runs twice, so on the iPhone run this also proves the Linux run created
            // no file.
            Assert.False(File.Exists("saved.txt"));
            TsIOSPlugins.DownloadFile("file://" + Path.GetFullPath("source.txt"), "saved.txt", 0.5f);
        });
        // The stopwatch spans both runs, so this checks only the total time against the 0.5 passed
        // in.
        Assert.True(watch.Elapsed.TotalSeconds >= 0.5);
        Assert.Equal("level 7", File.ReadAllText("saved.txt"));
    }

    [Fact]
    public void GetAvailableDiskMemoryInMegaBytes()
    {
        Application.platform = RuntimePlatform.LinuxPlayer;
        Assert.Equal(-1, TsIOSPlugins.GetAvailableDiskMemoryInMegaBytes());
        Application.platform = RuntimePlatform.IPhonePlayer;
        // 1048576 bytes is one megabyte, so 2147483648 free bytes gives 2048. The ±64 margin
        // allows for free space changing between readings.
        long free = new DriveInfo(".").AvailableFreeSpace / 1048576;
        Assert.InRange(TsIOSPlugins.GetAvailableDiskMemoryInMegaBytes(), free - 64, free + 64);
    }
}
