/* Stand-in for a serial adapter's modem lines, loaded with LD_PRELOAD: not part of the program.
 * Mono's SerialPort reads and sets the modem lines (TIOCMGET, TIOCMSET) when it opens a port.
 * A pseudo-terminal, such as the one stubs/receiver.py offers, has none and answers ENOTTY,
 * so those two requests are answered with success there. Every other call goes to the C
 * library's ioctl. With a real serial adapter this library is not needed.
 * Build: gcc -shared -fPIC -o modem-lines.so modem-lines.c -ldl */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list args;
    void *arg;
    int result;

    va_start(args, request);
    arg = va_arg(args, void *);
    va_end(args);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    result = real_ioctl(fd, request, arg);
    if (result == -1 && errno == ENOTTY && (request == TIOCMGET || request == TIOCMSET)) {
        if (request == TIOCMGET)
            *(int *)arg = 0;
        return 0;
    }
    return result;
}
