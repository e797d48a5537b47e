/* Stand-in for a serial line's modem-control lines (DTR, RTS, CTS, DSR, CD) on a pseudo-terminal.
 * Mono's SerialPort.Open sets DTR/RTS with TIOCMGET/TIOCMSET, which a pty refuses with ENOTTY, so
 * Open throws "Inappropriate ioctl for device". Loaded with LD_PRELOAD, this ioctl passes every call
 * to the real one and only where TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC fail with ENOTTY answers them
 * with success: TIOCMGET reports DTR|RTS|CTS|DSR|CD, the others change nothing. Real ttys are
 * untouched.
 * Build: gcc -shared -fPIC -O2 -o libmodemlines.so modemlines.c -ldl
 * Use:   LD_PRELOAD=/path/libmodemlines.so mono Program.exe
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    va_start(ap, request);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");

    int rc = real_ioctl(fd, request, arg);
    if (rc == -1 && errno == ENOTTY) {
        switch (request) {
        case TIOCMGET:
            if (arg)
                *(int *)arg = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;
            errno = 0;
            return 0;
        case TIOCMSET:
        case TIOCMBIS:
        case TIOCMBIC:
            errno = 0;
            return 0;
        }
    }
    return rc;
}
