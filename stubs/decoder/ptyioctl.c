/*
 * Preloaded library for the decoder stand-in (decoder.py): Mono's SerialPort sets DTR and RTS
 * with ioctl TIOCMGET/TIOCMSET (and may use TIOCMBIS/TIOCMBIC), which a pseudo-terminal refuses
 * ("Inappropriate ioctl for device"), so the port cannot be opened with DtrEnable = true.
 * This ioctl answers those four requests with success on a pseudo-terminal (TIOCMGET reports
 * no modem lines) and passes every other call to the real ioctl.
 *
 *   gcc -shared -fPIC -o /tmp/ptyioctl.so stubs/decoder/ptyioctl.c -ldl
 *   LD_PRELOAD=/tmp/ptyioctl.so mono ...
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <sys/stat.h>
#include <sys/sysmacros.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    void *arg;
    struct stat st;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);

    if (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC) {
        /* 136..143: the major numbers of the pseudo-terminal ends under /dev/pts */
        if (fstat(fd, &st) == 0 && S_ISCHR(st.st_mode) && major(st.st_rdev) >= 136 && major(st.st_rdev) <= 143) {
            if (request == TIOCMGET) {
                *(int *)arg = 0;
            }
            return 0;
        }
    }
    if (real_ioctl == 0) {
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    }
    return real_ioctl(fd, request, arg);
}
