using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

// Module start-up and unload: the C++/CLI language support that Initialize, Cleanup and
// DomainUnload run through.
internal partial class Module1
{
    // uint.MaxValue: no reason has been recorded.
    [FixedAddressValueType]
    internal static uint __native_dllmain_reason = uint.MaxValue;

    [FixedAddressValueType]
    internal static uint __native_vcclrit_reason = uint.MaxValue;

    [FixedAddressValueType]
    internal static __enative_startup_state __native_startup_state;

    // Per-process initialization has run.
    [FixedAddressValueType]
    internal static bool PerProcessInitialized;

    // Native initialization has run.
    [FixedAddressValueType]
    internal static bool NativeInitialized;

    // Native initialization was run by this module's start-up.
    [FixedAddressValueType]
    internal static bool NativeInitializedByModule;

    // The number of domains that have started this module.
    [FixedAddressValueType]
    internal static int DomainCount;

    // The process exit list: begin and end (both encoded) and its size in slots.
    [FixedAddressValueType]
    internal unsafe static void** __onexitbegin_m;

    [FixedAddressValueType]
    internal unsafe static void** __onexitend_m;

    [FixedAddressValueType]
    internal static uint __exit_list_size;

    // The initializer lists; each entry is a function pointer to a static method without
    // arguments, called as ((delegate*<void>)entry)().
    internal unsafe static void*[] NativeInitializers = new void*[0];

    internal unsafe static void*[] PerProcessInitializers = new void*[0];

    internal unsafe static void*[] PerAppDomainInitializers = new void*[0];

    internal static bool HasPerProcessInitializers()
    {
        return PerProcessInitializers.Length != 0;
    }

    internal static bool HasNativeInitializers()
    {
        return NativeInitializers.Length != 0;
    }

    internal unsafe static void RunInitializers(void*[] initializers)
    {
        foreach (void* entry in initializers)
        {
            if (entry != null)
            {
                ((delegate*<void>)entry)();
            }
        }
    }

    // Native start-up runs once per process; a later start finds the state __initialized.
    internal unsafe static void InitializeNativeOnce()
    {
        if (__native_startup_state == __enative_startup_state.__uninitialized)
        {
            __native_startup_state = __enative_startup_state.__initializing;
            RunInitializers(NativeInitializers);
            __native_startup_state = __enative_startup_state.__initialized;
            NativeInitialized = true;
            NativeInitializedByModule = true;
        }
    }

    internal unsafe static void InitializePerProcessOnce()
    {
        if (!PerProcessInitialized)
        {
            _initatexit_m();
            RunInitializers(PerProcessInitializers);
            PerProcessInitialized = true;
        }
    }

    // LanguageSupport::_Initialize: each stage first sets the text that a failure reports.
    internal unsafe static void InitializeStages(CrtImplementationDetails.LanguageSupport* self)
    {
        IsDefaultDomain = AppDomain.CurrentDomain.IsDefaultAppDomain();
        SetGcRootTarget((gcroot*)self, "The C++ module failed to load during vtable initialization.\n");
        InitializedVtables = CrtImplementationDetails.Progress.State.Started;
        InitializedVtables = CrtImplementationDetails.Progress.State.Finished;
        if (!IsDefaultDomain && NeedsInitialization())
        {
            InitializeDefaultAppDomain(self);
        }
        SetGcRootTarget((gcroot*)self, "The C++ module failed to load during native initialization.\n");
        InitializedNative = CrtImplementationDetails.Progress.State.Started;
        InitializeNativeOnce();
        InitializedNative = CrtImplementationDetails.Progress.State.Finished;
        SetGcRootTarget((gcroot*)self, "The C++ module failed to load during process initialization.\n");
        InitializedPerProcess = CrtImplementationDetails.Progress.State.Started;
        InitializePerProcessOnce();
        InitializedPerProcess = CrtImplementationDetails.Progress.State.Finished;
        SetGcRootTarget((gcroot*)self, "The C++ module failed to load during appdomain initialization.\n");
        InitializedPerAppDomain = CrtImplementationDetails.Progress.State.Started;
        _initatexit_app_domain();
        RunInitializers(PerAppDomainInitializers);
        InitializedPerAppDomain = CrtImplementationDetails.Progress.State.Finished;
        Initialized = 1;
        InitializeUninitializer(self);
    }

    // DefaultDomain::Initialize: the program has one domain, so the stages run directly.
    internal static void InitializeDefaultDomain()
    {
        InitializeNativeOnce();
        InitializePerProcessOnce();
    }

    // DefaultDomain::Uninitialize.
    internal unsafe static void UninitializeProcess()
    {
        if (NativeInitialized || PerProcessInitialized)
        {
            UninitializeDefaultDomain(null);
        }
    }

    // Runs an exit list from its last entry to its first; each entry is cleared before it is
    // called, so none runs twice. Then the block is freed and the list and its lock reference
    // are given up. Size 0: the list was never made (or is already gone).
    internal unsafe static void RunExitList(ref void** encodedBegin, ref void** encodedEnd, ref uint size)
    {
        if (size == 0u)
        {
            return;
        }
        void** begin = (void**)_decode_pointer(encodedBegin);
        void** end = (void**)_decode_pointer(encodedEnd);
        void* encodedNull = _encoded_null();
        while (--end >= begin)
        {
            void* entry = *end;
            if (entry != encodedNull)
            {
                *end = encodedNull;
                ((delegate*<void>)_decode_pointer(entry))();
            }
        }
        Marshal.FreeHGlobal((IntPtr)begin);
        encodedBegin = null;
        encodedEnd = null;
        size = 0u;
        ReleaseLockReference();
    }

    internal unsafe static void _exit_callback()
    {
        RunExitList(ref __onexitbegin_m, ref __onexitend_m, ref __exit_list_size);
    }

    internal unsafe static void _app_exit_callback()
    {
        RunExitList(ref __onexitbegin_app_domain, ref __onexitend_app_domain, ref __exit_list_size_app_domain);
    }

    internal unsafe static void SetLockObject(object lockObject)
    {
        LockHandle = GCHandle.ToIntPtr(GCHandle.Alloc(lockObject)).ToPointer();
    }

    internal static object GetLockObject()
    {
        ValueType handle = GetLockHandleValue();
        return handle == null ? null : ((GCHandle)handle).Target;
    }

    internal unsafe static void FreeLockHandle()
    {
        ValueType handle = GetLockHandleValue();
        if (handle != null)
        {
            ((GCHandle)handle).Free();
            LockHandle = null;
        }
    }

    // The CRT's registration for the app-domain exit list, under the module lock; a full list
    // grows to twice its slots.
    internal unsafe static int _atexit_m_appdomain(delegate*<void> function)
    {
        EnterLock();
        try
        {
            void** begin = (void**)_decode_pointer(__onexitbegin_app_domain);
            void** end = (void**)_decode_pointer(__onexitend_app_domain);
            long count = end - begin;
            if (count >= __exit_list_size_app_domain)
            {
                uint size = __exit_list_size_app_domain * 2u;
                begin = (void**)Marshal.ReAllocHGlobal((IntPtr)begin, (IntPtr)(size * sizeof(void*))).ToPointer();
                end = begin + count;
                __exit_list_size_app_domain = size;
                __onexitbegin_app_domain = (void**)_encode_pointer(begin);
            }
            *end = _encode_pointer(function);
            __onexitend_app_domain = (void**)_encode_pointer(end + 1);
        }
        finally
        {
            ExitLock();
        }
        return 0;
    }
}
