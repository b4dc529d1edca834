/*
 * Checks layout routines that write integer rectangles into records: the drawing region, the
 * restaurant rows stacked inside it, and three order regions. Ints reads count consecutive ints
 * from an offset.
 */
using Xunit;

// Job 4: screen layout.
public unsafe class LayoutTests
{
    private static int[] Ints(void* record, int offset, int count)
    {
        var values = new int[count];
        for (int i = 0; i < count; i++)
        {
            values[i] = ((int*)((nint)record + offset))[i];
        }
        return values;
    }

    [Fact]
    public void LayoutRestaurantsStacksRowsInTheDrawingRegion()
    {
        PaintX* paint = Native.New<PaintX>(2188u);
        // The call stores width 491, height 300, left 10 and top 10, then right 10 + 491 = 501 and
        // bottom 10 + 300 = 310. The same values are also kept as floats from 2172.
        Module1.SetDrawingRegion((DRAWING_REGION*)((nint)paint + 2148), 10, 10, 491, 300);
        Assert.Equal(new[] { 491, 300, 10, 10, 501, 310 }, Ints(paint, 2148, 6));
        Assert.Equal(new[] { 10f, 10f, 491f, 300f }, new[] { *(float*)((nint)paint + 2172), *(float*)((nint)paint + 2176), *(float*)((nint)paint + 2180), *(float*)((nint)paint + 2184) });
        std.vector_RESTAURANT* restaurants = Native.New<std.vector_RESTAURANT>(24u);
        int first = (int)Module1.@new(2u * 472u);
        *(int*)((nint)restaurants + 12) = first;
        *(int*)((nint)restaurants + 16) = *(int*)((nint)restaurants + 20) = first + 2 * 472;

        // Rows go 1 pixel in from the sides, so they span 11 to 500, and each is 72 high with a
        // gap of 2. Row 1 covers 10 to 82, and row 2 starts at 84 and ends at 156. The box ends at
        // 499, which is 1 pixel in from the row's right edge. The strip starts at 82 − 27 = 55.
        Module1.LayoutRestaurants(paint, restaurants);

        // Row, box 25 by 25 from 26 in from the right, and the strip over the lowest 27 pixels.
        Assert.Equal(new[] { 11, 10, 500, 82, 474, 11, 499, 36, 425, 55, 500, 82 }, Ints((void*)first, 416, 12));
        Assert.Equal(new[] { 11, 84, 500, 156, 474, 85, 499, 110, 425, 129, 500, 156 }, Ints((void*)(first + 472), 416, 12));
    }

    [Fact]
    public void OrderRegionsHaveTheirSizes()
    {
        ORDER_CLASS* order = Native.New<ORDER_CLASS>(2768u);

        Module1.SetCheckRegion(order, 5, 6);
        Module1.SetPrimaryRegion(order, 40, 6);
        Module1.SetSecondaryRegion(order, 170, 6);

        // Rectangles are left, top, right, bottom. The check region is 27 by 20, and the primary
        // and secondary regions are each 120 by 20.
        Assert.Equal(new[] { 5, 6, 32, 26 }, Ints(order, 760, 4));
        Assert.Equal(new[] { 40, 6, 160, 26 }, Ints(order, 712, 4));
        Assert.Equal(new[] { 170, 6, 290, 26 }, Ints(order, 744, 4));
    }
}
