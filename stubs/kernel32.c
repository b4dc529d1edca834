/* Stand-in for kernel32.dll: Sleep, the only member of it that the program calls. */
#include <errno.h>
#include <stdint.h>
#include <time.h>

/* A signal (Mono's GC stops threads with one) cuts nanosleep short: sleep on for what is left. */
void Sleep(uint32_t milliseconds)
{
    struct timespec pause = { milliseconds / 1000, (long)(milliseconds % 1000) * 1000000L };
    while (nanosleep(&pause, &pause) != 0 && errno == EINTR)
        ;
}
