/* LD_PRELOAD stand-in for the modem lines of a serial port: a pty has none, so Mono's
 * SerialPort.Open fails on one when it sets DTR and RTS. Where the real ioctl fails with ENOTTY
 * for the modem-control requests, this answers success (and no lines set, for TIOCMGET). */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real)(int, unsigned long, ...);
    va_list ap;
    va_start(ap, request);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    if (!real) real = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    int result = real(fd, request, arg);
    if (result == -1 && errno == ENOTTY &&
        (request == TIOCMBIS || request == TIOCMBIC || request == TIOCMSET || request == TIOCMGET)) {
        if (request == TIOCMGET && arg) *(int *)arg = 0;
        return 0;
    }
    return result;
}
