using System;
using System.Runtime.InteropServices;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Records and strings for the tests, made the way the program makes them: zeroed blocks from the
// stand-in's new, strings filled through the program's own AppendText.
internal static unsafe class Native
{
    internal static T* New<T>(uint size) where T : unmanaged
    {
        return (T*)Module1.@new(size);
    }

    internal static void Set(void* record, int offset, string text)
    {
        Module1.StringClear((std.@string*)((nint)record + offset));
        Module1.AppendText((std.@string*)((nint)record + offset), text);
    }

    internal static string Get(void* record, int offset)
    {
        return new string(Module1.StringCStr((std.@string*)((nint)record + offset)));
    }

    // A vector of count strings (24-byte header, 28-byte elements), filled with texts.
    internal static std.vector_string* StringVector(params string[] texts)
    {
        std.vector_string* vector = New<std.vector_string>(24u);
        if (texts.Length > 0)
        {
            Module1.StringVectorAllocate(vector, (uint)texts.Length);
            *(int*)((nint)vector + 16) += texts.Length * 28;
            for (int i = 0; i < texts.Length; i++)
            {
                Set((void*)(*(int*)((nint)vector + 12)), i * 28, texts[i]);
            }
        }
        return vector;
    }

    internal static string[] Texts(std.vector_string* vector)
    {
        var texts = new string[(*(int*)((nint)vector + 16) - *(int*)((nint)vector + 12)) / 28];
        for (int i = 0; i < texts.Length; i++)
        {
            texts[i] = Get((void*)(*(int*)((nint)vector + 12)), i * 28);
        }
        return texts;
    }
}
