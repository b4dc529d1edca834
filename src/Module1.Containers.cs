/*
 * Manages the storage of vectors of strings, wide strings and the ORDER_CLASS, LANNOZO_STOK and
 * ITEMDETAIL records, reading each vector as raw 32-bit fields: allocator at +8, first element at
 * +12 and last element at +16. Clear hands the live range [first, last) to the matching
 * destroy-range routine, then moves last back to first, so the size drops to zero while the
 * storage stays. Uninitialized copy and allocate step by the same fixed element sizes (28, 2768,
 * 568 and 1336 bytes), so a size changed in one place must change in the others. The length-error
 * methods give every vector the same failure message.
 */
using System;

// MSVC vector internals of the record containers: clear, uninitialized copy, destroy range,
// allocate and the length error.
internal partial class Module1
{
    // Clear: the elements are destroyed and last set back to first; the storage is kept.
    internal unsafe static void StringVectorClear(std.vector_string* self)
    {
        // The destroy range runs before last is reset, because once last equals first the live
        // elements can no longer be found; on an empty vector first equals last, nothing is
        // destroyed and the store writes the same value back.
        StringVectorDestroyRange(self, (std.@string*)(*(int*)((nint)self + 12)), (std.@string*)(*(int*)((nint)self + 16)));
        *(int*)((nint)self + 16) = *(int*)((nint)self + 12);
    }

    internal unsafe static void WStringVectorClear(std.vector_wstring* self)
    {
        WStringVectorDestroyRange(self, (std.wstring*)(*(int*)((nint)self + 12)), (std.wstring*)(*(int*)((nint)self + 16)));
        *(int*)((nint)self + 16) = *(int*)((nint)self + 12);
    }

    internal unsafe static void OrderVectorClear(std.vector_ORDER_CLASS* self)
    {
        OrderVectorDestroyRange(self, (ORDER_CLASS*)(*(int*)((nint)self + 12)), (ORDER_CLASS*)(*(int*)((nint)self + 16)));
        *(int*)((nint)self + 16) = *(int*)((nint)self + 12);
    }

    internal unsafe static void StockVectorClear(std.vector_LANNOZO_STOK* self)
    {
        // For two stocks starting at 0x1000, last is 0x1470 (2 × 568 bytes on), so DestroyStocks
        // visits 0x1000 and 0x1238, and then last becomes 0x1000.
        DestroyStocks((LANNOZO_STOK*)(*(int*)((nint)self + 12)), (LANNOZO_STOK*)(*(int*)((nint)self + 16)), (std.allocator_LANNOZO_STOK*)((nint)self + 8));
        *(int*)((nint)self + 16) = *(int*)((nint)self + 12);
    }

    internal unsafe static void ItemDetailVectorClear(std.vector_ITEMDETAIL* self)
    {
        DestroyItemDetails((ITEMDETAIL*)(*(int*)((nint)self + 12)), (ITEMDETAIL*)(*(int*)((nint)self + 16)), (std.allocator_ITEMDETAIL*)((nint)self + 8));
        *(int*)((nint)self + 16) = *(int*)((nint)self + 12);
    }

    // Uninitialized copy: constructs copies of [_First, _Last) in the raw slots from _Dest on,
    // through the vector's allocator at +8, and returns the end of the constructed run.
    internal unsafe static std.@string* StringVectorUninitializedCopy(std.vector_string* self, std.@string* _First, std.@string* _Last, std.@string* _Dest)
    {
        // Source and destination advance together by the 28-byte string size; when _First equals
        // _Last the loop does nothing and _Dest comes back unchanged.
        for (; _First != _Last; _First = (std.@string*)((nint)_First + 28), _Dest = (std.@string*)((nint)_Dest + 28))
        {
            ConstructString((std.allocator_string*)((nint)self + 8), _Dest, _First);
        }
        return _Dest;
    }

    internal unsafe static std.wstring* WStringVectorUninitializedCopy(std.vector_wstring* self, std.wstring* _First, std.wstring* _Last, std.wstring* _Dest)
    {
        for (; _First != _Last; _First = (std.wstring*)((nint)_First + 28), _Dest = (std.wstring*)((nint)_Dest + 28))
        {
            ConstructWString((std.allocator_wstring*)((nint)self + 8), _Dest, _First);
        }
        return _Dest;
    }

    internal unsafe static ORDER_CLASS* OrderVectorUninitializedCopy(std.vector_ORDER_CLASS* self, ORDER_CLASS* _First, ORDER_CLASS* _Last, ORDER_CLASS* _Dest)
    {
        // Copying three orders constructs at _Dest, _Dest+2768 and _Dest+5536 and returns
        // _Dest+8304, one past the last constructed order.
        for (; _First != _Last; _First = (ORDER_CLASS*)((nint)_First + 2768), _Dest = (ORDER_CLASS*)((nint)_Dest + 2768))
        {
            ConstructOrder((std.allocator_ORDER_CLASS*)((nint)self + 8), _Dest, _First);
        }
        return _Dest;
    }

    internal unsafe static LANNOZO_STOK* StockVectorUninitializedCopy(std.vector_LANNOZO_STOK* self, LANNOZO_STOK* _First, LANNOZO_STOK* _Last, LANNOZO_STOK* _Dest)
    {
        for (; _First != _Last; _First = (LANNOZO_STOK*)((nint)_First + 568), _Dest = (LANNOZO_STOK*)((nint)_Dest + 568))
        {
            ConstructStock((std.allocator_LANNOZO_STOK*)((nint)self + 8), _Dest, _First);
        }
        return _Dest;
    }

    internal unsafe static ITEMDETAIL* ItemDetailVectorUninitializedCopy(std.vector_ITEMDETAIL* self, ITEMDETAIL* _First, ITEMDETAIL* _Last, ITEMDETAIL* _Dest)
    {
        for (; _First != _Last; _First = (ITEMDETAIL*)((nint)_First + 1336), _Dest = (ITEMDETAIL*)((nint)_Dest + 1336))
        {
            ConstructItemDetail((std.allocator_ITEMDETAIL*)((nint)self + 8), _Dest, _First);
        }
        return _Dest;
    }

    // Destroy range: each record's string members.
    internal unsafe static void DestroyStocks(LANNOZO_STOK* _First, LANNOZO_STOK* _Last, std.allocator_LANNOZO_STOK* allocator)
    {
        // The strings at the offsets in StockStrings are destroyed in each record, and the record
        // memory itself is not freed here.
        for (; _First != _Last; _First = (LANNOZO_STOK*)((nint)_First + 568))
        {
            DestroyStrings(_First, StockStrings);
        }
    }

    internal unsafe static void DestroyItemDetails(ITEMDETAIL* _First, ITEMDETAIL* _Last, std.allocator_ITEMDETAIL* allocator)
    {
        for (; _First != _Last; _First = (ITEMDETAIL*)((nint)_First + 1336))
        {
            DestroyStrings(_First, ItemDetailStrings);
        }
    }

    /// <summary>
    /// Menus and stock definitions follow the same walk with their own sizes, 104 and 176 bytes,
    /// and their own string offset tables.
    /// </summary>
    internal unsafe static void DestroyMenus(MENU_STRUCT* _First, MENU_STRUCT* _Last, std.allocator_MENU_STRUCT* allocator, std._Nonscalar_ptr_iterator_tag tag)
    {
        for (; _First != _Last; _First = (MENU_STRUCT*)((nint)_First + 104))
        {
            DestroyStrings(_First, MenuStrings);
        }
    }

    internal unsafe static void DestroyStockDefinitions(STOCK_DEFINITION* _First, STOCK_DEFINITION* _Last, std.allocator_STOCK_DEFINITION* allocator, std._Nonscalar_ptr_iterator_tag tag)
    {
        for (; _First != _Last; _First = (STOCK_DEFINITION*)((nint)_First + 176))
        {
            DestroyStrings(_First, StockDefinitionStrings);
        }
    }

    // Allocate: count elements of raw (zeroed) storage.
    internal unsafe static std.wstring* WStringAllocatorAllocate(std.allocator_wstring* self, uint count)
    {
        // The byte count is count times the element size, so a count of 3 asks @new for 84 bytes;
        // the slots come back as raw memory and are filled by the uninitialized-copy routines.
        return (std.wstring*)@new(count * 28u);
    }

    internal unsafe static std.@string* StringAllocatorAllocate(std.allocator_string* self, uint count)
    {
        return (std.@string*)@new(count * 28u);
    }

    internal unsafe static ORDER_CLASS* OrderAllocatorAllocate(std.allocator_ORDER_CLASS* self, uint count)
    {
        return (ORDER_CLASS*)@new(count * 2768u);
    }

    internal unsafe static LANNOZO_STOK* StockAllocatorAllocate(std.allocator_LANNOZO_STOK* self, uint count)
    {
        return (LANNOZO_STOK*)@new(count * 568u);
    }

    internal unsafe static ITEMDETAIL* ItemDetailAllocatorAllocate(std.allocator_ITEMDETAIL* self, uint count)
    {
        return (ITEMDETAIL*)@new(count * 1336u);
    }

    // Length errors: MSVC's std::length_error text, thrown as a managed exception.
    internal static void WStringVectorTooLong()
    {
        // Each vector type has its own entry point, but all throw the same
        // InvalidOperationException text, so the message does not say which vector grew too long.
        throw new InvalidOperationException("vector<T> too long");
    }

    internal static void StringVectorTooLong()
    {
        throw new InvalidOperationException("vector<T> too long");
    }

    internal static void OrderVectorTooLong()
    {
        throw new InvalidOperationException("vector<T> too long");
    }

    internal static void StockVectorTooLong()
    {
        throw new InvalidOperationException("vector<T> too long");
    }

    internal static void ItemDetailVectorTooLong()
    {
        throw new InvalidOperationException("vector<T> too long");
    }
}
