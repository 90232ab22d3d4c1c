/*
 * Stand-in for the modem lines of a serial device, for Debian's Mono on a pseudo-terminal:
 * SerialPort.Open asks for them (TIOCMGET) and a pty refuses with "Inappropriate ioctl for
 * device". Loaded with LD_PRELOAD, this answers TIOCMGET, TIOCMSET, TIOCMBIS and TIOCMBIC as
 * success where the device refuses them, TIOCMGET giving 0. Every other call is passed on.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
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
	if (result != -1 || (request != TIOCMGET && request != TIOCMSET && request != TIOCMBIS && request != TIOCMBIC))
		return result;
	if (request == TIOCMGET)
		*(int *)arg = 0;
	return 0;
}
