/*
 * Drives the module's start-up and unload through Module1 by filling its three initializer lists
 * with function pointers to static methods that append to a shared Calls list. The tests then
 * check the order of those calls and the module's state fields. Load builds the lists and runs
 * Initialize between constructing and destroying a language-support object. Dispose unloads the
 * domain and resets every state field and list. Both Calls and Module1's state are static, so each
 * test relies on that reset and on the constructor clearing Calls.
 */
using System;
using System.Collections.Generic;
using Xunit;

// Job 1: module start-up and unload.
public unsafe class StartupTests : IDisposable
{
    /// <summary>
    /// Static, so it is shared by every test instance and must be cleared in the constructor.
    /// </summary>
    private static readonly List<string> Calls = new List<string>();

    private static void Native() { Calls.Add("native"); }
    private static void PerProcess() { Calls.Add("process"); }
    private static void PerAppDomain() { Calls.Add("appdomain"); }
    private static void Fail() { throw new InvalidOperationException("initializer failed"); }
    private static void First() { Calls.Add("first"); }
    private static void Second() { Calls.Add("second"); }
    /// <summary>
    /// Registers First before Second, so a last-first unload runs Second, then First.
    /// </summary>
    private static void Register() { Module1._atexit_m_appdomain(&First); Module1._atexit_m_appdomain(&Second); }

    private static void Load(params IntPtr[] perAppDomain)
    {
        Module1.NativeInitializers = new void*[] { (delegate*<void>)&Native };
        Module1.PerProcessInitializers = new void*[] { (delegate*<void>)&PerProcess };
        // The per-app-domain list comes from the caller, with each IntPtr cast back to a raw
        // pointer.
        Module1.PerAppDomainInitializers = new void*[perAppDomain.Length];
        for (int i = 0; i < perAppDomain.Length; i++)
        {
            Module1.PerAppDomainInitializers[i] = (void*)perAppDomain[i];
        }
        int gcRoot;
        CrtImplementationDetails.LanguageSupport* support = Module1.ConstructLanguageSupport((CrtImplementationDetails.LanguageSupport*)&gcRoot);
        try
        {
            Module1.Initialize(support);
        }
        finally
        {
            // Runs in finally, so the support object is released even when Initialize throws, as
            // in the failing-initializer test.
            Module1.DestroyLanguageSupport(support);
        }
    }

    public StartupTests()
    {
        Calls.Clear();
    }

    public void Dispose()
    {
        // Runs any exit callbacks still registered before the flags below are cleared.
        Module1.DomainUnload(null, EventArgs.Empty);
        Module1.ResetInitialized();
        Module1.ResetUninitialized();
        Module1.ResetIsDefaultDomain();
        Module1.ResetInitializedVtables();
        Module1.ResetInitializedNative();
        Module1.ResetInitializedPerProcess();
        Module1.ResetInitializedPerAppDomain();
        // Empty lists leave nothing pending, which the NeedsInitialization test expects at its
        // start.
        Module1.NativeInitializers = Module1.PerProcessInitializers = Module1.PerAppDomainInitializers = new void*[0];
    }

    [Fact]
    public void InitializeRunsEveryStageOnce()
    {
        Load((IntPtr)(delegate*<void>)&PerAppDomain);

        // Stages run native, then per-process, then per-app-domain.
        Assert.Equal(new[] { "native", "process", "appdomain" }, Calls);
        Assert.Equal(1, Module1.Initialized);
        Assert.True(Module1.IsDefaultDomain);
        Assert.All(new[] { Module1.InitializedVtables, Module1.InitializedNative, Module1.InitializedPerProcess, Module1.InitializedPerAppDomain },
            state => Assert.Equal(CrtImplementationDetails.Progress.State.Finished, state));
        Assert.True(Module1.__exit_list_size != 0u && Module1.__exit_list_size_app_domain != 0u);
        Assert.Equal(__enative_startup_state.__initialized, Module1.__native_startup_state);
    }

    [Fact]
    public void AFailingInitializerReportsItsStageAndKeepsTheDomainCount()
    {
        int domains = Module1.DomainCount;

        // Fail is the only per-app-domain initializer, so the error names that stage and wraps
        // Fail's exception.
        var error = Assert.Throws<CrtImplementationDetails.ModuleLoadException>(() => Load((IntPtr)(delegate*<void>)&Fail));

        Assert.Equal("The C++ module failed to load during appdomain initialization.\n", error.Message);
        Assert.Equal("initializer failed", error.InnerException.Message);
        // A failed load must leave the domain count where it was before the load.
        Assert.Equal(domains, Module1.DomainCount);
        Assert.Equal(0, Module1.Initialized);
        // The cleanup undid the start: the exit lists are gone and native start-up may run again.
        Assert.Equal(0u, Module1.__exit_list_size);
        Assert.Equal(__enative_startup_state.__uninitialized, Module1.__native_startup_state);
    }

    [Fact]
    public void DomainUnloadRunsTheExitCallbacksLastFirstAndOnce()
    {
        Load((IntPtr)(delegate*<void>)&Register);
        // More registrations than the 32 first slots: the list grows.
        for (int i = 0; i < 40; i++)
        {
            Module1._atexit_m_appdomain(&First);
        }
        // Clears the calls made by Load, so only calls made during unload are counted.
        Calls.Clear();

        Module1.DomainUnload(null, EventArgs.Empty);
        Module1.DomainUnload(null, EventArgs.Empty);

        // Register adds 2 callbacks and the loop adds 40, giving 42 calls. The second unload adds
        // none, because the list was emptied.
        Assert.Equal(42, Calls.Count);
        // The 40 later Firsts run first, then Second and the earliest First fill indexes 40 and
        // 41.
        Assert.Equal(new[] { "second", "first" }, Calls.GetRange(40, 2));
        Assert.Equal(0u, Module1.__exit_list_size_app_domain);
        Assert.False(Module1.PerProcessInitialized || Module1.NativeInitialized);
    }

    [Fact]
    public void IsSafeForManagedCodeRefusesOnlyProcessAttachAndDetach()
    {
        try
        {
            Assert.True(Module1.IsSafeForManagedCode());
            // Reason 1 is refused; 0 is refused while the other reason is uint.MaxValue. 0 is
            // accepted when both reasons are 0.
            Module1.__native_dllmain_reason = 1u;
            Assert.False(Module1.IsSafeForManagedCode());
            Module1.__native_dllmain_reason = 0u;
            Assert.False(Module1.IsSafeForManagedCode());
            Module1.__native_vcclrit_reason = 0u;
            Assert.True(Module1.IsSafeForManagedCode());
            Module1.__native_vcclrit_reason = uint.MaxValue;
            Module1.__native_dllmain_reason = 2u;
            Assert.True(Module1.IsSafeForManagedCode());
        }
        finally
        {
            // Restores uint.MaxValue, the value both reasons had when the first check allowed
            // managed code.
            Module1.__native_dllmain_reason = Module1.__native_vcclrit_reason = uint.MaxValue;
        }
    }

    [Fact]
    public void NeedsInitializationWhileAListHasNotRun()
    {
        Assert.False(Module1.NeedsInitialization());
        Module1.PerProcessInitializers = new void*[] { (delegate*<void>)&PerProcess };
        Assert.True(Module1.NeedsInitialization());
        Module1.PerProcessInitializers = new void*[0];
        Module1.NativeInitializers = new void*[] { (delegate*<void>)&Native };
        Assert.True(Module1.NeedsInitialization());
        // While native start-up is in progress, nothing is reported as needing initialization,
        // even with a native list set.
        Module1.__native_startup_state = __enative_startup_state.__initializing;
        Assert.False(Module1.NeedsInitialization());
        Module1.__native_startup_state = __enative_startup_state.__uninitialized;
    }

    [Fact]
    public void TheLockLivesFromTheFirstReferenceToTheLast()
    {
        // The lock is reference counted. The first AddLockReference creates it, and it survives
        // one release of two. The last release destroys it, after which EnterLock returns false.
        Assert.False(Module1.IsLockCreated());
        Module1.AddLockReference();
        Module1.AddLockReference();
        Assert.True(Module1.EnterLock() && Module1.ExitLock());
        Module1.ReleaseLockReference();
        Assert.True(Module1.IsLockCreated());
        Module1.ReleaseLockReference();
        Assert.False(Module1.IsLockCreated());
        Assert.False(Module1.EnterLock());
    }
}
