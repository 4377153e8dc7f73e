/*
 * Runs each plugin call once with the platform set to iPhone, taking its inputs from command-line
 * arguments.
 */
#:project ../src/TsIOSPlugins.csproj
using System.Globalization;
using UnityEngine;

Application.platform = RuntimePlatform.IPhonePlayer;
TsIOSPlugins.RequestFileWithUrl();
TsIOSPlugins.PrintDirectoryInfo();
// Invariant culture parses a dot decimal the same under any locale.
TsIOSPlugins.DownloadFile(args[0], args[1], float.Parse(args[2], CultureInfo.InvariantCulture));
Console.WriteLine($"{TsIOSPlugins.GetAvailableDiskMemoryInMegaBytes()} MB free");
TsIOSPlugins.OpenAppLink(args[3]);
