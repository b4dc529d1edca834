/* Stand-in for user32.dll: no windows exist here, so a message sent to one is answered 0. */
#include <stdint.h>

int SendMessageW(void *window, uint32_t message, uint32_t wparam, int32_t lparam) { return 0; }
