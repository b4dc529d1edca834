/* Stand-in for kernel32.dll: Sleep, the only member of it that the program calls. */
#include <stdint.h>
#include <time.h>

void Sleep(uint32_t milliseconds)
{
    struct timespec pause = { milliseconds / 1000, (long)(milliseconds % 1000) * 1000000L };
    nanosleep(&pause, NULL);
}
