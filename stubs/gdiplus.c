/* Stand-in for gdiplus.dll, the GDI+ renderer: graphics and brushes are kept as objects with
 * their settings in the low region (the program keeps them in 32-bit slots), and a pen is only
 * deleted; no pixels are drawn. A null object, or a smoothing mode outside 0 to 5, is an invalid
 * parameter as in GDI+. */
#include <stdint.h>
#include "standins.h"

enum { Ok = 0, InvalidParameter = 2, OutOfMemory = 3 };

typedef struct { void *dc; int smoothing; } graphics;
typedef struct { uint32_t color; } paint; /* brushes and pens */

static int make(void **object, size_t size)
{
    if (!object)
        return InvalidParameter;
    *object = low_alloc(size);
    return *object ? Ok : OutOfMemory;
}

static int destroy(void *object)
{
    if (!object)
        return InvalidParameter;
    low_free(object);
    return Ok;
}

int GdipCreateFromHDC(void *dc, graphics **result)
{
    if (!dc)
        return InvalidParameter;
    int status = make((void **)result, sizeof(graphics));
    if (status == Ok)
        (*result)->dc = dc;
    return status;
}

int GdipDeleteGraphics(graphics *g) { return destroy(g); }

int GdipSetSmoothingMode(graphics *g, int mode)
{
    if (!g || mode < 0 || mode > 5)
        return InvalidParameter;
    g->smoothing = mode;
    return Ok;
}

int GdipCreateSolidFill(uint32_t color, paint **result)
{
    int status = make((void **)result, sizeof(paint));
    if (status == Ok)
        (*result)->color = color;
    return status;
}

int GdipDeleteBrush(paint *brush) { return destroy(brush); }

int GdipFillRectangleI(graphics *g, paint *brush, int x, int y, int width, int height)
{
    return g && brush ? Ok : InvalidParameter;
}

int GdipDeletePen(paint *pen) { return destroy(pen); }

void GdipFree(void *p) { low_free(p); }
