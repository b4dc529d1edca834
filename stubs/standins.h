/* Shared by the stand-ins: blocks from the low region below 2 GiB (msvcr100d.c), zeroed. */
#include <stddef.h>

void *low_alloc(size_t size);
void low_free(void *p);
