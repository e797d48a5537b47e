/* Stand-in for the two Windows API calls GNSS Monitor makes that do not exist here:
 *   user32.dll   SendMessage         (Classes/Util.cs, the sort arrow in a ListView header)
 *   kernel32.dll GlobalMemoryStatus  (FormAbout.cs, the memory lines of the About box)
 * Mono maps the DLL names to this library with <dllmap> lines in GNSS_Monitor.exe.config.
 * Build: gcc -shared -fPIC -O2 -o libwinapi.so winapi.c
 */
#include <stdint.h>
#include <stdio.h>
#include <string.h>
#include <sys/resource.h>

/* C#: IntPtr SendMessage(IntPtr Handle, int msg, IntPtr wParam, ref HDITEM lParam)
 * Util.ListView_SetSortMark sends LVM_GETHEADER, HDM_GETITEM and HDM_SETITEM to draw a sort arrow;
 * Mono's ListView has no native header to draw it on. Like a window system with nothing to do,
 * this answers every message with a plain success (1: a non-null header handle for LVM_GETHEADER,
 * TRUE for HDM_GETITEM/HDM_SETITEM) and leaves the HDITEM as it is, so the code reads back the fmt
 * it had and sets the flags on it unharmed. */
intptr_t SendMessage(intptr_t hwnd, int32_t msg, intptr_t wParam, void *lParam)
{
    (void)hwnd; (void)msg; (void)wParam; (void)lParam;
    return 1;
}

/* C#: void GlobalMemoryStatus(ref tagMEMORYSTATUS lpBuffer), where FormAbout.tagMEMORYSTATUS is
 * eight 32-bit fields (32 bytes) in this order. Windows' own MEMORYSTATUS has SIZE_T fields; the
 * C# side is 32-bit, so the sizes are written as uint32 in bytes and a value above what one holds
 * is given as UINT32_MAX (4095 MB after the About box's two divisions by 1024), much as 32-bit
 * Windows caps them at 4 GB. Values from /proc/meminfo and /proc/self/status. */
typedef struct {
    int32_t dwLength;
    int32_t dwMemoryLoad;      /* percent of physical memory in use */
    uint32_t dwTotalPhys;      /* MemTotal */
    uint32_t dwAvailPhys;      /* MemAvailable (MemFree on old kernels) */
    uint32_t dwTotalPageFile;  /* commit limit: MemTotal + SwapTotal */
    uint32_t dwAvailPageFile;  /* MemAvailable + SwapFree */
    uint32_t dwTotalVirtual;   /* the process's address space: RLIMIT_AS, or 128 TiB (x86_64/arm64 user space) */
    uint32_t dwAvailVirtual;   /* that minus VmSize */
} MEMORYSTATUS32;

static uint32_t clamp32(unsigned long long v)
{
    return v > UINT32_MAX ? UINT32_MAX : (uint32_t)v;
}

/* value of "Key:  N kB" in a /proc file, in bytes; -1 when absent */
static long long proc_kb(const char *path, const char *key)
{
    char line[256];
    size_t n = strlen(key);
    long long kb = -1;
    FILE *f = fopen(path, "r");
    if (!f)
        return -1;
    while (fgets(line, sizeof line, f))
        if (strncmp(line, key, n) == 0 && line[n] == ':') {
            sscanf(line + n + 1, "%lld", &kb);
            break;
        }
    fclose(f);
    return kb < 0 ? -1 : kb * 1024;
}

void GlobalMemoryStatus(MEMORYSTATUS32 *ms)
{
    if (!ms)
        return;
    long long total = proc_kb("/proc/meminfo", "MemTotal");
    long long avail = proc_kb("/proc/meminfo", "MemAvailable");
    long long swapTotal = proc_kb("/proc/meminfo", "SwapTotal");
    long long swapFree = proc_kb("/proc/meminfo", "SwapFree");
    long long vmSize = proc_kb("/proc/self/status", "VmSize");
    if (total < 0) total = 0;
    if (avail < 0) avail = proc_kb("/proc/meminfo", "MemFree");
    if (avail < 0) avail = 0;
    if (swapTotal < 0) swapTotal = 0;
    if (swapFree < 0) swapFree = 0;
    if (vmSize < 0) vmSize = 0;

    unsigned long long addressSpace = 1ULL << 47;
    struct rlimit rl;
    if (getrlimit(RLIMIT_AS, &rl) == 0 && rl.rlim_cur != RLIM_INFINITY && rl.rlim_cur < addressSpace)
        addressSpace = rl.rlim_cur;

    ms->dwLength = (int32_t)sizeof *ms;
    ms->dwMemoryLoad = total > 0 ? (int32_t)((total - avail) * 100 / total) : 0;
    ms->dwTotalPhys = clamp32(total);
    ms->dwAvailPhys = clamp32(avail);
    ms->dwTotalPageFile = clamp32(total + swapTotal);
    ms->dwAvailPageFile = clamp32(avail + swapFree);
    ms->dwTotalVirtual = clamp32(addressSpace);
    ms->dwAvailVirtual = clamp32(addressSpace > (unsigned long long)vmSize ? addressSpace - vmSize : 0);
}
