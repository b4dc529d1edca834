/* Stand-in for gdi32.dll: the GDI objects the program makes, kept with their parameters in a
 * table; a handle is a small number, the object's place in it. Nothing is drawn. */
#include <stdint.h>
#include <string.h>

enum { FREE, BRUSH, FONT };

typedef struct {
    int kind;
    uint32_t color;                       /* brush */
    int height, width, weight, charset;   /* font */
    uint16_t face[32];
} gdi_object;

static gdi_object objects[4096];

/* The search goes on from the last handle made, so a deleted handle is not handed out again at
 * once (Windows, too, does not reuse a handle value straight away). */
static void *make(gdi_object object)
{
    static size_t last;
    const size_t count = sizeof objects / sizeof objects[0];
    for (size_t step = 1; step < count; step++) {
        size_t i = (last + step) % count;
        if (i != 0 && objects[i].kind == FREE) {
            objects[i] = object;
            last = i;
            return (void *)i;
        }
    }
    return NULL;
}

void *CreateSolidBrush(uint32_t color)
{
    return make((gdi_object){ .kind = BRUSH, .color = color });
}

void *CreateFontW(int height, int width, int escapement, int orientation, int weight, uint32_t italic,
                  uint32_t underline, uint32_t strike_out, uint32_t charset, uint32_t out_precision,
                  uint32_t clip_precision, uint32_t quality, uint32_t pitch_and_family, const uint16_t *face)
{
    gdi_object font = { .kind = FONT, .height = height, .width = width, .weight = weight, .charset = (int)charset };
    for (size_t i = 0; face && face[i] && i < 31; i++)
        font.face[i] = face[i];
    return make(font);
}

/* Nonzero only for a live object. */
int DeleteObject(void *handle)
{
    uintptr_t i = (uintptr_t)handle;
    if (i == 0 || i >= sizeof objects / sizeof objects[0] || objects[i].kind == FREE)
        return 0;
    memset(&objects[i], 0, sizeof objects[i]);
    return 1;
}
