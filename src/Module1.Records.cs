// Record members: copy constructors, assigns, destroys and resets. A copy constructor constructs
// the string members, then runs the record's assign; other bytes are copied as they are.
internal partial class Module1
{
    // Offsets of the string members of each record.
    internal static readonly int[] DataStructStrings = { 0, 28, 56, 84, 112, 140 };

    /// <summary>
    /// Restaurant strings follow the six DATA_STRUCT strings that end at 168; each string takes 28
    /// bytes, so the gaps between them (168–192, 220–248, 332–380, 408–472) are the plain ranges
    /// that AssignRestaurant copies byte for byte.
    /// </summary>
    internal static readonly int[] RestaurantStrings = { 192, 248, 276, 304, 380 };

    /// <summary>
    /// Offsets are from the order's start; the string at 188, the string vector at 908, the client
    /// at 984 and the wide string at 2552 are handled separately by the order routines.
    /// </summary>
    internal static readonly int[] OrderStrings = { 796, 824, 852, 880, 2360, 2388, 2416, 2444, 2488, 2580, 2608, 2636 };

    /// <summary>
    /// Client offsets are relative to the client itself, so the order routines apply them to the
    /// client embedded at 984.
    /// </summary>
    internal static readonly int[] ClientStrings = { 16, 44, 80, 268, 296 };

    internal static readonly int[] StockStrings = { 24, 100 };

    internal static readonly int[] ItemDetailStrings = { 128, 156 };

    internal static readonly int[] MenuStrings = { 0, 28, 72 };

    internal static readonly int[] StockDefinitionStrings = { 0, 108, 136 };

    /// <summary>
    /// The destination slots are taken as unconstructed, while AssignStrings needs strings already
    /// constructed on both sides.
    /// </summary>
    internal unsafe static void ConstructStrings(void* self, void* source, int[] offsets)
    {
        foreach (int offset in offsets)
        {
            StringConstruct((std.@string*)((nint)self + offset), (std.@string*)((nint)source + offset));
        }
    }

    internal unsafe static void AssignStrings(void* self, void* source, int[] offsets)
    {
        foreach (int offset in offsets)
        {
            StringAssign((std.@string*)((nint)self + offset), (std.@string*)((nint)source + offset));
        }
    }

    internal unsafe static void DestroyStrings(void* self, int[] offsets)
    {
        foreach (int offset in offsets)
        {
            StringDestroy((std.@string*)((nint)self + offset));
        }
    }

    // Copies the plain bytes from start up to end.
    internal unsafe static void CopyPlainBytes(void* self, void* source, int start, int end)
    {
        // The range is half-open, so start 168 and end 192 copies 24 bytes, and a start at or past
        // end copies nothing.
        for (int i = start; i < end; i++)
        {
            *(byte*)((nint)self + i) = *(byte*)((nint)source + i);
        }
    }

    internal unsafe static void ClearDataStruct(DATA_STRUCT* self)
    {
        foreach (int offset in DataStructStrings)
        {
            StringClear((std.@string*)((nint)self + offset));
        }
    }

    internal unsafe static RESTAURANT* CopyConstructRestaurant(RESTAURANT* self, RESTAURANT* source)
    {
        // Strings are constructed before AssignRestaurant runs because its string assigns need
        // live destination strings; the assign then sets their values and the plain bytes.
        ConstructStrings(self, source, DataStructStrings);
        ConstructStrings(self, source, RestaurantStrings);
        return AssignRestaurant(self, source);
    }

    internal unsafe static RESTAURANT* AssignRestaurant(RESTAURANT* self, RESTAURANT* source)
    {
        // RESTAURANT begins with a DATA_STRUCT, so the same pointer serves for its first 168
        // bytes.
        AssignDataStruct((DATA_STRUCT*)self, (DATA_STRUCT*)source);
        AssignStrings(self, source, RestaurantStrings);
        CopyPlainBytes(self, source, 168, 192);
        CopyPlainBytes(self, source, 220, 248);
        CopyPlainBytes(self, source, 332, 380);
        CopyPlainBytes(self, source, 408, 472);
        return self;
    }

    internal unsafe static void DestroyRestaurant(RESTAURANT* self)
    {
        DestroyStrings(self, DataStructStrings);
        DestroyStrings(self, RestaurantStrings);
    }

    internal unsafe static ORDER_CLASS* CopyConstructOrder(ORDER_CLASS* self, ORDER_CLASS* source)
    {
        StringConstruct((std.@string*)((nint)self + 188), (std.@string*)((nint)source + 188));
        ConstructStrings(self, source, OrderStrings);
        ConstructStrings((void*)((nint)self + 984), (void*)((nint)source + 984), ClientStrings);
        WStringConstruct((std.wstring*)((nint)self + 2552), (std.wstring*)((nint)source + 2552));
        // The string vector at 908 starts empty: no storage.
        *(int*)((nint)self + 920) = 0;
        *(int*)((nint)self + 924) = 0;
        *(int*)((nint)self + 928) = 0;
        // The vector at 908 keeps its first element, last element and end of storage at 920, 924
        // and 928, zeroed just above, so the StringVectorAssign inside AssignOrder starts from an
        // empty vector.
        return AssignOrder(self, source);
    }

    internal unsafe static ORDER_CLASS* AssignOrder(ORDER_CLASS* self, ORDER_CLASS* source)
    {
        StringAssign((std.@string*)((nint)self + 188), (std.@string*)((nint)source + 188));
        AssignStrings(self, source, OrderStrings);
        StringVectorAssign((std.vector_string*)((nint)self + 908), (std.vector_string*)((nint)source + 908));
        AssignClient((CLIENT*)((nint)self + 984), (CLIENT*)((nint)source + 984));
        WStringAssign((std.wstring*)((nint)self + 2552), (std.wstring*)((nint)source + 2552));
        // Plain ranges fill the gaps around the other members: 216 ends the string at 188, 932
        // ends the 24-byte vector at 908, 2332 ends the 1348-byte client at 984, and 2664–2768
        // runs to the end of the record.
        CopyPlainBytes(self, source, 0, 188);
        CopyPlainBytes(self, source, 216, 796);
        CopyPlainBytes(self, source, 932, 984);
        CopyPlainBytes(self, source, 2332, 2360);
        CopyPlainBytes(self, source, 2472, 2488);
        CopyPlainBytes(self, source, 2516, 2552);
        CopyPlainBytes(self, source, 2664, 2768);
        return self;
    }

    internal unsafe static void DestroyOrder(ORDER_CLASS* self)
    {
        // The ZAMAN at offset 0 goes through its own routine first, and the vector at 908 is
        // released last by StringVectorTidy.
        DestroyTime((ZAMAN*)self);
        DestroyStrings(self, OrderStrings);
        DestroyStrings((void*)((nint)self + 984), ClientStrings);
        WStringDestroy((std.wstring*)((nint)self + 2552));
        StringVectorTidy((std.vector_string*)((nint)self + 908));
    }

    internal unsafe static void ResetClient(CLIENT* self)
    {
        *(int*)self = 0;
        *(long*)((nint)self + 8) = 0L;
        *(long*)((nint)self + 72) = 0L;
        foreach (int offset in ClientStrings)
        {
            StringClear((std.@string*)((nint)self + offset));
        }
        // Wide buffers are cleared by character count at two bytes each: 80 characters at 108 end
        // at 268, where the next string begins, and 256 at 324 and at 836 end at 836 and 1348, the
        // client's size.
        wmemset((char*)((nint)self + 108), '\0', 80u);
        wmemset((char*)((nint)self + 324), '\0', 256u);
        wmemset((char*)((nint)self + 836), '\0', 256u);
    }

    /// <summary>
    /// Stocks, item details, menus and stock definitions follow the restaurant pattern: construct
    /// the listed strings first, then let the assign routine copy values and the remaining bytes.
    /// </summary>
    internal unsafe static LANNOZO_STOK* CopyConstructStock(LANNOZO_STOK* self, LANNOZO_STOK* source)
    {
        ConstructStrings(self, source, StockStrings);
        return AssignStock(self, source);
    }

    internal unsafe static ITEMDETAIL* CopyConstructItemDetail(ITEMDETAIL* self, ITEMDETAIL* source)
    {
        ConstructStrings(self, source, ItemDetailStrings);
        return AssignItemDetail(self, source);
    }

    internal unsafe static MENU_STRUCT* CopyConstructMenu(MENU_STRUCT* self, MENU_STRUCT* source)
    {
        ConstructStrings(self, source, MenuStrings);
        return AssignMenu(self, source);
    }

    internal unsafe static STOCK_DEFINITION* CopyConstructStockDefinition(STOCK_DEFINITION* self, STOCK_DEFINITION* source)
    {
        ConstructStrings(self, source, StockDefinitionStrings);
        return AssignStockDefinition(self, source);
    }
}
