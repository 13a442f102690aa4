/* Stand-in for the phone's radio (BthUtil.dll); preloaded, it answers Mono's modem-line ioctls on a pty. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdarg.h>
#include <stdio.h>
#include <sys/ioctl.h>

static int mode = 0;

int BthGetMode(int *pdwMode) {
    *pdwMode = mode;
    return 0;
}
int BthSetMode(int dwMode) {
    fprintf(stderr, "radio mode %d\n", mode = dwMode);
    return 0;
}
int ioctl(int fd, unsigned long request, ...) {
    va_list args;
    va_start(args, request);
    int *arg = va_arg(args, int *);
    va_end(args);
    int (*real)(int, unsigned long, int *) = dlsym(RTLD_NEXT, "ioctl");
    int result = real(fd, request, arg);
    if(result == -1 && request == TIOCMGET) {
        *arg = 0;
        return 0;
    }
    return result == -1 && request == TIOCMSET ? 0 : result;
}
