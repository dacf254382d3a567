/* Linux replacement for the three kernel32 calls that VisualMemoryControl.update() makes to read
 * another process's memory. Built by src/VisualMemory.csproj on non-Windows and mapped to
 * "kernel32.dll" by the Mono dllmap in VisualMemory.dll.config. A process handle is its id.
 * Failures leave the Windows error code in errno, which Mono hands to Marshal.GetLastWin32Error. */
#define _GNU_SOURCE
#include <errno.h>
#include <signal.h>
#include <stdint.h>
#include <sys/types.h>
#include <sys/uio.h>

#define ERROR_INVALID_HANDLE 6
#define ERROR_INVALID_PARAMETER 87
#define ERROR_PARTIAL_COPY 299

void *OpenProcess(uint32_t access, int inherit, uint32_t pid)
{
    (void)access;
    (void)inherit;
    if (pid == 0 || kill((pid_t)pid, 0) != 0) {
        errno = ERROR_INVALID_PARAMETER;
        return 0;
    }
    return (void *)(intptr_t)pid;
}

int ReadProcessMemory(void *process, const void *base, void *buffer, size_t size, size_t *read)
{
    struct iovec local = { buffer, size };
    struct iovec remote = { (void *)base, size };
    ssize_t n = process_vm_readv((pid_t)(intptr_t)process, &local, 1, &remote, 1, 0);
    if (read)
        *read = n > 0 ? (size_t)n : 0;
    if (n != (ssize_t)size) {
        errno = ERROR_PARTIAL_COPY;
        return 0;
    }
    return 1;
}

int CloseHandle(void *handle)
{
    if (handle == 0) {
        errno = ERROR_INVALID_HANDLE;
        return 0;
    }
    return 1;
}
