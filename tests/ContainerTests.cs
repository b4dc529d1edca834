/*
 * Checks the program's vector routines on native string and order vectors built through Native:
 * assignment with its storage reuse rules, bounds checks that reach the invalid parameter handler,
 * the length limit on allocation, and the pointers that the copy and fill helpers return. Each
 * test reads the 24-byte vector header at fixed offsets: offset 12 holds the first element and
 * offset 16 the end of the live elements. Pointers are 32-bit here, so they are read and compared
 * as int.
 */
using System;
using System.Runtime.InteropServices;
using Xunit;

// Job 2: record containers.
public unsafe class ContainerTests
{
    /// <summary>
    /// Reads the first element pointer at offset 12 of a vector header. Comparing it before and
    /// after a call tells whether the storage was kept or replaced.
    /// </summary>
    private static int First(void* vector) { return *(int*)((nint)vector + 12); }

    [Fact]
    public void StringVectorAssignCopiesTheSource()
    {
        std.vector_string* source = Native.StringVector("soup", "a longer text that does not fit inline");
        std.vector_string* target = Native.StringVector();

        Module1.StringVectorAssign(target, source);

        Assert.Equal(new[] { "soup", "a longer text that does not fit inline" }, Native.Texts(target));
        // Changes the second source string (offset 28 is one 28-byte element in) after the
        // assignment. The target's second string must keep the old text, which proves the
        // assignment made a deep copy rather than sharing the buffer.
        Native.Set((void*)First(source), 28, "changed");
        Assert.Equal("a longer text that does not fit inline", Native.Get((void*)First(target), 28));
    }

    [Fact]
    public void StringVectorAssignFollowsItsCountRule()
    {
        // An empty source empties the target and keeps its storage.
        std.vector_string* target = Native.StringVector("a", "b");
        // Records the buffer before an empty assignment. An unchanged pointer after the call shows
        // the storage was not freed.
        int storage = First(target);
        Module1.StringVectorAssign(target, Native.StringVector());
        Assert.Empty(Native.Texts(target));
        Assert.Equal(storage, First(target));

        // A source within the live count is copied over it; the surplus is destroyed.
        target = Native.StringVector("a", "b", "c");
        // Three live elements and a source of two: elements 0 and 1 are assigned and element 2 is
        // destroyed. The end moves back 28 bytes, so Texts sees only two.
        Module1.StringVectorAssign(target, Native.StringVector("x", "y"));
        Assert.Equal(new[] { "x", "y" }, Native.Texts(target));

        // Within the capacity: the overlap is assigned and the rest constructed in place.
        target = Native.New<std.vector_string>(24u);
        // Allocate sets capacity 4 but leaves the live count at 0; StringVector raises the end
        // pointer itself.
        Module1.StringVectorAllocate(target, 4u);
        storage = First(target);
        // Brings the live count to 1 within capacity 4, so the next assignment takes the
        // assign-overlap, construct-rest path.
        Module1.StringVectorAssign(target, Native.StringVector("one"));
        Module1.StringVectorAssign(target, Native.StringVector("x", "y", "z"));
        Assert.Equal(new[] { "x", "y", "z" }, Native.Texts(target));
        Assert.Equal(storage, First(target));

        // Past the capacity: new storage.
        target = Native.StringVector("one");
        // StringVector allocates exactly as many elements as it is given, so this vector's
        // capacity is 1 and three elements exceed it.
        storage = First(target);
        Module1.StringVectorAssign(target, Native.StringVector("x", "y", "z"));
        Assert.Equal(new[] { "x", "y", "z" }, Native.Texts(target));
        Assert.NotEqual(storage, First(target));
    }

    /// <summary>
    /// The native handler's signature is expression, function, file, line and a reserved value,
    /// called with the cdecl convention.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    private delegate void InvalidParameterHandler(IntPtr expression, IntPtr function, IntPtr file, uint line, IntPtr reserved);

    [DllImport("libstandins.so")]
    private static extern IntPtr _set_invalid_parameter_handler(InvalidParameterHandler handler);

    [Fact]
    public void APositionPastTheEndReachesTheInvalidParameterHandler()
    {
        int calls = 0;
        InvalidParameterHandler handler = (expression, function, file, line, reserved) => calls++;
        // Installs the counter before any out-of-range access. The finally block below must remove
        // it again.
        _set_invalid_parameter_handler(handler);
        try
        {
            std.vector_string* vector = Native.StringVector("a");
            std.vector_ORDER_CLASS* orders = Native.New<std.vector_ORDER_CLASS>(24u);
            // Allocates room for two orders, then moves the end pointer 2 × 2768 bytes so the size
            // reads 2 without constructing either order.
            Module1.OrderVectorAllocate(orders, 2u);
            *(int*)((nint)orders + 16) += 2 * 2768;

            // Index 1 is below the size of 2, so the handler is not called and the result is first
            // + 2768.
            ORDER_CLASS* second = Module1.OrderVectorAt(orders, 1u);
            Assert.Equal(0, calls);
            Assert.Equal(First(orders) + 2768, (int)second);
            // Index 2 equals the size, which is past the end and gives the first handler call.
            Module1.OrderVectorAt(orders, 1u + 1u);
            // Reading index 1 of the one-element vector through the wide-string accessor gives the
            // second call.
            Module1.WStringVectorAt((std.vector_wstring*)vector, 1u);
            Assert.Equal(2, calls);
        }
        finally
        {
            // Clearing the handler and keeping the delegate alive until then matters because
            // native code holds only a raw function pointer to it. If the delegate were collected
            // while still installed, a later call could land on freed code.
            _set_invalid_parameter_handler(null);
            GC.KeepAlive(handler);
        }
    }

    [Fact]
    public void AnAllocationPastTheElementLimitThrowsTheLengthError()
    {
        // 153391689 × 28 still fits in 32 bits, while 153391690 × 28 = 4294967320 does not. The
        // order count 1551651 × 2768 also passes 2^32. The message is checked for the string
        // vector only.
        var error = Assert.Throws<InvalidOperationException>(() => Module1.StringVectorAllocate(Native.New<std.vector_string>(24u), 153391690u));
        Assert.Equal("vector<T> too long", error.Message);
        Assert.Throws<InvalidOperationException>(() => Module1.OrderVectorAllocate(Native.New<std.vector_ORDER_CLASS>(24u), 1551651u));
    }

    [Fact]
    public void CopiesFollowTheirDocumentedExamples()
    {
        // Backward over an overlap: 3 values moved one slot up; the run starts 12 bytes before
        // the destination end.
        uint* values = Native.New<uint>(16u);
        // The values are 1, 2, 3, 4. Copying [values, values + 3) backward to end at values + 4
        // writes values[3] = 3, then values[2] = 2, then values[1] = 1, and returns values + 1,
        // the start of the written run.
        for (uint i = 0; i < 4; i++)
        {
            values[i] = i + 1u;
        }
        Assert.Equal((nint)(values + 1), (nint)Module1.CopyUInt32Backward(values, values + 3, values + 4));
        Assert.Equal(new uint[] { 1, 1, 2, 3 }, new[] { values[0], values[1], values[2], values[3] });

        // Two strings give _Dest + 56.
        std.vector_string* source = Native.StringVector("a", "b");
        std.vector_string* target = Native.StringVector("c", "d");
        // Two 28-byte strings span 56 bytes, so the returned end is the target's first + 56.
        std.@string* end = Module1.CopyStrings((std.@string*)First(source), (std.@string*)(First(source) + 56), (std.@string*)First(target));
        Assert.Equal(First(target) + 56, (int)end);
        Assert.Equal(new[] { "a", "b" }, Native.Texts(target));

        long* longs = Native.New<long>(24u);
        long value = 7L;
        // A count of 0 writes nothing and returns the destination as given. A count of 3 writes 7
        // three times and returns longs + 3.
        Assert.Equal((nint)longs, (nint)Module1.FillInt64(null, longs, 0u, &value));
        Assert.Equal((nint)(longs + 3), (nint)Module1.FillInt64(null, longs, 3u, &value));
        Assert.Equal(new[] { 7L, 7L, 7L }, new[] { longs[0], longs[1], longs[2] });
    }
}
