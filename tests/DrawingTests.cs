/*
 * Tests the colour table setup, the RGB to GDI+ colour conversion, the graphics wrapper's stored
 * failure status, and the creation of print fonts for one region and for all regions. Every GDI
 * object a test makes is freed through DeleteObject. A result of 1 shows the handle was still
 * live, and 0 shows it had already been deleted.
 */
using Xunit;

// Job 5: colours, fonts, print regions and GDI+ drawing.
public unsafe class DrawingTests
{
    [Fact]
    public void InitializeColorTableFillsTheTableAndMakesTheBrushes()
    {
        // New returns zeroed memory, so every nonzero value checked below was written by
        // InitializeColorTable.
        COLOROBJECT* colors = Native.New<COLOROBJECT>(1144u);

        Module1.InitializeColorTable(colors);

        Assert.Equal(16775408, *(int*)colors);
        Assert.Equal(8517620, *(int*)((nint)colors + 1076));
        // The entries at 1080 and 1084 must equal the handles already held at 524 and 924.
        Assert.Equal(*(int*)((nint)colors + 524), *(int*)((nint)colors + 1080));
        Assert.Equal(*(int*)((nint)colors + 924), *(int*)((nint)colors + 1084));
        // Offsets 1088 through 1140 in steps of 4 hold 14 brush handles, and each must delete
        // successfully.
        for (int offset = 1088; offset <= 1140; offset += 4)
        {
            Assert.Equal(1, Module1.DeleteObject((void*)*(int*)((nint)colors + offset)));
        }
    }

    [Fact]
    public void SetColorFromRgbSwapsRedAndBlueUnderFullAlpha()
    {
        int color;
        Module1.SetColorFromRgb((Gdiplus.Color*)&color, 0x00336699u);
        // For 0x00336699 the bytes 0x33 and 0x99 trade places, 0x66 stays, and the alpha byte
        // becomes 0xFF, giving 0xFF996633.
        Assert.Equal(unchecked((int)0xFF996633u), color);
    }

    [Fact]
    public void GraphicsKeepTheLastFailure()
    {
        // The graphics wrapper is two ints: the native handle in [0] and the last failure status
        // in [1]. The brush wrapper below keeps its native handle in [1].
        int* graphics = stackalloc int[2];
        Gdiplus.GpGraphics* native;
        Assert.Equal(Gdiplus.Status.Ok, Module1.GdipCreateFromHDC((HDC__*)1, &native));
        graphics[0] = (int)native;
        graphics[1] = 0;
        int* brush = stackalloc int[2];
        Gdiplus.GpSolidFill* fill;
        Assert.Equal(Gdiplus.Status.Ok, Module1.GdipCreateSolidFill(0xFF996633u, &fill));
        brush[1] = (int)fill;

        Assert.Equal(Gdiplus.Status.Ok, Module1.FillRectangle((Gdiplus.Graphics*)graphics, (Gdiplus.Brush*)brush, 0, 0, 10, 10));
        Assert.Equal(0, graphics[1]);
        Assert.Equal(Gdiplus.Status.InvalidParameter, Module1.SetSmoothingMode((Gdiplus.Graphics*)graphics, Gdiplus.SmoothingMode.Invalid));
        // A successful call after the failed one leaves [1] holding InvalidParameter, so the field
        // is written only on failure.
        Assert.Equal(Gdiplus.Status.Ok, Module1.SetSmoothingMode((Gdiplus.Graphics*)graphics, Gdiplus.SmoothingMode.AntiAlias));
        Assert.Equal((int)Gdiplus.Status.InvalidParameter, graphics[1]);
        brush[1] = 0;
        graphics[1] = 0;
        // A zero native brush handle makes FillRectangle fail, and the failure is recorded in the
        // wrapper.
        Assert.Equal(Gdiplus.Status.InvalidParameter, Module1.FillRectangle((Gdiplus.Graphics*)graphics, (Gdiplus.Brush*)brush, 0, 0, 10, 10));
        Assert.Equal((int)Gdiplus.Status.InvalidParameter, graphics[1]);

        Module1.GdipDeleteBrush((Gdiplus.GpBrush*)fill);
        Module1.DeleteGraphics((Gdiplus.Graphics*)graphics);
    }

    [Fact]
    public void CreatePrintFontReplacesTheEarlierFont()
    {
        PRINT_REGION_SRTUCT* region = Native.New<PRINT_REGION_SRTUCT>(400u);
        *(int*)((nint)region + 376) = 12;

        Module1.CreatePrintFont(region);
        int first = *(int*)((nint)region + 396);
        Module1.CreatePrintFont(region);

        // The first font handle is already deleted when the second call replaces it, so
        // DeleteObject returns 0. The handle now stored at 396 is live.
        Assert.Equal(0, Module1.DeleteObject((void*)first));
        Assert.Equal(1, Module1.DeleteObject((void*)*(int*)((nint)region + 396)));
    }

    [Fact]
    public void SetupPrintRegionsGivesEachRegionAFont()
    {
        HTTP_ENGINE* engine = Native.New<HTTP_ENGINE>(7300u);

        Assert.Equal(1, Module1.SetupPrintRegions(engine));

        // Seven 400-byte regions run from 1372 to 3772, each with its font handle at +396.
        for (int region = 1372; region <= 3772; region += 400)
        {
            Assert.Equal(1, Module1.DeleteObject((void*)*(int*)((nint)engine + region + 396)));
        }
    }
}
