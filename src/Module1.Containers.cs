using System;

// MSVC vector internals of the record containers: clear, uninitialized copy, destroy range,
// allocate and the length error.
internal partial class Module1
{
    // Clear: the elements are destroyed and last set back to first; the storage is kept.
    internal unsafe static void StringVectorClear(std.bx* self)
    {
        StringVectorDestroyRange(self, (std.s*)(*(int*)((nint)self + 12)), (std.s*)(*(int*)((nint)self + 16)));
        *(int*)((nint)self + 16) = *(int*)((nint)self + 12);
    }

    internal unsafe static void WStringVectorClear(std.bw* self)
    {
        WStringVectorDestroyRange(self, (std.bu*)(*(int*)((nint)self + 12)), (std.bu*)(*(int*)((nint)self + 16)));
        *(int*)((nint)self + 16) = *(int*)((nint)self + 12);
    }

    internal unsafe static void OrderVectorClear(std.cb* self)
    {
        OrderVectorDestroyRange(self, (ORDER_CLASS*)(*(int*)((nint)self + 12)), (ORDER_CLASS*)(*(int*)((nint)self + 16)));
        *(int*)((nint)self + 16) = *(int*)((nint)self + 12);
    }

    internal unsafe static void StockVectorClear(std.bz* self)
    {
        DestroyStocks((LANNOZO_STOK*)(*(int*)((nint)self + 12)), (LANNOZO_STOK*)(*(int*)((nint)self + 16)), (std.cy*)((nint)self + 8));
        *(int*)((nint)self + 16) = *(int*)((nint)self + 12);
    }

    internal unsafe static void ItemDetailVectorClear(std.ca* self)
    {
        DestroyItemDetails((ITEMDETAIL*)(*(int*)((nint)self + 12)), (ITEMDETAIL*)(*(int*)((nint)self + 16)), (std.cz*)((nint)self + 8));
        *(int*)((nint)self + 16) = *(int*)((nint)self + 12);
    }

    // Uninitialized copy: constructs copies of [_First, _Last) in the raw slots from _Dest on,
    // through the vector's allocator at +8, and returns the end of the constructed run.
    internal unsafe static std.s* StringVectorUninitializedCopy(std.bx* self, std.s* _First, std.s* _Last, std.s* _Dest)
    {
        for (; _First != _Last; _First = (std.s*)((nint)_First + 28), _Dest = (std.s*)((nint)_Dest + 28))
        {
            ConstructString((std.ck*)((nint)self + 8), _Dest, _First);
        }
        return _Dest;
    }

    internal unsafe static std.bu* WStringVectorUninitializedCopy(std.bw* self, std.bu* _First, std.bu* _Last, std.bu* _Dest)
    {
        for (; _First != _Last; _First = (std.bu*)((nint)_First + 28), _Dest = (std.bu*)((nint)_Dest + 28))
        {
            ConstructWString((std.ci*)((nint)self + 8), _Dest, _First);
        }
        return _Dest;
    }

    internal unsafe static ORDER_CLASS* OrderVectorUninitializedCopy(std.cb* self, ORDER_CLASS* _First, ORDER_CLASS* _Last, ORDER_CLASS* _Dest)
    {
        for (; _First != _Last; _First = (ORDER_CLASS*)((nint)_First + 2768), _Dest = (ORDER_CLASS*)((nint)_Dest + 2768))
        {
            ConstructOrder((std.co*)((nint)self + 8), _Dest, _First);
        }
        return _Dest;
    }

    internal unsafe static LANNOZO_STOK* StockVectorUninitializedCopy(std.bz* self, LANNOZO_STOK* _First, LANNOZO_STOK* _Last, LANNOZO_STOK* _Dest)
    {
        for (; _First != _Last; _First = (LANNOZO_STOK*)((nint)_First + 568), _Dest = (LANNOZO_STOK*)((nint)_Dest + 568))
        {
            ConstructStock((std.cy*)((nint)self + 8), _Dest, _First);
        }
        return _Dest;
    }

    internal unsafe static ITEMDETAIL* ItemDetailVectorUninitializedCopy(std.ca* self, ITEMDETAIL* _First, ITEMDETAIL* _Last, ITEMDETAIL* _Dest)
    {
        for (; _First != _Last; _First = (ITEMDETAIL*)((nint)_First + 1336), _Dest = (ITEMDETAIL*)((nint)_Dest + 1336))
        {
            ConstructItemDetail((std.cz*)((nint)self + 8), _Dest, _First);
        }
        return _Dest;
    }

    // Destroy range: each record's string members.
    internal unsafe static void DestroyStocks(LANNOZO_STOK* _First, LANNOZO_STOK* _Last, std.cy* allocator)
    {
        for (; _First != _Last; _First = (LANNOZO_STOK*)((nint)_First + 568))
        {
            DestroyStrings(_First, StockStrings);
        }
    }

    internal unsafe static void DestroyItemDetails(ITEMDETAIL* _First, ITEMDETAIL* _Last, std.cz* allocator)
    {
        for (; _First != _Last; _First = (ITEMDETAIL*)((nint)_First + 1336))
        {
            DestroyStrings(_First, ItemDetailStrings);
        }
    }

    internal unsafe static void DestroyMenus(MENU_STRUCT* _First, MENU_STRUCT* _Last, std.dc* allocator, std._Nonscalar_ptr_iterator_tag tag)
    {
        for (; _First != _Last; _First = (MENU_STRUCT*)((nint)_First + 104))
        {
            DestroyStrings(_First, MenuStrings);
        }
    }

    internal unsafe static void DestroyStockDefinitions(STOCK_DEFINITION* _First, STOCK_DEFINITION* _Last, std.dd* allocator, std._Nonscalar_ptr_iterator_tag tag)
    {
        for (; _First != _Last; _First = (STOCK_DEFINITION*)((nint)_First + 176))
        {
            DestroyStrings(_First, StockDefinitionStrings);
        }
    }

    // Allocate: count elements of raw (zeroed) storage.
    internal unsafe static std.bu* WStringAllocatorAllocate(std.ci* self, uint count)
    {
        return (std.bu*)@new(count * 28u);
    }

    internal unsafe static std.s* StringAllocatorAllocate(std.ck* self, uint count)
    {
        return (std.s*)@new(count * 28u);
    }

    internal unsafe static ORDER_CLASS* OrderAllocatorAllocate(std.co* self, uint count)
    {
        return (ORDER_CLASS*)@new(count * 2768u);
    }

    internal unsafe static LANNOZO_STOK* StockAllocatorAllocate(std.cy* self, uint count)
    {
        return (LANNOZO_STOK*)@new(count * 568u);
    }

    internal unsafe static ITEMDETAIL* ItemDetailAllocatorAllocate(std.cz* self, uint count)
    {
        return (ITEMDETAIL*)@new(count * 1336u);
    }

    // Length errors: MSVC's std::length_error text, thrown as a managed exception.
    internal static void WStringVectorTooLong()
    {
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
