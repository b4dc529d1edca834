using System;

// The native types of Module1.cs. The code reaches them only through pointers and byte offsets
// (32-bit layouts), so each is an empty struct; the sizes in the comments are what new() takes.

internal struct RESTAURANT { }        // 472 bytes: DATA_STRUCT at 0
internal struct DATA_STRUCT { }       // 168 bytes: six strings
internal struct ORDER_CLASS { }       // 2768 bytes: ZAMAN at 0, CLIENT at 984
internal struct CLIENT { }            // 1348 bytes
internal struct LANNOZO_STOK { }      // 568 bytes
internal struct ITEMDETAIL { }        // 1336 bytes
internal struct MENU_STRUCT { }       // 104 bytes
internal struct STOCK_DEFINITION { }  // 176 bytes
internal struct DEPARTMANCLASS { }
internal struct ZAMAN { }
internal struct COLOROBJECT { }       // 1144 bytes
internal struct PaintX { }            // 2188 bytes: DRAWING_REGION at 2148
internal struct DRAWING_REGION { }    // 40 bytes
internal struct HTTP_ENGINE { }       // 7300 bytes: CONNECTION_OBJECT at 0, vector<RESTAURANT> at 7276
internal struct CONNECTION_OBJECT { } // 376 bytes
internal struct PRINT_REGION_SRTUCT { } // 400 bytes
internal struct gcroot { }            // one 4-byte GC handle slot

internal enum __enative_startup_state { __uninitialized, __initializing, __initialized }

internal struct HWND__ { }
internal struct HDC__ { }
internal struct HINSTANCE__ { }
internal struct HKEY__ { }
internal struct HACCEL__ { }
internal struct HBRUSH__ { }
internal struct HMENU__ { }
internal struct HICON__ { }
internal struct HFONT__ { }
internal struct HBITMAP__ { }
internal struct tagRECT { }
internal struct tagSIZE { }
internal struct tagPOINT { }
internal struct tagMSG { }
internal struct tagPAINTSTRUCT { }
internal struct tagWNDCLASSEXW { }
internal struct tagINITCOMMONCONTROLSEX { }
internal struct _SYSTEMTIME { }
internal struct _DOCINFOW { }
internal struct _devicemodeW { }
internal struct _SECURITY_ATTRIBUTES { }
internal struct _EXCEPTION_POINTERS { }
internal struct _s__ThrowInfo { }
internal struct tm { }

namespace std
{
    internal struct @string { }  // 28 bytes
    internal struct wstring { }  // 28 bytes
    // vectors, 24 bytes: allocator at 8, first element at 12, last at 16, end of storage at 20
    internal struct vector_wstring { }
    internal struct vector_string { }
    internal struct vector_LANNOZO_STOK { }
    internal struct vector_ITEMDETAIL { }
    internal struct vector_ORDER_CLASS { }
    internal struct vector_RESTAURANT { }
    internal struct vector_MENU_STRUCT { }
    internal struct vector_STOCK_DEFINITION { }
    internal struct vector_long { }
    internal struct vector_uint { }
    // allocators
    internal struct allocator_wstring { }
    internal struct allocator_string { }
    internal struct allocator_ORDER_CLASS { }
    internal struct allocator_LANNOZO_STOK { }
    internal struct allocator_ITEMDETAIL { }
    internal struct allocator_RESTAURANT { }
    internal struct allocator_MENU_STRUCT { }
    internal struct allocator_STOCK_DEFINITION { }
    internal struct allocator_long { }
    internal struct allocator_DEPARTMANCLASS { }
    internal struct allocator_uint { }
    // vector iterators, 8 bytes
    internal struct vector_wstring_iterator { }
    internal struct vector_string_iterator { }
    internal struct vector_ORDER_CLASS_iterator { }
    internal struct vector_LANNOZO_STOK_iterator { }
    internal struct vector_ITEMDETAIL_iterator { }
    // holders of one pointer at 0
    internal struct bv { }
    internal struct cj { }
    internal struct cl { }
    internal struct cm { }
    internal struct cn { }
    internal struct cp { }
    internal struct cq { }
    internal struct cr { }
    internal struct cs { }
    internal struct ct { }
    internal struct cu { }
    internal struct cv { }
    internal struct gr { }
    internal struct gs { }
    internal struct auto_ptr_Connection { }
    internal struct auto_ptr_Statement { }
    internal struct auto_ptr_ResultSet { }
    internal struct exception { }
    internal struct logic_error { } // message string at 12
    internal struct stringstream { }
    internal struct input_filebuf { }
    internal struct output_filebuf { }
    internal struct fstream { }
    internal struct ofstream { }
    internal struct _Nonscalar_ptr_iterator_tag { }
}

namespace sql
{
    internal struct Driver { }
    internal struct Connection { }
    internal struct Statement { }
    internal struct ResultSet { }
    internal struct SQLException { }
}

namespace Gdiplus
{
    internal struct Graphics { } // native graphics at 0, last status at 4
    internal struct Brush { }    // native brush at 4
    internal struct Pen { }      // native pen at 0
    internal struct Color { }
    internal struct GpGraphics { }
    internal struct GpBrush { }
    internal struct GpPen { }
    internal struct GpSolidFill { }
    internal struct GdiplusStartupInput { }
    internal struct GdiplusStartupOutput { }

    internal enum Status
    {
        Ok, GenericError, InvalidParameter, OutOfMemory, ObjectBusy, InsufficientBuffer, NotImplemented,
        Win32Error, WrongState, Aborted, FileNotFound, ValueOverflow, AccessDenied, UnknownImageFormat,
        FontFamilyNotFound, FontStyleNotFound, NotTrueTypeFont, UnsupportedGdiplusVersion,
        GdiplusNotInitialized, PropertyNotFound, PropertyNotSupported, ProfileNotFound
    }

    internal enum SmoothingMode { Invalid = -1, Default, HighSpeed, HighQuality, None, AntiAlias, AntiAlias8x8 }

    internal enum Unit { World, Display, Pixel, Point, Inch, Document, Millimeter }
}

// The C++/CLI module start-up support.
namespace CrtImplementationDetails
{
    internal struct LanguageSupport { } // its gcroot at 0

    internal class ThisModule { }

    internal class Progress
    {
        internal enum State { NotStarted, Started, Finished }
    }

    internal class ModuleLoadException : Exception
    {
        internal ModuleLoadException(string message, Exception innerException) : base(message, innerException) { }
    }
}
