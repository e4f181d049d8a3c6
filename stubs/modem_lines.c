/* Stand-in for the winder's modem lines: a pseudo-terminal has no DTR or RTS lines, and refuses
 * TIOCMGET and TIOCMSET with ENOTTY, so Mono's SerialPort cannot open it. Loaded into mono with
 * LD_PRELOAD, this passes every ioctl to the real one and only answers success where TIOCMGET or
 * TIOCMSET fails with ENOTTY, TIOCMGET reporting no lines set.
 * Build: gcc -shared -fPIC -o bin/modem_lines.so stubs/modem_lines.c -ldl */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, void *);
    va_list args;
    void *arg;
    int result;

    va_start(args, request);
    arg = va_arg(args, void *);
    va_end(args);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
    result = real_ioctl(fd, request, arg);
    if (result == -1 && errno == ENOTTY && (request == TIOCMGET || request == TIOCMSET)) {
        if (request == TIOCMGET)
            *(int *)arg = 0;
        return 0;
    }
    return result;
}
