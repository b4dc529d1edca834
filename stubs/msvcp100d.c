/* Stand-in for msvcp100d.dll, the Microsoft C++ library that Module1 imports: std::string and
 * std::wstring in MSVC's 32-bit layout of 28 bytes, only the members the program calls.
 *   0  proxy (4 bytes, unused here)
 *   4  16-byte buffer holding the text inline, or a 4-byte pointer to it (low region)
 *  20  size, 24 capacity; a capacity below 16 chars / 8 wide chars means the text is inline.
 * An all-zero block is a valid empty string. Wide characters are 16-bit.
 * Each name is one C symbol, so where Module1 declares overloads this serves the one it calls. */
#include <stdint.h>
#include <string.h>
#include "standins.h"

typedef struct {
    uint32_t proxy;
    union { char buffer[16]; uint32_t pointer; } text;
    uint32_t size, capacity;
} string28;

/* The inline buffer holds 16 bytes: 15 chars or 7 wide chars and the terminating zero. */
static uint32_t inline_chars(size_t width) { return 16 / width; }

static char *data(string28 *s, size_t width)
{
    return s->capacity < inline_chars(width) ? s->text.buffer : (char *)(uintptr_t)s->text.pointer;
}

static void release(string28 *s, size_t width)
{
    if (s->capacity >= inline_chars(width))
        low_free((void *)(uintptr_t)s->text.pointer);
    memset(s, 0, sizeof *s);
}

/* Makes room for count chars and the zero, keeping the first `keep` chars. */
static char *reserve(string28 *s, uint32_t count, uint32_t keep, size_t width)
{
    if (count < inline_chars(width) && s->capacity < inline_chars(width)) {
        s->capacity = inline_chars(width) - 1;
        return s->text.buffer;
    }
    if (count <= s->capacity)
        return data(s, width);
    uint32_t capacity = count | (inline_chars(width) - 1);
    char *block = low_alloc((capacity + 1) * width);
    memcpy(block, data(s, width), keep * width);
    if (s->capacity >= inline_chars(width))
        low_free((void *)(uintptr_t)s->text.pointer);
    s->text.pointer = (uint32_t)(uintptr_t)block;
    s->capacity = capacity;
    return block;
}

static void set_size(string28 *s, uint32_t size, size_t width)
{
    s->size = size;
    memset(data(s, width) + size * width, 0, width);
}

/* Copies count chars that may lie inside s itself. */
static void assign(string28 *s, const char *text, uint32_t count, size_t width)
{
    char copy[16];
    if (count < inline_chars(width)) {
        memcpy(copy, text, count * width);
        text = copy;
    } else if (count > s->capacity) {
        string28 fresh = { 0 };
        memcpy(reserve(&fresh, count, 0, width), text, count * width);
        set_size(&fresh, count, width);
        release(s, width);
        *s = fresh;
        return;
    }
    memmove(reserve(s, count, 0, width), text, count * width);
    set_size(s, count, width);
}

static void move_assign(string28 *s, string28 *source, size_t width)
{
    if (s == source)
        return;
    release(s, width);
    *s = *source;
    memset(source, 0, sizeof *source);
}

string28 *StringAssign(string28 *s, string28 *source)
{
    assign(s, data(source, 1), source->size, 1);
    return s;
}

string28 *StringConstruct(string28 *s, string28 *source)
{
    memset(s, 0, sizeof *s);
    return StringAssign(s, source);
}

/* The text overload: appends a zero-terminated char string, which may be a part of s itself
 * (then it is read from where reserve keeps s's text). */
string28 *StringAppend(string28 *s, const char *text)
{
    uint32_t count = (uint32_t)strlen(text), size = s->size;
    const char *old = data(s, 1);
    int inside = text >= old && text <= old + size;
    char *target = reserve(s, size + count, size, 1);
    memmove(target + size, inside ? target + (text - old) : text, count);
    set_size(s, size + count, 1);
    return s;
}

void StringClear(string28 *s) { set_size(s, 0, 1); }

void StringDestroy(string28 *s) { release(s, 1); }

const char *StringCStr(string28 *s) { return data(s, 1); }

void StringMoveAssign(string28 *s, string28 *source) { move_assign(s, source, 1); }

string28 *WStringAssign(string28 *s, string28 *source)
{
    assign(s, data(source, 2), source->size, 2);
    return s;
}

string28 *WStringConstruct(string28 *s, string28 *source)
{
    memset(s, 0, sizeof *s);
    return WStringAssign(s, source);
}

void WStringClear(string28 *s) { set_size(s, 0, 2); }

void WStringDestroy(string28 *s) { release(s, 2); }

void WStringMoveAssign(string28 *s, string28 *source) { move_assign(s, source, 2); }
