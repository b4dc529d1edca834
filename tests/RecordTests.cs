/*
 * Tests record copies and resets: clients, stock records, restaurants, orders, and orders inside
 * an order vector. Copies are shown to be deep by changing the source strings afterwards. Resets
 * are checked field by field at fixed offsets, and −100 is the value a reset writes to region
 * coordinates.
 */
using Xunit;

// Job 3: record copies and resets.
public unsafe class RecordTests
{
    [Fact]
    public void AssignClientCopiesEveryField()
    {
        CLIENT* source = Native.New<CLIENT>(1348u);
        CLIENT* client = Native.New<CLIENT>(1348u);
        *(int*)source = 3;
        *(long*)((nint)source + 8) = 42L;
        *(long*)((nint)source + 72) = 7L;
        // These are the five string members. Each gets a distinct long text that is overwritten in
        // the source after the copy.
        int[] strings = { 16, 44, 80, 268, 296 };
        foreach (int offset in strings)
        {
            Native.Set(source, offset, "text at " + offset + " long enough for the heap");
        }
        ((char*)((nint)source + 108))[79] = 'a';
        ((char*)((nint)source + 324))[255] = 'b';
        ((char*)((nint)source + 836))[255] = 'c';

        Module1.AssignClient(client, source);

        foreach (int offset in strings)
        {
            Native.Set(source, offset, "changed");
            Assert.Equal("text at " + offset + " long enough for the heap", Native.Get(client, offset));
        }
        Assert.Equal(new long[] { 3, 42, 7 }, new[] { *(int*)client, *(long*)((nint)client + 8), *(long*)((nint)client + 72) });
        Assert.Equal("abc", new string(new[] { ((char*)((nint)client + 108))[79], ((char*)((nint)client + 324))[255], ((char*)((nint)client + 836))[255] }));
    }

    [Fact]
    public void AssignStockCopiesEveryFieldAndUpdateStockOnlyItsList()
    {
        LANNOZO_STOK* source = Native.New<LANNOZO_STOK>(568u);
        // The pattern i % 251 + 1 is never zero, and the destination starts zeroed, so any byte
        // the copy skips shows up as 0.
        for (int i = 0; i < 568; i++)
        {
            ((byte*)source)[i] = (byte)(i % 251 + 1);
        }
        // The string members are set as strings.
        *(long*)((nint)source + 24) = *(long*)((nint)source + 32) = *(long*)((nint)source + 40) = *(int*)((nint)source + 48) = 0;
        *(long*)((nint)source + 100) = *(long*)((nint)source + 108) = *(long*)((nint)source + 116) = *(int*)((nint)source + 124) = 0;
        Native.Set(source, 24, "flour");
        Native.Set(source, 100, "kilogram, the unit of this stock record");
        ((byte*)source)[302] = 0;

        LANNOZO_STOK* stock = Native.New<LANNOZO_STOK>(568u);
        Module1.AssignStock(stock, source);
        Native.Set(source, 100, "changed");
        Assert.Equal("flour", Native.Get(stock, 24));
        Assert.Equal("kilogram, the unit of this stock record", Native.Get(stock, 100));
        foreach (int offset in new[] { 0, 8, 16, 20, 52, 84, 88, 96, 128, 246, 248, 252, 253, 302, 303, 558, 560, 564 })
        {
            Assert.Equal(((byte*)source)[offset], ((byte*)stock)[offset]);
        }

        // UpdateStock: only 8, 20, 96, 560, 564 and the text at 248.
        LANNOZO_STOK* updated = Native.New<LANNOZO_STOK>(568u);
        // UpdateStock is called with a null first argument and a zeroed destination. The listed
        // ranges must match the source and every other byte must stay 0.
        Module1.UpdateStock(null, updated, source);
        for (int i = 0; i < 568; i++)
        {
            bool listed = (i >= 8 && i < 16) || (i >= 20 && i < 24) || (i >= 96 && i < 100) || (i >= 560) || (i >= 248 && i <= 302);
            Assert.True(listed ? ((byte*)updated)[i] == ((byte*)source)[i] : ((byte*)updated)[i] == 0, "offset " + i);
        }
    }

    [Fact]
    public void ResetRestaurantEmptiesTheRecordAndItsRegions()
    {
        RESTAURANT* restaurant = Native.New<RESTAURANT>(472u);
        foreach (int offset in new[] { 0, 28, 56, 84, 112, 140, 192, 248, 276, 304, 380 })
        {
            Native.Set(restaurant, offset, "value");
        }
        *(long*)((nint)restaurant + 168) = 5L;
        *(int*)((nint)restaurant + 412) = 9;

        Module1.ResetRestaurant(restaurant);

        foreach (int offset in new[] { 0, 28, 56, 84, 112, 140, 192, 248, 276, 304, 380 })
        {
            Assert.Equal("", Native.Get(restaurant, offset));
        }
        Assert.Equal(0L, *(long*)((nint)restaurant + 168));
        Assert.Equal(0, *(int*)((nint)restaurant + 412));
        // Twelve ints from 416 to 460 are reset to −100. These are the same twelve ints that
        // LayoutRestaurants writes.
        for (int offset = 416; offset <= 460; offset += 4)
        {
            Assert.Equal(-100, *(int*)((nint)restaurant + offset));
        }
    }

    [Fact]
    public void ResetOrderClearsWhatClearOrderLeaves()
    {
        ORDER_CLASS* order = Native.New<ORDER_CLASS>(2768u);
        Module1.SetCheckRegion(order, 10, 20);
        Native.Set(order, 796, "restaurant");
        Native.Set(order, 2580, "cash");
        Module1.StringVectorAssign((std.vector_string*)((nint)order + 908), Native.StringVector("tea"));
        *(long*)((nint)order + 992) = 42L;
        *(long*)((nint)order + 776) = 5L;

        // ClearOrder zeroes the ids at 776 and 992 and the payment text at 2580. It keeps the
        // restaurant, the items and the check region.
        Module1.ClearOrder(order);
        Assert.Equal(0L, *(long*)((nint)order + 776));
        Assert.Equal(0L, *(long*)((nint)order + 992));
        Assert.Equal("", Native.Get(order, 2580));
        Assert.Equal("restaurant", Native.Get(order, 796));
        Assert.Equal(new[] { "tea" }, Native.Texts((std.vector_string*)((nint)order + 908)));
        Assert.Equal(10, *(int*)((nint)order + 760));

        // ResetOrder clears what ClearOrder kept and sets region coordinates to −100.
        Module1.ResetOrder(order);
        Assert.Equal("", Native.Get(order, 796));
        Assert.Empty(Native.Texts((std.vector_string*)((nint)order + 908)));
        Assert.Equal(-100, *(int*)((nint)order + 760));
    }

    [Fact]
    public void OrdersAreCopiedAndDestroyedThroughOrderVectorAssign()
    {
        ORDER_CLASS* order = Native.New<ORDER_CLASS>(2768u);
        Native.Set(order, 188, "12:30");
        Native.Set(order, 824, "no onions, and the soup very hot please");
        Native.Set(order, 1000, "Ayse");
        Module1.StringVectorAssign((std.vector_string*)((nint)order + 908), Native.StringVector("soup", "bread"));
        *(long*)((nint)order + 776) = 77L;
        *(float*)((nint)order + 2664) = 12.5f;
        // The source vector's first and end pointers are aimed at the single order directly,
        // without the vector allocating anything.
        std.vector_ORDER_CLASS* source = Native.New<std.vector_ORDER_CLASS>(24u);
        *(int*)((nint)source + 12) = (int)order;
        *(int*)((nint)source + 16) = (int)order + 2768;

        std.vector_ORDER_CLASS* orders = Native.New<std.vector_ORDER_CLASS>(24u);
        Module1.OrderVectorAssign(orders, source);
        // Resetting the source after the assignment proves the vector holds its own deep copy.
        Module1.ResetOrder(order);

        Assert.Equal(1u, Module1.OrderVectorSize(orders));
        ORDER_CLASS* copy = Module1.OrderVectorAt(orders, 0u);
        Assert.Equal("12:30", Native.Get(copy, 188));
        Assert.Equal("no onions, and the soup very hot please", Native.Get(copy, 824));
        Assert.Equal("Ayse", Native.Get(copy, 1000));
        Assert.Equal(new[] { "soup", "bread" }, Native.Texts((std.vector_string*)((nint)copy + 908)));
        Assert.Equal(77L, *(long*)((nint)copy + 776));
        Assert.Equal(12.5f, *(float*)((nint)copy + 2664));

        // Assigning an empty vector destroys the copy: its item vector gives back its storage.
        Module1.OrderVectorAssign(orders, Native.New<std.vector_ORDER_CLASS>(24u));
        Assert.Equal(0u, Module1.OrderVectorSize(orders));
        // The copy's item vector now has a zero first pointer at 908 + 12.
        Assert.Equal(0, *(int*)((nint)copy + 908 + 12));
    }
}
