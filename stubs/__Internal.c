/* Stand-in for the iOS app's native side, doing each call's work on this machine. */
#include <stdio.h>
#include <stdlib.h>
#include <unistd.h>
#include <sys/statvfs.h>
#include <sys/wait.h>

void _requestFileWithUrl(void) { dprintf(1, "_requestFileWithUrl\n"); }

void _printDirectoryInfo(void) { system("ls -la"); }

void _downloadFile(const char *url, const char *saveFilePath, float delay)
{
    usleep(delay * 1e6);
    pid_t pid = fork();
    if (pid == 0)
        _exit(execlp("curl", "curl", "-so", saveFilePath, url, (char *)NULL));
    waitpid(pid, NULL, 0);
}

int _getAvailableDiskMemoryInMegaBytes(void)
{
    struct statvfs disk;
    statvfs(".", &disk);
    return disk.f_bavail * disk.f_frsize / 1048576;
}

void _openAppLink(const char *url) { dprintf(1, "_openAppLink %s\n", url); }
