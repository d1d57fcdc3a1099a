/* Stand-in for a serial adapter's modem lines (DTR, RTS, ...), preloaded with LD_PRELOAD only
 * when the program runs against the tuner stand-in: a pseudo terminal has no modem lines, so
 * Mono's SerialPort fails on it with "Inappropriate ioctl for device". This answers TIOCMGET,
 * TIOCMSET, TIOCMBIS and TIOCMBIC on a pty as an adapter would, keeping the lines' state, and
 * passes every other ioctl through.
 * Build: gcc -shared -fPIC -o modemlines.so modemlines.c -ldl */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <termios.h>

static int lines = TIOCM_DSR | TIOCM_CTS | TIOCM_CD;

int ioctl(int fd, unsigned long req, ...)
{
    static int (*real)(int, unsigned long, ...);
    va_list ap;
    va_start(ap, req);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    if (!real)
        real = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    int r = real(fd, req, arg);
    if (r == -1 && (req == TIOCMGET || req == TIOCMSET || req == TIOCMBIS || req == TIOCMBIC)) {
        int *bits = arg;
        if (!bits)
            return r;
        if (req == TIOCMGET) *bits = lines;
        else if (req == TIOCMSET) lines = *bits;
        else if (req == TIOCMBIS) lines |= *bits;
        else lines &= ~*bits;
        return 0;
    }
    return r;
}
