using Xunit;

// Job 2: record containers.
public unsafe class ContainerTests
{
    [Fact]
    public void StringVectorAssignCopiesTheSource()
    {
        std.bx* source = Native.StringVector("soup", "a longer text that does not fit inline");
        std.bx* target = Native.StringVector();

        Module1.StringVectorAssign(target, source);

        Assert.Equal(new[] { "soup", "a longer text that does not fit inline" }, Native.Texts(target));
        Assert.Equal(2u, (uint)((*(int*)((nint)target + 16) - *(int*)((nint)target + 12)) / 28));
    }
}
