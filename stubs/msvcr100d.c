/* Stand-in for msvcr100d.dll, the Microsoft C runtime that Module1 imports: only the members the
 * program calls. Module1 keeps pointers in 32-bit slots, so every block that `new` hands out lies
 * below 2 GiB: it comes from one region mapped at a fixed low address (standins.h). */
#define _GNU_SOURCE
#include <stdint.h>
#include <stdio.h>
#include <string.h>
#include <sys/mman.h>
#include <sys/random.h>
#include "standins.h"

/* The low region: a bump pointer and one free list of released blocks, reused first fit. */
typedef struct block { size_t size; struct block *next; } block;
static char *region, *region_top, *region_end;
static block *free_blocks;

static int map_region(void)
{
    static const uintptr_t bases[] = { 0x40000000u, 0x30000000u, 0x20000000u, 0x10000000u };
    const size_t size = 0x10000000u;
    for (size_t i = 0; i < sizeof bases / sizeof bases[0]; i++) {
        void *p = mmap((void *)bases[i], size, PROT_READ | PROT_WRITE,
                       MAP_PRIVATE | MAP_ANONYMOUS | MAP_NORESERVE | MAP_FIXED_NOREPLACE, -1, 0);
        if (p == (void *)bases[i]) {
            region = region_top = p;
            region_end = region + size;
            return 1;
        }
        if (p != MAP_FAILED)
            munmap(p, size);
    }
    return 0;
}

void *low_alloc(size_t size)
{
    size = (size + 15) & ~(size_t)15;
    if (!region && !map_region())
        return NULL;
    for (block **link = &free_blocks; *link; link = &(*link)->next) {
        block *b = *link;
        if (b->size >= size) {
            *link = b->next;
            memset(b + 1, 0, b->size);
            return b + 1;
        }
    }
    if ((size_t)(region_end - region_top) < size + sizeof(block))
        return NULL;
    block *b = (block *)region_top;
    region_top += size + sizeof(block);
    b->size = size;
    return b + 1; /* fresh pages are zero */
}

void low_free(void *p)
{
    if (!p)
        return;
    block *b = (block *)p - 1;
    b->next = free_blocks;
    free_blocks = b;
}

/* operator new: zeroed memory from the low region. */
void *new(uint32_t size) { return low_alloc(size ? size : 1); }

void delete(void *p) { low_free(p); }

/* Pointer encoding: XOR with a random cookie drawn once per process. */
static uintptr_t cookie;

static uintptr_t get_cookie(void)
{
    while (cookie == 0)
        if (getrandom(&cookie, sizeof cookie, 0) != sizeof cookie)
            cookie = 0;
    return cookie;
}

void *_encode_pointer(void *p) { return (void *)((uintptr_t)p ^ get_cookie()); }

void *_decode_pointer(void *p) { return (void *)((uintptr_t)p ^ get_cookie()); }

void *_encoded_null(void) { return _encode_pointer(NULL); }

int memmove_s(void *dest, uint32_t dest_size, const void *src, uint32_t count)
{
    if (count == 0)
        return 0;
    if (dest == NULL || src == NULL)
        return 22; /* EINVAL */
    if (count > dest_size)
        return 34; /* ERANGE: nothing copied */
    memmove(dest, src, count);
    return 0;
}

typedef void (*invalid_parameter_handler)(const uint16_t *, const uint16_t *, const uint16_t *,
                                          unsigned, uintptr_t);
static invalid_parameter_handler parameter_handler;

invalid_parameter_handler _set_invalid_parameter_handler(invalid_parameter_handler handler)
{
    invalid_parameter_handler old = parameter_handler;
    parameter_handler = handler;
    return old;
}

/* Reports the bad parameter and returns, as the CRT does once a handler is set. */
void _invalid_parameter_noinfo(void)
{
    if (parameter_handler)
        parameter_handler(NULL, NULL, NULL, 0, 0);
    else
        fputs("Invalid parameter passed to C runtime function.\n", stderr);
}

void _cexit(void) { fflush(NULL); }
