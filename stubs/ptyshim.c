/* Part of the meter stand-in: a pseudo-terminal has no modem lines, so the TIOCMGET, TIOCMSET,
 * TIOCMBIS and TIOCMBIC ioctls fail there with ENOTTY, and Mono's SerialPort then refuses to open
 * the stand-in meter's port while it sets DTR and RTS. Loaded with LD_PRELOAD, this lets those four
 * requests succeed on such a device (TIOCMGET reports no lines set); every other call is passed on.
 * Build: cc -shared -fPIC -o stubs/ptyshim.so stubs/ptyshim.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <stddef.h>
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
    if (real_ioctl == NULL)
    {
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    }
    result = real_ioctl(fd, request, arg);
    if (result == -1 && (errno == ENOTTY || errno == EINVAL)
        && (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC))
    {
        if (request == TIOCMGET)
        {
            *(int *)arg = 0;
        }
        return 0;
    }
    return result;
}
