/*
 * Exposes native iOS functions, linked into the player through the "__Internal" library name, as
 * public static methods that reach the native side only when running as an iPhone player. On any
 * other platform the void methods do nothing and the disk-space query returns -1. Each wrapper
 * passes its arguments straight through, and no state is kept between calls.
 */
using UnityEngine;

// This class provides a C# wrapper to call the native iOS code as if writing in C#. 
public static class TsIOSPlugins
{
    [System.Runtime.InteropServices.DllImport("__Internal", EntryPoint = "_requestFileWithUrl")]
    private static extern void _requestFileWithUrl();

    [System.Runtime.InteropServices.DllImport("__Internal", EntryPoint = "_printDirectoryInfo")]
    private static extern void _printDirectoryInfo();

    [System.Runtime.InteropServices.DllImport("__Internal", EntryPoint = "_downloadFile")]
    private static extern void _downloadFile(string url, string saveFilePath, float delay);

    /// <summary>
    /// The native side returns an int; the public wrapper widens it to long.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("__Internal", EntryPoint = "_getAvailableDiskMemoryInMegaBytes")]
    private static extern int _getAvailableDiskMemoryInMegaBytes();
    
    [System.Runtime.InteropServices.DllImport("__Internal", EntryPoint = "_openAppLink")]
    private static extern void _openAppLink(string url);

    public static void RequestFileWithUrl()
    {
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            _requestFileWithUrl();
        }
    }

    public static void PrintDirectoryInfo()
    {
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            _printDirectoryInfo();
        }
    }

    /// <summary>
    /// The arguments, including delay, are forwarded unchanged.
    /// </summary>
    public static void DownloadFile(string url, string saveFilePath, float delay)
    {
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            _downloadFile(url, saveFilePath, delay);
        }
    }

    public static long GetAvailableDiskMemoryInMegaBytes()
    {
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            return _getAvailableDiskMemoryInMegaBytes();
        }
        else
        {
            // A -1 here marks "not on iOS", for example in the editor.
            return -1;
        }
    }
    
    public static void OpenAppLink(string url)
    {
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            _openAppLink(url);
        }
    }
}
