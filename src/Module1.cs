/*
 * Holds the startup and teardown bookkeeping for a module that mixes managed and native code,
 * along with native-layout helpers for the program's C++ data: strings, vectors, and the
 * restaurant, order, stock, item, menu and client records. Initialize raises DomainCount inside a
 * constrained region, runs InitializeStages, and on failure unwinds through Cleanup. DomainUnload
 * is hooked to both domain unload and process exit; it tears down the domain once and, for the
 * last domain, the process. Every record is reached through raw pointers at fixed byte offsets,
 * and each vector keeps its first, last and capacity-end pointers at offsets 12, 16 and 20.
 * Element counts are therefore the byte span divided by the record size (28, 104, 176, 472, 568,
 * 1336 or 2768), and every helper for one record type must use the same stride. The remaining
 * members declare the native imports these helpers call.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;

internal partial class Module1
{
    /// <summary>
    /// Once-only guard for DomainUnload. The first call swaps it from 0 to 1 with
    /// Interlocked.Exchange, and only that call runs teardown. [FixedAddressValueType] keeps this
    /// field, and each static below carrying it, at one address for the life of the domain, so
    /// native code can hold a pointer to it.
    /// </summary>
    [FixedAddressValueType]
    internal static int Uninitialized;

    /// <summary>
    /// Progress state that ResetInitializedVtables puts back to NotStarted.
    /// </summary>
    [FixedAddressValueType]
    internal static CrtImplementationDetails.Progress.State InitializedVtables;

    /// <summary>
    /// Set back to false by ResetIsDefaultDomain.
    /// </summary>
    [FixedAddressValueType]
    internal static bool IsDefaultDomain;

    /// <summary>
    /// Progress state for native initialization; ResetInitializedNative returns it to NotStarted.
    /// </summary>
    [FixedAddressValueType]
    internal static CrtImplementationDetails.Progress.State InitializedNative;

    /// <summary>
    /// DomainUnload does nothing while this is 0, so it must be nonzero before any teardown can
    /// happen for this domain.
    /// </summary>
    [FixedAddressValueType]
    internal static int Initialized;

    /// <summary>
    /// Progress state for per-process initialization; ResetInitializedPerProcess returns it to
    /// NotStarted.
    /// </summary>
    [FixedAddressValueType]
    internal static CrtImplementationDetails.Progress.State InitializedPerProcess;

    /// <summary>
    /// Progress state for per-domain initialization; ResetInitializedPerAppDomain returns it to
    /// NotStarted.
    /// </summary>
    [FixedAddressValueType]
    internal static CrtImplementationDetails.Progress.State InitializedPerAppDomain;

    /// <summary>
    /// Slot count of the per-domain exit list; _initatexit_app_domain sets it to 32 when it
    /// allocates that list.
    /// </summary>
    [FixedAddressValueType]
    internal static uint __exit_list_size_app_domain;

    /// <summary>
    /// Start of the per-domain exit list, stored in the form _encode_pointer returns rather than as
    /// the raw block address.
    /// </summary>
    [FixedAddressValueType]
    internal unsafe static void** __onexitbegin_app_domain;

    /// <summary>
    /// End of the used part of the per-domain list. It starts equal to the begin pointer, and equal
    /// pointers mean the list holds no entries.
    /// </summary>
    [FixedAddressValueType]
    internal unsafe static void** __onexitend_app_domain;

    /// <summary>
    /// GCHandle value of the lock object, kept as a native pointer. Null means no handle;
    /// GetLockHandleValue turns a non-null value back into a GCHandle.
    /// </summary>
    [FixedAddressValueType]
    internal unsafe static void* LockHandle;

    /// <summary>
    /// Reference count for the lock. AddLockReference raises it, and ReleaseLockReference lowers it
    /// and frees the handle when it reaches zero.
    /// </summary>
    [FixedAddressValueType]
    internal static int LockCount;

    /// <summary>
    /// Returns true when the dllmain reason is still uint.MaxValue, or when the vcclrit reason
    /// holds any value other than uint.MaxValue. Otherwise the result is false only for dllmain
    /// reasons 0 and 1. Example: dllmain 1 with vcclrit uint.MaxValue gives false; dllmain 2 with
    /// the same vcclrit gives true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsSafeForManagedCode()
    {
        if (__native_dllmain_reason == uint.MaxValue)
        {
            return true;
        }
        if (__native_vcclrit_reason != uint.MaxValue)
        {
            return true;
        }
        // Reaching here means dllmain has a real reason and vcclrit has none, so the answer
        // depends on the dllmain reason alone.
        return __native_dllmain_reason != 1u && __native_dllmain_reason != 0u;
    }

    /// <summary>
    /// Declared as unmanaged code with no DllImport, so its body is native code inside this module.
    /// PreserveSig passes the uint result back unchanged.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern uint _wWinMainCRTStartup();

    /// <summary>
    /// Ignores its cookie and always returns 0. It has the same void-pointer-in, int-out shape as
    /// UninitializeDefaultDomain.
    /// </summary>
    internal unsafe static int DoNothing(void* cookie)
    {
        GC.KeepAlive(int.MaxValue);
        return 0;
    }

    /// <summary>
    /// Another in-module native method, bound without a DllImport.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public unsafe static extern void* _getFiberPtrId();

    /// <summary>
    /// C runtime import with the cdecl convention. SetLastError = true, here and on the imports
    /// below, lets a caller read the Win32 error code through Marshal.GetLastWin32Error right after
    /// the call.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcr100d.dll", EntryPoint = "_amsg_exit", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern void _amsg_exit(int p0);

    /// <summary>
    /// In-module native method with no arguments and no result.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void __security_init_cookie();

    /// <summary>
    /// The U1 attribute hands the bool to native callers as a single byte, as on the other
    /// bool-returning methods in this class.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool NeedsInitialization()
    {
        // Initialization is needed when there are per-process initializers and PerProcessInitialized
        // is unset, or when there are native initializers, NativeInitialized is unset and native
        // start-up has not begun.
        return (HasPerProcessInitializers() && !PerProcessInitialized) || (HasNativeInitializers() && !NativeInitialized && __native_startup_state == __enative_startup_state.__uninitialized);
    }

    /// <summary>
    /// Because DomainUnload checks Initialized first, setting it to 0 turns off teardown for this
    /// domain until something sets it again.
    /// </summary>
    internal static void ResetInitialized()
    {
        Initialized = 0;
    }

    /// <summary>
    /// Clearing Uninitialized re-arms DomainUnload's once-only guard, so the next unload or exit
    /// event runs teardown again.
    /// </summary>
    internal static void ResetUninitialized()
    {
        Uninitialized = 0;
    }

    /// <summary>
    /// Puts the default-domain flag back to false; nothing else is touched.
    /// </summary>
    internal static void ResetIsDefaultDomain()
    {
        IsDefaultDomain = false;
    }

    /// <summary>
    /// Each of these progress resets writes NotStarted into exactly one state field and changes
    /// nothing else.
    /// </summary>
    internal static void ResetInitializedPerProcess()
    {
        InitializedPerProcess = CrtImplementationDetails.Progress.State.NotStarted;
    }

    internal static void ResetInitializedNative()
    {
        InitializedNative = CrtImplementationDetails.Progress.State.NotStarted;
    }

    internal static void ResetInitializedPerAppDomain()
    {
        InitializedPerAppDomain = CrtImplementationDetails.Progress.State.NotStarted;
    }

    internal static void ResetInitializedVtables()
    {
        InitializedVtables = CrtImplementationDetails.Progress.State.NotStarted;
    }

    /// <summary>
    /// Stores this stage's failure text in the GC root before the work starts. If
    /// InitializeDefaultDomain throws, Initialize's catch reads this message through
    /// GetGcRootTarget instead of the generic one.
    /// </summary>
    internal unsafe static void InitializeDefaultAppDomain(CrtImplementationDetails.LanguageSupport* self)
    {
        SetGcRootTarget((gcroot*)self, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
        InitializeDefaultDomain();
    }

    /// <summary>
    /// Sets the stage message, then hooks DomainUnload to both domain unload and process exit
    /// through RegisterModuleUninitializer. Both events may therefore fire for one domain, and
    /// DomainUnload's guard keeps the second from repeating teardown.
    /// </summary>
    [DebuggerStepThrough]
    internal unsafe static void InitializeUninitializer(CrtImplementationDetails.LanguageSupport* self)
    {
        SetGcRootTarget((gcroot*)self, "The C++ module failed to load during registration for the unload events.\n");
        RegisterModuleUninitializer(new EventHandler(DomainUnload));
    }

    /// <summary>
    /// Runs the per-domain exit callbacks. Cleanup calls it before any process-wide teardown, so
    /// domain state is released first.
    /// </summary>
    internal static void UninitializeAppDomain()
    {
        _app_exit_callback();
    }

    /// <summary>
    /// Runs the exit callbacks and clears the per-process flag. The C runtime shutdown _cexit runs
    /// only when NativeInitializedByModule is set; in that case the startup state also goes back to
    /// uninitialized, so a later load can start native code again. NativeInitialized is cleared on
    /// both paths, and the result is always 0.
    /// </summary>
    internal unsafe static int UninitializeDefaultDomain(void* cookie)
    {
        _exit_callback();
        PerProcessInitialized = false;
        if (NativeInitializedByModule)
        {
            _cexit();
            __native_startup_state = __enative_startup_state.__uninitialized;
            NativeInitializedByModule = false;
        }
        NativeInitialized = false;
        return 0;
    }

    /// <summary>
    /// PrePrepareMethod and the reliability contract let the runtime prepare this handler in
    /// advance, so it can run during unload. The handler ignores its arguments. Teardown happens
    /// only when Initialized is nonzero and this is the first event to flip Uninitialized.
    /// </summary>
    [PrePrepareMethod]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal static void DomainUnload(object source, EventArgs arguments)
    {
        if (Initialized != 0 && Interlocked.Exchange(ref Uninitialized, 1) == 0)
        {
            // The last domain to leave, when the count falls to zero, also runs UninitializeProcess's
            // process-wide teardown.
            bool lastDomain = Interlocked.Decrement(ref DomainCount) == 0;
            // Domain exit callbacks run before the process teardown, so domain state is released
            // first even when this is the last domain.
            _app_exit_callback();
            if (lastDomain)
            {
                UninitializeProcess();
            }
        }
    }

    /// <summary>
    /// Undoes Initialize's DomainCount increment after a failed load. It decrements the count,
    /// tears down the domain, and tears down the process if this was the last domain. Any failure
    /// during cleanup is rethrown together with the original load failure, so the caller never sees
    /// the cleanup error on its own.
    /// </summary>
    [DebuggerStepThrough]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal unsafe static void Cleanup(CrtImplementationDetails.LanguageSupport* self, Exception innerException)
    {
        try
        {
            // The decrement comes first so lastDomain reflects this domain leaving. Example: with
            // one domain loaded the count goes from 1 to 0, and process teardown runs as well.
            bool lastDomain = Interlocked.Decrement(ref DomainCount) == 0;
            UninitializeAppDomain();
            if (lastDomain)
            {
                UninitializeProcess();
            }
        }
        catch (Exception cleanupException)
        {
            // Wraps the load failure as the primary error and keeps the cleanup failure beside it.
            ThrowNestedModuleLoadException(innerException, cleanupException);
        }
        catch
        {
            // The bare catch takes throws that are not Exception objects, so it passes null as the
            // nested error.
            ThrowNestedModuleLoadException(innerException, null);
        }
    }

    /// <summary>
    /// Loads the module's stages while DomainCount is raised. On any failure it runs Cleanup only
    /// if the increment happened, then throws ModuleLoadException carrying the stage message stored
    /// last in the GC root and the original error.
    /// </summary>
    [DebuggerStepThrough]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal unsafe static void Initialize(CrtImplementationDetails.LanguageSupport* self)
    {
        // Records whether DomainCount was raised, so the catch blocks know whether Cleanup has to
        // undo it.
        bool incremented = false;
        RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            // Generic message for failures before any stage runs; later stages overwrite it with
            // their own text.
            SetGcRootTarget((gcroot*)self, "The C++ module failed to load.\n");
            // The empty try with the work in finally keeps the increment and its flag together.
            // The runtime does not break into a finally block of a constrained region with a
            // thread abort, so DomainCount and incremented cannot disagree.
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
            }
            finally
            {
                Interlocked.Increment(ref DomainCount);
                incremented = true;
            }
            // Any stage may throw; because each stage first stores its own message, the catch
            // below reports the stage that failed.
            InitializeStages(self);
        }
        catch (Exception loadException)
        {
            if (incremented)
            {
                // Cleanup throws a nested ModuleLoadException if teardown itself fails, which
                // replaces the plain exception thrown below.
                Cleanup(self, loadException);
            }
            // Always throws. The message is whatever text the last stage stored, and the original
            // exception becomes the inner exception.
            ThrowModuleLoadException(GetGcRootTarget((gcroot*)self), loadException);
        }
        catch
        {
            if (incremented)
            {
                Cleanup(self, null);
            }
            // Same as above for a throw that is not an Exception, so there is no inner exception
            // to attach.
            ThrowModuleLoadException(GetGcRootTarget((gcroot*)self), null);
        }
    }

    /// <summary>
    /// The LanguageSupport block begins with a gcroot, so constructing it means allocating that
    /// root's GCHandle. The same pointer is returned so the call can be chained.
    /// </summary>
    internal unsafe static CrtImplementationDetails.LanguageSupport* ConstructLanguageSupport(CrtImplementationDetails.LanguageSupport* self)
    {
        ConstructGcRoot((gcroot*)self);
        return self;
    }

    /// <summary>
    /// Frees the GCHandle held in the block's gcroot; the slot is zeroed afterward.
    /// </summary>
    internal unsafe static void DestroyLanguageSupport(CrtImplementationDetails.LanguageSupport* self)
    {
        DestroyGcRoot((gcroot*)self);
    }

    /// <summary>
    /// Allocates a normal GCHandle with a null target and stores its value in the first 4 bytes of
    /// the slot, the same width every pointer field in this class uses.
    /// </summary>
    [DebuggerStepThrough]
    internal unsafe static gcroot* ConstructGcRoot(gcroot* self)
    {
        IntPtr handle = (IntPtr)GCHandle.Alloc(null);
        *(int*)self = (int)handle.ToPointer();
        return self;
    }

    /// <summary>
    /// Rebuilds the GCHandle from the stored int, frees it, then zeroes the slot.
    /// </summary>
    [DebuggerStepThrough]
    internal unsafe static void DestroyGcRoot(gcroot* self)
    {
        IntPtr pointer = new IntPtr(*(int*)self);
        GCHandle handle = (GCHandle)pointer;
        handle.Free();
        *(int*)self = 0;
    }

    /// <summary>
    /// Replaces the handle's target with the message text and returns self. The string stays
    /// reachable as long as the handle is allocated.
    /// </summary>
    [DebuggerStepThrough]
    internal unsafe static gcroot* SetGcRootTarget(gcroot* self, string text)
    {
        IntPtr pointer = new IntPtr(*(int*)self);
        GCHandle handle = (GCHandle)pointer;
        handle.Target = text;
        return self;
    }

    /// <summary>
    /// Casts the handle's target back to a string. Initialize passes it as the ModuleLoadException
    /// message, so the target must still be a string when this runs.
    /// </summary>
    internal unsafe static string GetGcRootTarget(gcroot* self)
    {
        IntPtr pointer = new IntPtr(*(int*)self);
        GCHandle handle = (GCHandle)pointer;
        return (string)handle.Target;
    }

    /// <summary>
    /// Returns the GCHandle for LockHandle as a boxed value, or null when LockHandle is null.
    /// </summary>
    [DebuggerStepThrough]
    internal unsafe static ValueType GetLockHandleValue()
    {
        if (LockHandle != null)
        {
            IntPtr pointer = new IntPtr(LockHandle);
            return (ValueType)GCHandle.FromIntPtr(pointer);
        }
        return null;
    }

    /// <summary>
    /// The lock counts as created when GetLockObject returns non-null.
    /// </summary>
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsLockCreated()
    {
        return GetLockObject() != null;
    }

    /// <summary>
    /// The first reference creates the lock object and sets LockCount to 0 before the increment
    /// below, so LockCount is 1 after the first call. Each later call only adds one.
    /// </summary>
    [DebuggerStepThrough]
    internal unsafe static void AddLockReference()
    {
        if (!IsLockCreated())
        {
            object lockObject = new object();
            LockHandle = null;
            SetLockObject(lockObject);
            LockCount = 0;
        }
        LockCount = LockCount + 1;
    }

    /// <summary>
    /// Takes the Monitor on the lock object only if the lock exists, and reports whether it did.
    /// Only a true result should be paired with ExitLock, because Monitor.Exit throws when the
    /// thread does not hold the lock.
    /// </summary>
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool EnterLock()
    {
        bool entered = false;
        if (IsLockCreated())
        {
            Monitor.Enter(GetLockObject());
            entered = true;
        }
        return entered;
    }

    /// <summary>
    /// Releases the Monitor taken by EnterLock when the lock exists, and reports whether it did.
    /// </summary>
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ExitLock()
    {
        bool exited = false;
        if (IsLockCreated())
        {
            Monitor.Exit(GetLockObject());
            exited = true;
        }
        return exited;
    }

    /// <summary>
    /// Adds one reference, then reports whether the lock now exists. The _initatexit methods use
    /// this result to decide whether to build their exit lists.
    /// </summary>
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool InitializeLock()
    {
        AddLockReference();
        return IsLockCreated();
    }

    /// <summary>
    /// Each call matches one earlier AddLockReference, including the one made inside
    /// InitializeLock.
    /// </summary>
    [DebuggerStepThrough]
    internal static void ReleaseLockReference()
    {
        // The lock is released through FreeLockHandle when the last reference goes.
        LockCount = LockCount - 1;
        if (LockCount == 0)
        {
            FreeLockHandle();
        }
    }

    /// <summary>
    /// Builds the module exit list. It allocates an unmanaged block of 32 pointer slots and sets
    /// begin and end to the same encoded address, so the list starts empty. Returns 1 when the list
    /// was built and 0 when the lock was not available.
    /// </summary>
    [DebuggerStepThrough]
    internal unsafe static int _initatexit_m()
    {
        int result = 0;
        if (InitializeLock())
        {
            // The block holds 32 pointer-size slots, which matches the size of 32.
            IntPtr block = Marshal.AllocHGlobal(32 * sizeof(void*));
            // Begin is stored encoded, and end copies that encoded value, so begin equal to end
            // marks an empty list.
            __onexitbegin_m = (void**)_encode_pointer(block.ToPointer());
            __onexitend_m = __onexitbegin_m;
            __exit_list_size = 32u;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Same as _initatexit_m but for the per-domain list. It returns 1 even when InitializeLock
    /// reports no lock and nothing is allocated.
    /// </summary>
    [DebuggerStepThrough]
    internal unsafe static int _initatexit_app_domain()
    {
        if (InitializeLock())
        {
            // AllocHGlobal memory is outside the garbage collector and stays allocated until it is
            // freed explicitly.
            IntPtr block = Marshal.AllocHGlobal(32 * sizeof(void*));
            __onexitbegin_app_domain = (void**)_encode_pointer(block.ToPointer());
            __onexitend_app_domain = __onexitbegin_app_domain;
            __exit_list_size_app_domain = 32u;
        }
        return 1;
    }

    /// <summary>
    /// The message string sits 12 bytes into the logic_error object. The returned pointer is that
    /// string's internal buffer and stays valid only while the string is unchanged.
    /// </summary>
    internal unsafe static sbyte* GetLogicErrorMessage(std.logic_error* self)
    {
        return StringCStr((std.@string*)((nint)self + 12));
    }

    /// <summary>
    /// Returns self unchanged; the other stream is ignored.
    /// </summary>
    [SpecialName]
    internal unsafe static std.stringstream* AsStream(std.stringstream* self, std.stringstream* other)
    {
        return self;
    }

    /// <summary>
    /// ThisModule is used only to locate the module it is defined in, which is the module whose
    /// tokens ResolveFunctionPointer resolves.
    /// </summary>
    [DebuggerStepThrough]
    internal static ModuleHandle GetThisModuleHandle()
    {
        return typeof(CrtImplementationDetails.ThisModule).Module.ModuleHandle;
    }

    /// <summary>
    /// Treats the incoming pointer's value as a metadata method token of this module. It resolves
    /// that token to a method handle and returns the method's native entry point.
    /// </summary>
    [DebuggerStepThrough]
    internal unsafe static delegate*<void*> ResolveFunctionPointer(delegate*<void*> methodToken)
    {
        IntPtr pointer;
        RuntimeMethodHandle method;
        ModuleHandle module = GetThisModuleHandle();
        // The (int) cast keeps only the low 32 bits of the pointer value, which is where the token
        // is carried.
        method = module.ResolveMethodHandle((int)methodToken);
        pointer = method.GetFunctionPointer();
        return (delegate*<void*>)pointer.ToPointer();
    }

    /// <summary>
    /// Clears the embedded DATA_STRUCT first, then flags, counters and five strings. Last, it marks
    /// the three rectangles at 416–460 with -100 in every coordinate, the same marker
    /// ResetOrderRegions uses. LayoutRestaurants later writes real coordinates into these same
    /// offsets.
    /// </summary>
    internal unsafe static void ResetRestaurant(RESTAURANT* self)
    {
        // The leading 168 bytes are the DATA_STRUCT: six 28-byte strings from 0 to 167, the same
        // six that AssignDataStruct copies.
        ClearDataStruct((DATA_STRUCT*)self);
        *(sbyte*)((nint)self + 464) = 0;
        *(sbyte*)((nint)self + 408) = 0;
        *(sbyte*)((nint)self + 409) = 0;
        *(int*)((nint)self + 412) = 0;
        *(long*)((nint)self + 184) = 0L;
        *(long*)((nint)self + 176) = 0L;
        *(long*)((nint)self + 168) = 0L;
        // The strings are cleared, not destroyed, so they stay constructed and usable.
        StringClear((std.@string*)((nint)self + 192));
        StringClear((std.@string*)((nint)self + 380));
        StringClear((std.@string*)((nint)self + 304));
        StringClear((std.@string*)((nint)self + 248));
        StringClear((std.@string*)((nint)self + 276));
        *(int*)((nint)self + 416) = -100;
        *(int*)((nint)self + 424) = -100;
        *(int*)((nint)self + 420) = -100;
        *(int*)((nint)self + 428) = -100;
        *(int*)((nint)self + 432) = -100;
        *(int*)((nint)self + 440) = -100;
        *(int*)((nint)self + 436) = -100;
        *(int*)((nint)self + 444) = -100;
        *(int*)((nint)self + 448) = -100;
        *(int*)((nint)self + 456) = -100;
        *(int*)((nint)self + 452) = -100;
        *(int*)((nint)self + 460) = -100;
    }

    /// <summary>
    /// Empty; calling it has no effect.
    /// </summary>
    internal static void NoOperationA()
    {
    }

    /// <summary>
    /// Empty; calling it has no effect.
    /// </summary>
    internal static void NoOperationB()
    {
    }

    /// <summary>
    /// Assigns six strings at offsets 0, 28, 56, 84, 112 and 140 through the library's string
    /// assignment, so each target keeps its own buffer. Returns self so assignments can be chained.
    /// </summary>
    internal unsafe static DATA_STRUCT* AssignDataStruct(DATA_STRUCT* self, DATA_STRUCT* source)
    {
        StringAssign((std.@string*)self, (std.@string*)source);
        StringAssign((std.@string*)((nint)self + 28), (std.@string*)((nint)source + 28));
        StringAssign((std.@string*)((nint)self + 56), (std.@string*)((nint)source + 56));
        StringAssign((std.@string*)((nint)self + 84), (std.@string*)((nint)source + 84));
        StringAssign((std.@string*)((nint)self + 112), (std.@string*)((nint)source + 112));
        StringAssign((std.@string*)((nint)self + 140), (std.@string*)((nint)source + 140));
        return self;
    }

    /// <summary>
    /// Deletes the block whose address is in the first word, and skips the call when that address
    /// is zero.
    /// </summary>
    internal unsafe static void FreeStorage(std.bv* self)
    {
        uint storage = (uint)(*(int*)self);
        if (storage != 0u)
        {
            delete((void*)storage);
        }
    }

    /// <summary>
    /// The count is the byte span from first (offset 12) to last (offset 16) divided by 28, the
    /// wstring size. Example: first 4000 and last 4084 give 84 / 28 = 3.
    /// </summary>
    internal unsafe static uint WStringVectorSize(std.vector_wstring* self)
    {
        return (uint)((*(int*)((nint)self + 16) - *(int*)((nint)self + 12)) / 28);
    }

    /// <summary>
    /// An index at or past the count is reported to _invalid_parameter_noinfo. If that call
    /// returns, the address is still computed as first + index × 28.
    /// </summary>
    internal unsafe static std.wstring* WStringVectorAt(std.vector_wstring* self, uint _Pos)
    {
        if (_Pos >= (uint)((*(int*)((nint)self + 16) - *(int*)((nint)self + 12)) / 28))
        {
            _invalid_parameter_noinfo();
        }
        return (std.wstring*)((int)(_Pos * 28u) + *(int*)((nint)self + 12));
    }

    internal unsafe static std.vector_string* StringVectorAssign(std.vector_string* self, std.vector_string* _Right)
    {
        // Assigning a vector to itself leaves it unchanged.
        if ((nint)self != (nint)_Right)
        {
            int rightLast = *(int*)((nint)_Right + 16);
            int rightFirst = *(int*)((nint)_Right + 12);
            // Rule for the count: if the source is empty the target is cleared. If the source fits
            // within the live count it is copied over and the surplus is destroyed. If it fits
            // within capacity the overlap is copied and the rest constructed in place. Otherwise
            // the old storage is freed and reallocated.
            int newCount = (rightLast - rightFirst) / 28;
            if (newCount == 0)
            {
                StringVectorClear(self);
            }
            else
            {
                int myLast = *(int*)((nint)self + 16);
                int myFirst = *(int*)((nint)self + 12);
                int oldCount = (myLast - myFirst) / 28;
                // The source fits in the live elements: copy all of it over the front, then
                // destroy the old tail. Example: 2 new over 5 old assigns 2 strings and destroys
                // the 3 from copyEnd to the old last, leaving last at first + 56.
                if ((uint)newCount <= (uint)oldCount)
                {
                    std.@string* copyEnd = CopyStrings((std.@string*)rightFirst, (std.@string*)rightLast, (std.@string*)myFirst);
                    std.@string* end = (std.@string*)(*(int*)((nint)self + 16));
                    std.@string* item = copyEnd;
                    if ((nint)copyEnd != (nint)end)
                    {
                        do
                        {
                            StringDestroy(item);
                            item = (std.@string*)((nint)item + 28);
                        } while ((nint)item != (nint)end);
                    }
                    *(int*)((nint)self + 16) = (*(int*)((nint)_Right + 16) - *(int*)((nint)_Right + 12)) / 28 * 28 + *(int*)((nint)self + 12);
                }
                else
                {
                    // Capacity comes from the end-of-storage pointer at offset 20. A null first
                    // pointer means no storage at all, so capacity is 0.
                    int capacity;
                    if (myFirst == 0)
                    {
                        capacity = 0;
                    }
                    else
                    {
                        capacity = (*(int*)((nint)self + 20) - myFirst) / 28;
                    }
                    // The source fits in capacity: assign over the oldCount live slots, then
                    // copy-construct the rest into raw storage that starts at the old last.
                    // Example: old 2, new 4, capacity 6 assigns source 0–1 and constructs source
                    // 2–3 in slots 2–3.
                    if ((uint)newCount <= (uint)capacity)
                    {
                        int sourceFirst = *(int*)((nint)_Right + 12);
                        // middle is the source element that lines up with the end of the target's
                        // live range.
                        std.@string* middle = (std.@string*)(oldCount * 28 + sourceFirst);
                        CopyStrings((std.@string*)sourceFirst, middle, (std.@string*)myFirst);
                        *(int*)((nint)self + 16) = (int)StringVectorUninitializedCopy(self, middle, (std.@string*)(*(int*)((nint)_Right + 16)), (std.@string*)(*(int*)((nint)self + 16)));
                    }
                    else
                    {
                        // Too large for the storage: destroy every element and free the block
                        // first, so allocation starts from an empty vector. The old contents are
                        // gone before the new block exists.
                        if (myFirst != 0)
                        {
                            std.@string* end = (std.@string*)myLast;
                            std.@string* item = (std.@string*)myFirst;
                            if ((nint)item != (nint)end)
                            {
                                do
                                {
                                    StringDestroy(item);
                                    item = (std.@string*)((nint)item + 28);
                                } while ((nint)item != (nint)end);
                            }
                            delete((void*)(*(int*)((nint)self + 12)));
                        }
                        uint count = (uint)((*(int*)((nint)_Right + 16) - *(int*)((nint)_Right + 12)) / 28);
                        // Allocate returns false only for a zero count, and this branch is reached
                        // only with a nonzero count.
                        if (StringVectorAllocate(self, count))
                        {
                            *(int*)((nint)self + 16) = (int)StringVectorUninitializedCopy(self, (std.@string*)(*(int*)((nint)_Right + 12)), (std.@string*)(*(int*)((nint)_Right + 16)), (std.@string*)(*(int*)((nint)self + 12)));
                        }
                    }
                }
            }
        }
        return self;
    }

    /// <summary>
    /// Follows the same four-way rule as StringVectorAssign for ORDER_CLASS records of 2768 bytes,
    /// with CopyOrders, DestroyOrder and OrderVectorUninitializedCopy in place of the string
    /// helpers.
    /// </summary>
    internal unsafe static std.vector_ORDER_CLASS* OrderVectorAssign(std.vector_ORDER_CLASS* self, std.vector_ORDER_CLASS* _Right)
    {
        if ((nint)self != (nint)_Right)
        {
            int rightLast = *(int*)((nint)_Right + 16);
            int rightFirst = *(int*)((nint)_Right + 12);
            int newCount = (rightLast - rightFirst) / 2768;
            if (newCount == 0)
            {
                OrderVectorClear(self);
            }
            else
            {
                int myLast = *(int*)((nint)self + 16);
                int myFirst = *(int*)((nint)self + 12);
                int oldCount = (myLast - myFirst) / 2768;
                // Fits in the live records. Example: 1 new over 3 old assigns one record and
                // destroys the two between copyEnd and the old last.
                if ((uint)newCount <= (uint)oldCount)
                {
                    ORDER_CLASS* copyEnd = CopyOrders((ORDER_CLASS*)rightFirst, (ORDER_CLASS*)rightLast, (ORDER_CLASS*)myFirst);
                    ORDER_CLASS* end = (ORDER_CLASS*)(*(int*)((nint)self + 16));
                    ORDER_CLASS* item = copyEnd;
                    if ((nint)copyEnd != (nint)end)
                    {
                        do
                        {
                            DestroyOrder(item);
                            item = (ORDER_CLASS*)((nint)item + 2768);
                        } while ((nint)item != (nint)end);
                    }
                    *(int*)((nint)self + 16) = (*(int*)((nint)_Right + 16) - *(int*)((nint)_Right + 12)) / 2768 * 2768 + *(int*)((nint)self + 12);
                }
                else
                {
                    // Capacity in records is the span to offset 20 divided by 2768, or 0 when
                    // nothing is allocated.
                    int capacity;
                    if (myFirst == 0)
                    {
                        capacity = 0;
                    }
                    else
                    {
                        capacity = (*(int*)((nint)self + 20) - myFirst) / 2768;
                    }
                    // Fits in capacity. Example: old 1, new 3, capacity 4 assigns one record and
                    // constructs two starting at the old last.
                    if ((uint)newCount <= (uint)capacity)
                    {
                        int sourceFirst = *(int*)((nint)_Right + 12);
                        ORDER_CLASS* middle = (ORDER_CLASS*)(oldCount * 2768 + sourceFirst);
                        CopyOrders((ORDER_CLASS*)sourceFirst, middle, (ORDER_CLASS*)myFirst);
                        *(int*)((nint)self + 16) = (int)OrderVectorUninitializedCopy(self, middle, (ORDER_CLASS*)(*(int*)((nint)_Right + 16)), (ORDER_CLASS*)(*(int*)((nint)self + 16)));
                    }
                    else
                    {
                        // Reallocation path: every old record is destroyed and the block freed
                        // before OrderVectorAllocate asks for exactly newCount records.
                        if (myFirst != 0)
                        {
                            ORDER_CLASS* end = (ORDER_CLASS*)myLast;
                            ORDER_CLASS* item = (ORDER_CLASS*)myFirst;
                            if ((nint)item != (nint)end)
                            {
                                do
                                {
                                    DestroyOrder(item);
                                    item = (ORDER_CLASS*)((nint)item + 2768);
                                } while ((nint)item != (nint)end);
                            }
                            delete((void*)(*(int*)((nint)self + 12)));
                        }
                        uint count = (uint)((*(int*)((nint)_Right + 16) - *(int*)((nint)_Right + 12)) / 2768);
                        if (OrderVectorAllocate(self, count))
                        {
                            *(int*)((nint)self + 16) = (int)OrderVectorUninitializedCopy(self, (ORDER_CLASS*)(*(int*)((nint)_Right + 12)), (ORDER_CLASS*)(*(int*)((nint)_Right + 16)), (ORDER_CLASS*)(*(int*)((nint)self + 12)));
                        }
                    }
                }
            }
        }
        return self;
    }

    /// <summary>
    /// Example: first 10000 and last 15536 give 5536 / 2768 = 2 orders.
    /// </summary>
    internal unsafe static uint OrderVectorSize(std.vector_ORDER_CLASS* self)
    {
        return (uint)((*(int*)((nint)self + 16) - *(int*)((nint)self + 12)) / 2768);
    }

    /// <summary>
    /// The bound is checked against the live count. An out-of-range index goes to
    /// _invalid_parameter_noinfo, and the address first + index × 2768 is still formed if that
    /// returns.
    /// </summary>
    internal unsafe static ORDER_CLASS* OrderVectorAt(std.vector_ORDER_CLASS* self, uint _Pos)
    {
        if (_Pos >= (uint)((*(int*)((nint)self + 16) - *(int*)((nint)self + 12)) / 2768))
        {
            _invalid_parameter_noinfo();
        }
        return (ORDER_CLASS*)((int)(_Pos * 2768u) + *(int*)((nint)self + 12));
    }

    /// <summary>
    /// Restaurants are 472 bytes apart. Example: a span of 1416 bytes holds 3.
    /// </summary>
    internal unsafe static uint RestaurantVectorSize(std.vector_RESTAURANT* self)
    {
        return (uint)((*(int*)((nint)self + 16) - *(int*)((nint)self + 12)) / 472);
    }

    /// <summary>
    /// Same checked lookup as OrderVectorAt, with a 472-byte stride.
    /// </summary>
    internal unsafe static RESTAURANT* RestaurantVectorAt(std.vector_RESTAURANT* self, uint _Pos)
    {
        if (_Pos >= (uint)((*(int*)((nint)self + 16) - *(int*)((nint)self + 12)) / 472))
        {
            _invalid_parameter_noinfo();
        }
        return (RESTAURANT*)((int)(_Pos * 472u) + *(int*)((nint)self + 12));
    }

    /// <summary>
    /// This FreeStorage overload and the ones after it delete the block in the first word without a
    /// zero check; C++ delete on a null address does nothing.
    /// </summary>
    internal unsafe static void FreeStorage(std.cj* self)
    {
        delete((void*)(*(int*)self));
    }

    internal unsafe static void FreeStorage(std.cl* self)
    {
        delete((void*)(*(int*)self));
    }

    internal unsafe static void FreeStorage(std.cm* self)
    {
        delete((void*)(*(int*)self));
    }

    internal unsafe static void FreeStorage(std.cn* self)
    {
        delete((void*)(*(int*)self));
    }

    internal unsafe static void FreeStorage(std.cp* self)
    {
        delete((void*)(*(int*)self));
    }

    internal unsafe static void FreeStorage(std.cq* self)
    {
        delete((void*)(*(int*)self));
    }

    internal unsafe static void FreeStorage(std.cr* self)
    {
        delete((void*)(*(int*)self));
    }

    internal unsafe static void FreeStorage(std.cs* self)
    {
        delete((void*)(*(int*)self));
    }

    internal unsafe static void FreeStorage(std.ct* self)
    {
        delete((void*)(*(int*)self));
    }

    internal unsafe static void FreeStorage(std.cu* self)
    {
        delete((void*)(*(int*)self));
    }

    internal unsafe static void FreeStorage(std.cv* self)
    {
        delete((void*)(*(int*)self));
    }

    /// <summary>
    /// Clears all three pointers first, so the vector is empty on every exit path, and a zero
    /// capacity returns false with nothing allocated. The limit 153391689 is the largest count
    /// whose byte size, count × 28, fits in 32 bits: 153391689 × 28 = 4294967292.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool WStringVectorAllocate(std.vector_wstring* self, uint _Capacity)
    {
        *(int*)((nint)self + 12) = 0;
        *(int*)((nint)self + 16) = 0;
        *(int*)((nint)self + 20) = 0;
        if (_Capacity == 0u)
        {
            return false;
        }
        if (153391689u < _Capacity)
        {
            WStringVectorTooLong();
        }
        // The allocator sits at offset 8. Storage comes back uninitialized, so last starts equal
        // to first and only the end pointer at 20 marks the capacity.
        std.wstring* storage = WStringAllocatorAllocate((std.allocator_wstring*)((nint)self + 8), _Capacity);
        *(int*)((nint)self + 12) = (int)storage;
        *(int*)((nint)self + 16) = (int)storage;
        *(int*)((nint)self + 20) = (int)((int)_Capacity * 28 + (nint)storage);
        return true;
    }

    /// <summary>
    /// Destroys every live wstring, frees the block, and zeroes the three pointers. With a zero
    /// first pointer it goes straight to the zeroing.
    /// </summary>
    internal unsafe static void WStringVectorTidy(std.vector_wstring* self)
    {
        std.wstring* item, end;
        uint first = (uint)(*(int*)((nint)self + 12));
        if (first != 0u)
        {
            end = (std.wstring*)(*(int*)((nint)self + 16));
            item = (std.wstring*)first;
            if ((nint)item != (nint)end)
            {
                do
                {
                    WStringDestroy(item);
                    item = (std.wstring*)((nint)item + 28);
                } while ((nint)item != (nint)end);
            }
            delete((void*)(*(int*)((nint)self + 12)));
        }
        *(int*)((nint)self + 12) = 0;
        *(int*)((nint)self + 16) = 0;
        *(int*)((nint)self + 20) = 0;
    }

    /// <summary>
    /// Same contract as WStringVectorAllocate for narrow strings, which are also 28 bytes, so the
    /// limit is the same.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool StringVectorAllocate(std.vector_string* self, uint _Capacity)
    {
        *(int*)((nint)self + 12) = 0;
        *(int*)((nint)self + 16) = 0;
        *(int*)((nint)self + 20) = 0;
        if (_Capacity == 0u)
        {
            return false;
        }
        if (153391689u < _Capacity)
        {
            StringVectorTooLong();
        }
        std.@string* storage = StringAllocatorAllocate((std.allocator_string*)((nint)self + 8), _Capacity);
        *(int*)((nint)self + 12) = (int)storage;
        *(int*)((nint)self + 16) = (int)storage;
        *(int*)((nint)self + 20) = (int)((int)_Capacity * 28 + (nint)storage);
        return true;
    }

    /// <summary>
    /// Destroys [first, last) in 28-byte steps without freeing storage; an empty range does
    /// nothing. The loop stops only on exact equality, so first and last must be a whole number of
    /// strings apart.
    /// </summary>
    internal unsafe static void StringVectorDestroyRange(std.vector_string* self, std.@string* _First, std.@string* _Last)
    {
        std.@string* item = _First;
        if ((nint)_First != (nint)_Last)
        {
            do
            {
                StringDestroy(item);
                item = (std.@string*)((nint)item + 28);
            } while ((nint)item != (nint)_Last);
        }
    }

    /// <summary>
    /// Same teardown as WStringVectorTidy for narrow strings: destroy each element, free the block,
    /// zero the pointers.
    /// </summary>
    internal unsafe static void StringVectorTidy(std.vector_string* self)
    {
        std.@string* item, end;
        uint first = (uint)(*(int*)((nint)self + 12));
        if (first != 0u)
        {
            end = (std.@string*)(*(int*)((nint)self + 16));
            item = (std.@string*)first;
            if ((nint)item != (nint)end)
            {
                do
                {
                    StringDestroy(item);
                    item = (std.@string*)((nint)item + 28);
                } while ((nint)item != (nint)end);
            }
            delete((void*)(*(int*)((nint)self + 12)));
        }
        *(int*)((nint)self + 12) = 0;
        *(int*)((nint)self + 16) = 0;
        *(int*)((nint)self + 20) = 0;
    }

    /// <summary>
    /// The count is not used; the block is freed with a plain delete.
    /// </summary>
    internal unsafe static void StringAllocatorDeallocate(std.allocator_string* self, std.@string* _Ptr, uint _Count)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// DestroyStocks destroys the live range through the allocator at offset 8 before the block is
    /// freed, and the pointers are zeroed on both paths.
    /// </summary>
    internal unsafe static void StockVectorTidy(std.vector_LANNOZO_STOK* self)
    {
        uint first = (uint)(*(int*)((nint)self + 12));
        if (first != 0u)
        {
            DestroyStocks((LANNOZO_STOK*)first, (LANNOZO_STOK*)(*(int*)((nint)self + 16)), (std.allocator_LANNOZO_STOK*)((nint)self + 8));
            delete((void*)(*(int*)((nint)self + 12)));
        }
        *(int*)((nint)self + 12) = 0;
        *(int*)((nint)self + 16) = 0;
        *(int*)((nint)self + 20) = 0;
    }

    /// <summary>
    /// Same as StockVectorTidy for item details, through DestroyItemDetails.
    /// </summary>
    internal unsafe static void ItemDetailVectorTidy(std.vector_ITEMDETAIL* self)
    {
        uint first = (uint)(*(int*)((nint)self + 12));
        if (first != 0u)
        {
            DestroyItemDetails((ITEMDETAIL*)first, (ITEMDETAIL*)(*(int*)((nint)self + 16)), (std.allocator_ITEMDETAIL*)((nint)self + 8));
            delete((void*)(*(int*)((nint)self + 12)));
        }
        *(int*)((nint)self + 12) = 0;
        *(int*)((nint)self + 16) = 0;
        *(int*)((nint)self + 20) = 0;
    }

    /// <summary>
    /// Same contract as the other Allocate methods with 2768-byte records. 1551650 × 2768 =
    /// 4294967200 is the largest byte size that still fits in 32 bits.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool OrderVectorAllocate(std.vector_ORDER_CLASS* self, uint _Capacity)
    {
        *(int*)((nint)self + 12) = 0;
        *(int*)((nint)self + 16) = 0;
        *(int*)((nint)self + 20) = 0;
        if (_Capacity == 0u)
        {
            return false;
        }
        if (1551650u < _Capacity)
        {
            OrderVectorTooLong();
        }
        ORDER_CLASS* storage = OrderAllocatorAllocate((std.allocator_ORDER_CLASS*)((nint)self + 8), _Capacity);
        *(int*)((nint)self + 12) = (int)storage;
        *(int*)((nint)self + 16) = (int)storage;
        *(int*)((nint)self + 20) = (int)((int)_Capacity * 2768 + (nint)storage);
        return true;
    }

    /// <summary>
    /// Destroys orders in [first, last) one 2768-byte step at a time; an empty range does nothing.
    /// </summary>
    internal unsafe static void OrderVectorDestroyRange(std.vector_ORDER_CLASS* self, ORDER_CLASS* _First, ORDER_CLASS* _Last)
    {
        ORDER_CLASS* item = _First;
        if ((nint)_First != (nint)_Last)
        {
            do
            {
                DestroyOrder(item);
                item = (ORDER_CLASS*)((nint)item + 2768);
            } while ((nint)item != (nint)_Last);
        }
    }

    /// <summary>
    /// Destroys every order, frees the block, and zeroes the three pointers.
    /// </summary>
    internal unsafe static void OrderVectorTidy(std.vector_ORDER_CLASS* self)
    {
        ORDER_CLASS* item, end;
        uint first = (uint)(*(int*)((nint)self + 12));
        if (first != 0u)
        {
            end = (ORDER_CLASS*)(*(int*)((nint)self + 16));
            item = (ORDER_CLASS*)first;
            if ((nint)item != (nint)end)
            {
                do
                {
                    DestroyOrder(item);
                    item = (ORDER_CLASS*)((nint)item + 2768);
                } while ((nint)item != (nint)end);
            }
            delete((void*)(*(int*)((nint)self + 12)));
        }
        *(int*)((nint)self + 12) = 0;
        *(int*)((nint)self + 16) = 0;
        *(int*)((nint)self + 20) = 0;
    }

    /// <summary>
    /// The count is not used; the block is freed with delete.
    /// </summary>
    internal unsafe static void OrderAllocatorDeallocate(std.allocator_ORDER_CLASS* self, ORDER_CLASS* _Ptr, uint _Count)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Destroys each restaurant in 472-byte steps, frees the block, and leaves all three pointers
    /// zero.
    /// </summary>
    internal unsafe static void RestaurantVectorTidy(std.vector_RESTAURANT* self)
    {
        RESTAURANT* item, end;
        uint first = (uint)(*(int*)((nint)self + 12));
        if (first != 0u)
        {
            end = (RESTAURANT*)(*(int*)((nint)self + 16));
            item = (RESTAURANT*)first;
            if ((nint)item != (nint)end)
            {
                do
                {
                    DestroyRestaurant(item);
                    item = (RESTAURANT*)((nint)item + 472);
                } while ((nint)item != (nint)end);
            }
            delete((void*)(*(int*)((nint)self + 12)));
        }
        *(int*)((nint)self + 12) = 0;
        *(int*)((nint)self + 16) = 0;
        *(int*)((nint)self + 20) = 0;
    }

    /// <summary>
    /// DestroyMenus gets a default non-scalar iterator tag, which selects the per-element destroy
    /// form, before the block is freed.
    /// </summary>
    internal unsafe static void MenuVectorTidy(std.vector_MENU_STRUCT* self)
    {
        uint first = (uint)(*(int*)((nint)self + 12));
        if (first != 0u)
        {
            DestroyMenus((MENU_STRUCT*)first, (MENU_STRUCT*)(*(int*)((nint)self + 16)), (std.allocator_MENU_STRUCT*)((nint)self + 8), default(std._Nonscalar_ptr_iterator_tag));
            delete((void*)(*(int*)((nint)self + 12)));
        }
        *(int*)((nint)self + 12) = 0;
        *(int*)((nint)self + 16) = 0;
        *(int*)((nint)self + 20) = 0;
    }

    /// <summary>
    /// Same pattern as MenuVectorTidy for stock definitions.
    /// </summary>
    internal unsafe static void StockDefinitionVectorTidy(std.vector_STOCK_DEFINITION* self)
    {
        uint first = (uint)(*(int*)((nint)self + 12));
        if (first != 0u)
        {
            DestroyStockDefinitions((STOCK_DEFINITION*)first, (STOCK_DEFINITION*)(*(int*)((nint)self + 16)), (std.allocator_STOCK_DEFINITION*)((nint)self + 8), default(std._Nonscalar_ptr_iterator_tag));
            delete((void*)(*(int*)((nint)self + 12)));
        }
        *(int*)((nint)self + 12) = 0;
        *(int*)((nint)self + 16) = 0;
        *(int*)((nint)self + 20) = 0;
    }

    /// <summary>
    /// Destroys wstrings in [first, last) in 28-byte steps, without freeing memory.
    /// </summary>
    internal unsafe static void WStringVectorDestroyRange(std.vector_wstring* self, std.wstring* _First, std.wstring* _Last)
    {
        std.wstring* item = _First;
        if ((nint)_First != (nint)_Last)
        {
            do
            {
                WStringDestroy(item);
                item = (std.wstring*)((nint)item + 28);
            } while ((nint)item != (nint)_Last);
        }
    }

    /// <summary>
    /// Frees the block with delete; the count is not used.
    /// </summary>
    internal unsafe static void WStringAllocatorDeallocate(std.allocator_wstring* self, std.wstring* _Ptr, uint _Count)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Hands the range and the vector's allocator at offset 8 to DestroyStocks.
    /// </summary>
    internal unsafe static void StockVectorDestroyRange(std.vector_LANNOZO_STOK* self, LANNOZO_STOK* _First, LANNOZO_STOK* _Last)
    {
        DestroyStocks(_First, _Last, (std.allocator_LANNOZO_STOK*)((nint)self + 8));
    }

    /// <summary>
    /// Frees the block with delete; the count is not used.
    /// </summary>
    internal unsafe static void StockAllocatorDeallocate(std.allocator_LANNOZO_STOK* self, LANNOZO_STOK* _Ptr, uint _Count)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Hands the range and the allocator at offset 8 to DestroyItemDetails.
    /// </summary>
    internal unsafe static void ItemDetailVectorDestroyRange(std.vector_ITEMDETAIL* self, ITEMDETAIL* _First, ITEMDETAIL* _Last)
    {
        DestroyItemDetails(_First, _Last, (std.allocator_ITEMDETAIL*)((nint)self + 8));
    }

    /// <summary>
    /// Frees the block with delete; the count is not used.
    /// </summary>
    internal unsafe static void ItemDetailAllocatorDeallocate(std.allocator_ITEMDETAIL* self, ITEMDETAIL* _Ptr, uint _Count)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Destroys restaurants one 472-byte record at a time and leaves the storage allocated.
    /// </summary>
    internal unsafe static void RestaurantVectorDestroyRange(std.vector_RESTAURANT* self, RESTAURANT* _First, RESTAURANT* _Last)
    {
        RESTAURANT* item = _First;
        if ((nint)_First != (nint)_Last)
        {
            do
            {
                DestroyRestaurant(item);
                item = (RESTAURANT*)((nint)item + 472);
            } while ((nint)item != (nint)_Last);
        }
    }

    /// <summary>
    /// Frees the block with delete; the count is not used.
    /// </summary>
    internal unsafe static void RestaurantAllocatorDeallocate(std.allocator_RESTAURANT* self, RESTAURANT* _Ptr, uint _Count)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Destroys the range through DestroyMenus with the non-scalar tag.
    /// </summary>
    internal unsafe static void MenuVectorDestroyRange(std.vector_MENU_STRUCT* self, MENU_STRUCT* _First, MENU_STRUCT* _Last)
    {
        DestroyMenus(_First, _Last, (std.allocator_MENU_STRUCT*)((nint)self + 8), default(std._Nonscalar_ptr_iterator_tag));
    }

    /// <summary>
    /// Frees the block with delete; the count is not used.
    /// </summary>
    internal unsafe static void MenuAllocatorDeallocate(std.allocator_MENU_STRUCT* self, MENU_STRUCT* _Ptr, uint _Count)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Destroys the range through DestroyStockDefinitions with the non-scalar tag.
    /// </summary>
    internal unsafe static void StockDefinitionVectorDestroyRange(std.vector_STOCK_DEFINITION* self, STOCK_DEFINITION* _First, STOCK_DEFINITION* _Last)
    {
        DestroyStockDefinitions(_First, _Last, (std.allocator_STOCK_DEFINITION*)((nint)self + 8), default(std._Nonscalar_ptr_iterator_tag));
    }

    /// <summary>
    /// This deallocator and the three after it free the block with delete and ignore the count.
    /// </summary>
    internal unsafe static void StockDefinitionAllocatorDeallocate(std.allocator_STOCK_DEFINITION* self, STOCK_DEFINITION* _Ptr, uint _Count)
    {
        delete((void*)_Ptr);
    }

    internal unsafe static void Int64AllocatorDeallocate(std.allocator_long* self, long* _Ptr, uint _Count)
    {
        delete((void*)_Ptr);
    }

    internal unsafe static void DepartmentAllocatorDeallocate(std.allocator_DEPARTMANCLASS* self, DEPARTMANCLASS* _Ptr, uint _Count)
    {
        delete((void*)_Ptr);
    }

    internal unsafe static void UInt32AllocatorDeallocate(std.allocator_uint* self, uint* _Ptr, uint _Count)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Assigns each source string to the destination at the same relative position, front to back,
    /// and returns dest + count × 28. offset holds dest − first, so offset + item addresses the
    /// matching target. Forward order keeps overlapping ranges intact only when the destination
    /// starts at or before the source; the Backward helpers cover the other case. Example: first
    /// 100, last 184, dest 500 copies 3 and returns 584.
    /// </summary>
    internal unsafe static std.@string* CopyStrings(std.@string* _First, std.@string* _Last, std.@string* _Dest)
    {
        std.@string* item, offset;
        std.@string* result = (std.@string*)(((nint)_Last - (nint)_First) / 28 * 28 + (nint)_Dest);
        item = _First;
        if ((nint)_First != (nint)_Last)
        {
            offset = (std.@string*)((nint)_Dest - (nint)_First);
            do
            {
                StringAssign((std.@string*)((nint)offset + (nint)item), item);
                item = (std.@string*)((nint)item + 28);
            } while ((nint)item != (nint)_Last);
        }
        return result;
    }

    /// <summary>
    /// Same forward copy for 2768-byte orders through AssignOrder. Example: two orders to dest
    /// 50000 return 55536.
    /// </summary>
    internal unsafe static ORDER_CLASS* CopyOrders(ORDER_CLASS* _First, ORDER_CLASS* _Last, ORDER_CLASS* _Dest)
    {
        ORDER_CLASS* item, offset;
        ORDER_CLASS* result = (ORDER_CLASS*)(((nint)_Last - (nint)_First) / 2768 * 2768 + (nint)_Dest);
        item = _First;
        if ((nint)_First != (nint)_Last)
        {
            offset = (ORDER_CLASS*)((nint)_Dest - (nint)_First);
            do
            {
                AssignOrder((ORDER_CLASS*)((nint)offset + (nint)item), item);
                item = (ORDER_CLASS*)((nint)item + 2768);
            } while ((nint)item != (nint)_Last);
        }
        return result;
    }

    /// <summary>
    /// Same forward copy for wstrings through WStringAssign; returns the end of the destination
    /// range.
    /// </summary>
    internal unsafe static std.wstring* CopyWStrings(std.wstring* _First, std.wstring* _Last, std.wstring* _Dest)
    {
        std.wstring* item, offset;
        std.wstring* result = (std.wstring*)(((nint)_Last - (nint)_First) / 28 * 28 + (nint)_Dest);
        item = _First;
        if ((nint)_First != (nint)_Last)
        {
            offset = (std.wstring*)((nint)_Dest - (nint)_First);
            do
            {
                WStringAssign((std.wstring*)((nint)offset + (nint)item), item);
                item = (std.wstring*)((nint)item + 28);
            } while ((nint)item != (nint)_Last);
        }
        return result;
    }

    /// <summary>
    /// Copy-constructs only when the slot pointer is non-null; a null slot is skipped without any
    /// report.
    /// </summary>
    internal unsafe static void ConstructWString(std.allocator_wstring* self, std.wstring* _Ptr, std.wstring* _Val)
    {
        if (_Ptr != null)
        {
            WStringConstruct(_Ptr, _Val);
        }
    }

    /// <summary>
    /// Copies scalars by value and strings through StringAssign, and copies the three character
    /// arrays one unit at a time. The 80 UTF-16 units at 108 end exactly at 268, where the next
    /// string starts. The two 256-unit arrays at 324 and 836 take 512 bytes each, so the record
    /// runs to 1348.
    /// </summary>
    internal unsafe static CLIENT* AssignClient(CLIENT* self, CLIENT* source)
    {
        *(int*)self = *(int*)source;
        *(long*)((nint)self + 8) = *(long*)((nint)source + 8);
        StringAssign((std.@string*)((nint)self + 16), (std.@string*)((nint)source + 16));
        StringAssign((std.@string*)((nint)self + 44), (std.@string*)((nint)source + 44));
        *(long*)((nint)self + 72) = *(long*)((nint)source + 72);
        StringAssign((std.@string*)((nint)self + 80), (std.@string*)((nint)source + 80));
        for (int i = 0; i < 80; i++)
        {
            ((ushort*)((nint)self + 108))[i] = ((ushort*)((nint)source + 108))[i];
        }
        StringAssign((std.@string*)((nint)self + 268), (std.@string*)((nint)source + 268));
        StringAssign((std.@string*)((nint)self + 296), (std.@string*)((nint)source + 296));
        for (int i = 0; i < 256; i++)
        {
            ((ushort*)((nint)self + 324))[i] = ((ushort*)((nint)source + 324))[i];
        }
        for (int i = 0; i < 256; i++)
        {
            ((ushort*)((nint)self + 836))[i] = ((ushort*)((nint)source + 836))[i];
        }
        return self;
    }

    /// <summary>
    /// Same four-way assign rule as StringVectorAssign for 28-byte wstrings, using CopyWStrings,
    /// WStringDestroy and WStringVectorUninitializedCopy.
    /// </summary>
    internal unsafe static std.vector_wstring* WStringVectorAssign(std.vector_wstring* self, std.vector_wstring* _Right)
    {
        if ((nint)self != (nint)_Right)
        {
            int rightLast = *(int*)((nint)_Right + 16);
            int rightFirst = *(int*)((nint)_Right + 12);
            int newCount = (rightLast - rightFirst) / 28;
            if (newCount == 0)
            {
                WStringVectorClear(self);
            }
            else
            {
                int myLast = *(int*)((nint)self + 16);
                int myFirst = *(int*)((nint)self + 12);
                int oldCount = (myLast - myFirst) / 28;
                // Fits in the live elements: assign over the front, destroy the surplus, and set
                // last to first + newCount × 28.
                if ((uint)newCount <= (uint)oldCount)
                {
                    std.wstring* copyEnd = CopyWStrings((std.wstring*)rightFirst, (std.wstring*)rightLast, (std.wstring*)myFirst);
                    std.wstring* end = (std.wstring*)(*(int*)((nint)self + 16));
                    std.wstring* item = copyEnd;
                    if ((nint)copyEnd != (nint)end)
                    {
                        do
                        {
                            WStringDestroy(item);
                            item = (std.wstring*)((nint)item + 28);
                        } while ((nint)item != (nint)end);
                    }
                    *(int*)((nint)self + 16) = (*(int*)((nint)_Right + 16) - *(int*)((nint)_Right + 12)) / 28 * 28 + *(int*)((nint)self + 12);
                }
                else
                {
                    int capacity;
                    if (myFirst == 0)
                    {
                        capacity = 0;
                    }
                    else
                    {
                        capacity = (*(int*)((nint)self + 20) - myFirst) / 28;
                    }
                    // Fits in capacity: assign over the live part, then construct the rest in
                    // place starting at the old last.
                    if ((uint)newCount <= (uint)capacity)
                    {
                        int sourceFirst = *(int*)((nint)_Right + 12);
                        std.wstring* middle = (std.wstring*)(oldCount * 28 + sourceFirst);
                        CopyWStrings((std.wstring*)sourceFirst, middle, (std.wstring*)myFirst);
                        *(int*)((nint)self + 16) = (int)WStringVectorUninitializedCopy(self, middle, (std.wstring*)(*(int*)((nint)_Right + 16)), (std.wstring*)(*(int*)((nint)self + 16)));
                    }
                    else
                    {
                        // Otherwise all old wstrings are destroyed and freed before storage for
                        // exactly newCount is allocated.
                        if (myFirst != 0)
                        {
                            std.wstring* end = (std.wstring*)myLast;
                            std.wstring* item = (std.wstring*)myFirst;
                            if ((nint)item != (nint)end)
                            {
                                do
                                {
                                    WStringDestroy(item);
                                    item = (std.wstring*)((nint)item + 28);
                                } while ((nint)item != (nint)end);
                            }
                            delete((void*)(*(int*)((nint)self + 12)));
                        }
                        uint count = (uint)((*(int*)((nint)_Right + 16) - *(int*)((nint)_Right + 12)) / 28);
                        if (WStringVectorAllocate(self, count))
                        {
                            *(int*)((nint)self + 16) = (int)WStringVectorUninitializedCopy(self, (std.wstring*)(*(int*)((nint)_Right + 12)), (std.wstring*)(*(int*)((nint)_Right + 16)), (std.wstring*)(*(int*)((nint)self + 12)));
                        }
                    }
                }
            }
        }
        return self;
    }

    /// <summary>
    /// Copy-constructs a string only when the slot is non-null.
    /// </summary>
    internal unsafe static void ConstructString(std.allocator_string* self, std.@string* _Ptr, std.@string* _Val)
    {
        if (_Ptr != null)
        {
            StringConstruct(_Ptr, _Val);
        }
    }

    internal unsafe static std.vector_LANNOZO_STOK* StockVectorAssign(std.vector_LANNOZO_STOK* self, std.vector_LANNOZO_STOK* _Right)
    {
        if ((nint)self != (nint)_Right)
        {
            int rightLast = *(int*)((nint)_Right + 16);
            int rightFirst = *(int*)((nint)_Right + 12);
            // Same assign rule, with a stride of 568 bytes per stock record; the surplus tail is
            // destroyed by DestroyStocks instead of a loop.
            int newCount = (rightLast - rightFirst) / 568;
            if (newCount == 0)
            {
                StockVectorClear(self);
            }
            else
            {
                int myLast = *(int*)((nint)self + 16);
                int myFirst = *(int*)((nint)self + 12);
                int oldCount = (myLast - myFirst) / 568;
                // Assign over the front, then DestroyStocks removes old records from the copy's
                // end to the old last. Example: 1 new over 3 old destroys 2, and last becomes
                // first + 568.
                if ((uint)newCount <= (uint)oldCount)
                {
                    DestroyStocks(CopyStocks((LANNOZO_STOK*)rightFirst, (LANNOZO_STOK*)rightLast, (LANNOZO_STOK*)myFirst), (LANNOZO_STOK*)(*(int*)((nint)self + 16)), (std.allocator_LANNOZO_STOK*)((nint)self + 8));
                    *(int*)((nint)self + 16) = (*(int*)((nint)_Right + 16) - *(int*)((nint)_Right + 12)) / 568 * 568 + *(int*)((nint)self + 12);
                }
                else
                {
                    int capacity;
                    if (myFirst == 0)
                    {
                        capacity = 0;
                    }
                    else
                    {
                        capacity = (*(int*)((nint)self + 20) - myFirst) / 568;
                    }
                    // Fits in capacity. Example: old 2, new 5, capacity 8 assigns two and
                    // constructs three at the old last.
                    if ((uint)newCount <= (uint)capacity)
                    {
                        int sourceFirst = *(int*)((nint)_Right + 12);
                        LANNOZO_STOK* middle = (LANNOZO_STOK*)(oldCount * 568 + sourceFirst);
                        CopyStocks((LANNOZO_STOK*)sourceFirst, middle, (LANNOZO_STOK*)myFirst);
                        *(int*)((nint)self + 16) = (int)StockVectorUninitializedCopy(self, middle, (LANNOZO_STOK*)(*(int*)((nint)_Right + 16)), (LANNOZO_STOK*)(*(int*)((nint)self + 16)));
                    }
                    else
                    {
                        // The reallocation path frees all old stock records before
                        // StockVectorAllocate asks for exactly the new count.
                        if (myFirst != 0)
                        {
                            DestroyStocks((LANNOZO_STOK*)myFirst, (LANNOZO_STOK*)myLast, (std.allocator_LANNOZO_STOK*)((nint)self + 8));
                            delete((void*)(*(int*)((nint)self + 12)));
                        }
                        uint count = (uint)((*(int*)((nint)_Right + 16) - *(int*)((nint)_Right + 12)) / 568);
                        if (StockVectorAllocate(self, count))
                        {
                            *(int*)((nint)self + 16) = (int)StockVectorUninitializedCopy(self, (LANNOZO_STOK*)(*(int*)((nint)_Right + 12)), (LANNOZO_STOK*)(*(int*)((nint)_Right + 16)), (LANNOZO_STOK*)(*(int*)((nint)self + 12)));
                        }
                    }
                }
            }
        }
        return self;
    }

    /// <summary>
    /// Same assign rule with 1336-byte item records; the surplus tail is destroyed by
    /// DestroyItemDetails.
    /// </summary>
    internal unsafe static std.vector_ITEMDETAIL* ItemDetailVectorAssign(std.vector_ITEMDETAIL* self, std.vector_ITEMDETAIL* _Right)
    {
        if ((nint)self != (nint)_Right)
        {
            int rightLast = *(int*)((nint)_Right + 16);
            int rightFirst = *(int*)((nint)_Right + 12);
            int newCount = (rightLast - rightFirst) / 1336;
            if (newCount == 0)
            {
                ItemDetailVectorClear(self);
            }
            else
            {
                int myLast = *(int*)((nint)self + 16);
                int myFirst = *(int*)((nint)self + 12);
                int oldCount = (myLast - myFirst) / 1336;
                // Fits in the live records. Example: 2 new over 4 old destroys the last 2, and
                // last becomes first + 2672.
                if ((uint)newCount <= (uint)oldCount)
                {
                    DestroyItemDetails(CopyItemDetails((ITEMDETAIL*)rightFirst, (ITEMDETAIL*)rightLast, (ITEMDETAIL*)myFirst), (ITEMDETAIL*)(*(int*)((nint)self + 16)), (std.allocator_ITEMDETAIL*)((nint)self + 8));
                    *(int*)((nint)self + 16) = (*(int*)((nint)_Right + 16) - *(int*)((nint)_Right + 12)) / 1336 * 1336 + *(int*)((nint)self + 12);
                }
                else
                {
                    int capacity;
                    if (myFirst == 0)
                    {
                        capacity = 0;
                    }
                    else
                    {
                        capacity = (*(int*)((nint)self + 20) - myFirst) / 1336;
                    }
                    // Fits in capacity: the overlap is assigned and the remainder constructed from
                    // middle onward.
                    if ((uint)newCount <= (uint)capacity)
                    {
                        int sourceFirst = *(int*)((nint)_Right + 12);
                        ITEMDETAIL* middle = (ITEMDETAIL*)(oldCount * 1336 + sourceFirst);
                        CopyItemDetails((ITEMDETAIL*)sourceFirst, middle, (ITEMDETAIL*)myFirst);
                        *(int*)((nint)self + 16) = (int)ItemDetailVectorUninitializedCopy(self, middle, (ITEMDETAIL*)(*(int*)((nint)_Right + 16)), (ITEMDETAIL*)(*(int*)((nint)self + 16)));
                    }
                    else
                    {
                        if (myFirst != 0)
                        {
                            DestroyItemDetails((ITEMDETAIL*)myFirst, (ITEMDETAIL*)myLast, (std.allocator_ITEMDETAIL*)((nint)self + 8));
                            delete((void*)(*(int*)((nint)self + 12)));
                        }
                        uint count = (uint)((*(int*)((nint)_Right + 16) - *(int*)((nint)_Right + 12)) / 1336);
                        if (ItemDetailVectorAllocate(self, count))
                        {
                            *(int*)((nint)self + 16) = (int)ItemDetailVectorUninitializedCopy(self, (ITEMDETAIL*)(*(int*)((nint)_Right + 12)), (ITEMDETAIL*)(*(int*)((nint)_Right + 16)), (ITEMDETAIL*)(*(int*)((nint)self + 12)));
                        }
                    }
                }
            }
        }
        return self;
    }

    /// <summary>
    /// Copy-constructs an order only when the slot pointer is non-null.
    /// </summary>
    internal unsafe static void ConstructOrder(std.allocator_ORDER_CLASS* self, ORDER_CLASS* _Ptr, ORDER_CLASS* _Val)
    {
        if (_Ptr != null)
        {
            CopyConstructOrder(_Ptr, _Val);
        }
    }

    /// <summary>
    /// Same contract as the other Allocate methods for 568-byte stock records. 7561562 × 568 =
    /// 4294967216 is the largest byte size within 32 bits.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool StockVectorAllocate(std.vector_LANNOZO_STOK* self, uint _Capacity)
    {
        *(int*)((nint)self + 12) = 0;
        *(int*)((nint)self + 16) = 0;
        *(int*)((nint)self + 20) = 0;
        if (_Capacity == 0u)
        {
            return false;
        }
        if (7561562u < _Capacity)
        {
            StockVectorTooLong();
        }
        LANNOZO_STOK* storage = StockAllocatorAllocate((std.allocator_LANNOZO_STOK*)((nint)self + 8), _Capacity);
        *(int*)((nint)self + 12) = (int)storage;
        *(int*)((nint)self + 16) = (int)storage;
        *(int*)((nint)self + 20) = (int)((int)_Capacity * 568 + (nint)storage);
        return true;
    }

    /// <summary>
    /// Same contract for 1336-byte item records. 3214795 × 1336 = 4294966120; one more record would
    /// pass 32 bits.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool ItemDetailVectorAllocate(std.vector_ITEMDETAIL* self, uint _Capacity)
    {
        *(int*)((nint)self + 12) = 0;
        *(int*)((nint)self + 16) = 0;
        *(int*)((nint)self + 20) = 0;
        if (_Capacity == 0u)
        {
            return false;
        }
        if (3214795u < _Capacity)
        {
            ItemDetailVectorTooLong();
        }
        ITEMDETAIL* storage = ItemDetailAllocatorAllocate((std.allocator_ITEMDETAIL*)((nint)self + 8), _Capacity);
        *(int*)((nint)self + 12) = (int)storage;
        *(int*)((nint)self + 16) = (int)storage;
        *(int*)((nint)self + 20) = (int)((int)_Capacity * 1336 + (nint)storage);
        return true;
    }

    /// <summary>
    /// Forward copy of 568-byte stock records through AssignStock; returns dest + count × 568.
    /// </summary>
    internal unsafe static LANNOZO_STOK* CopyStocks(LANNOZO_STOK* _First, LANNOZO_STOK* _Last, LANNOZO_STOK* _Dest)
    {
        LANNOZO_STOK* item, offset;
        LANNOZO_STOK* result = (LANNOZO_STOK*)(((nint)_Last - (nint)_First) / 568 * 568 + (nint)_Dest);
        item = _First;
        if ((nint)_First != (nint)_Last)
        {
            offset = (LANNOZO_STOK*)((nint)_Dest - (nint)_First);
            do
            {
                AssignStock((LANNOZO_STOK*)((nint)offset + (nint)item), item);
                item = (LANNOZO_STOK*)((nint)item + 568);
            } while ((nint)item != (nint)_Last);
        }
        return result;
    }

    /// <summary>
    /// Forward copy of 1336-byte item records through AssignItemDetail; returns the end of the
    /// destination.
    /// </summary>
    internal unsafe static ITEMDETAIL* CopyItemDetails(ITEMDETAIL* _First, ITEMDETAIL* _Last, ITEMDETAIL* _Dest)
    {
        ITEMDETAIL* item, offset;
        ITEMDETAIL* result = (ITEMDETAIL*)(((nint)_Last - (nint)_First) / 1336 * 1336 + (nint)_Dest);
        item = _First;
        if ((nint)_First != (nint)_Last)
        {
            offset = (ITEMDETAIL*)((nint)_Dest - (nint)_First);
            do
            {
                AssignItemDetail((ITEMDETAIL*)((nint)offset + (nint)item), item);
                item = (ITEMDETAIL*)((nint)item + 1336);
            } while ((nint)item != (nint)_Last);
        }
        return result;
    }

    /// <summary>
    /// Builds an iterator of two words: word 0 copies the vector's own first word, and word 1 holds
    /// the first element pointer.
    /// </summary>
    internal unsafe static std.vector_wstring_iterator* WStringVectorBegin(std.vector_wstring* self, std.vector_wstring_iterator* result)
    {
        std.wstring* first = (std.wstring*)(*(int*)((nint)self + 12));
        *(int*)result = 0;
        // A broken range (first past last) calls _invalid_parameter_noinfo; the iterator is built
        // all the same.
        if (!((nuint)(nint)first <= (uint)(*(int*)((nint)self + 16))))
        {
            _invalid_parameter_noinfo();
        }
        *(int*)result = *(int*)self;
        *(int*)((nint)result + 4) = (int)first;
        return result;
    }

    /// <summary>
    /// Same as WStringVectorBegin, but word 1 holds last, one past the final element. A first
    /// pointer above last is reported the same way.
    /// </summary>
    internal unsafe static std.vector_wstring_iterator* WStringVectorEnd(std.vector_wstring* self, std.vector_wstring_iterator* result)
    {
        std.wstring* last = (std.wstring*)(*(int*)((nint)self + 16));
        *(int*)result = 0;
        if (!((uint)(*(int*)((nint)self + 12)) <= (nuint)(nint)last))
        {
            _invalid_parameter_noinfo();
        }
        *(int*)result = *(int*)self;
        *(int*)((nint)result + 4) = (int)last;
        return result;
    }

    /// <summary>
    /// Begin iterator for the narrow-string vector, built the same way as the wstring version.
    /// </summary>
    internal unsafe static std.vector_string_iterator* StringVectorBegin(std.vector_string* self, std.vector_string_iterator* result)
    {
        std.@string* first = (std.@string*)(*(int*)((nint)self + 12));
        *(int*)result = 0;
        if (!((nuint)(nint)first <= (uint)(*(int*)((nint)self + 16))))
        {
            _invalid_parameter_noinfo();
        }
        *(int*)result = *(int*)self;
        *(int*)((nint)result + 4) = (int)first;
        return result;
    }

    /// <summary>
    /// End iterator for the narrow-string vector; word 1 is the last pointer.
    /// </summary>
    internal unsafe static std.vector_string_iterator* StringVectorEnd(std.vector_string* self, std.vector_string_iterator* result)
    {
        std.@string* last = (std.@string*)(*(int*)((nint)self + 16));
        *(int*)result = 0;
        if (!((uint)(*(int*)((nint)self + 12)) <= (nuint)(nint)last))
        {
            _invalid_parameter_noinfo();
        }
        *(int*)result = *(int*)self;
        *(int*)((nint)result + 4) = (int)last;
        return result;
    }

    /// <summary>
    /// Begin iterator for the stock vector; the range check compares first and last before the
    /// iterator is filled.
    /// </summary>
    internal unsafe static std.vector_LANNOZO_STOK_iterator* StockVectorBegin(std.vector_LANNOZO_STOK* self, std.vector_LANNOZO_STOK_iterator* result)
    {
        LANNOZO_STOK* first = (LANNOZO_STOK*)(*(int*)((nint)self + 12));
        *(int*)result = 0;
        if (!((nuint)(nint)first <= (uint)(*(int*)((nint)self + 16))))
        {
            _invalid_parameter_noinfo();
        }
        *(int*)result = *(int*)self;
        *(int*)((nint)result + 4) = (int)first;
        return result;
    }

    /// <summary>
    /// End iterator for the stock vector.
    /// </summary>
    internal unsafe static std.vector_LANNOZO_STOK_iterator* StockVectorEnd(std.vector_LANNOZO_STOK* self, std.vector_LANNOZO_STOK_iterator* result)
    {
        LANNOZO_STOK* last = (LANNOZO_STOK*)(*(int*)((nint)self + 16));
        *(int*)result = 0;
        if (!((uint)(*(int*)((nint)self + 12)) <= (nuint)(nint)last))
        {
            _invalid_parameter_noinfo();
        }
        *(int*)result = *(int*)self;
        *(int*)((nint)result + 4) = (int)last;
        return result;
    }

    /// <summary>
    /// Begin iterator for the item vector.
    /// </summary>
    internal unsafe static std.vector_ITEMDETAIL_iterator* ItemDetailVectorBegin(std.vector_ITEMDETAIL* self, std.vector_ITEMDETAIL_iterator* result)
    {
        ITEMDETAIL* first = (ITEMDETAIL*)(*(int*)((nint)self + 12));
        *(int*)result = 0;
        if (!((nuint)(nint)first <= (uint)(*(int*)((nint)self + 16))))
        {
            _invalid_parameter_noinfo();
        }
        *(int*)result = *(int*)self;
        *(int*)((nint)result + 4) = (int)first;
        return result;
    }

    /// <summary>
    /// End iterator for the item vector.
    /// </summary>
    internal unsafe static std.vector_ITEMDETAIL_iterator* ItemDetailVectorEnd(std.vector_ITEMDETAIL* self, std.vector_ITEMDETAIL_iterator* result)
    {
        ITEMDETAIL* last = (ITEMDETAIL*)(*(int*)((nint)self + 16));
        *(int*)result = 0;
        if (!((uint)(*(int*)((nint)self + 12)) <= (nuint)(nint)last))
        {
            _invalid_parameter_noinfo();
        }
        *(int*)result = *(int*)self;
        *(int*)((nint)result + 4) = (int)last;
        return result;
    }

    /// <summary>
    /// Copies a 568-byte stock record field by field. Strings at 24 and 100 go through
    /// StringAssign. Then come 60 UTF-16 units at 128 (ending at 248), five single bytes at
    /// 248–252, 50 bytes at 253 and 256 bytes at 303 (ending at 559). The float at 560 and int at
    /// 564 close the record at 568.
    /// </summary>
    internal unsafe static LANNOZO_STOK* AssignStock(LANNOZO_STOK* self, LANNOZO_STOK* source)
    {
        *(long*)self = *(long*)source;
        *(long*)((nint)self + 8) = *(long*)((nint)source + 8);
        *(short*)((nint)self + 16) = *(short*)((nint)source + 16);
        *(float*)((nint)self + 20) = *(float*)((nint)source + 20);
        StringAssign((std.@string*)((nint)self + 24), (std.@string*)((nint)source + 24));
        *(int*)((nint)self + 52) = *(int*)((nint)source + 52);
        *(int*)((nint)self + 56) = *(int*)((nint)source + 56);
        *(int*)((nint)self + 60) = *(int*)((nint)source + 60);
        *(int*)((nint)self + 64) = *(int*)((nint)source + 64);
        *(int*)((nint)self + 68) = *(int*)((nint)source + 68);
        *(int*)((nint)self + 72) = *(int*)((nint)source + 72);
        *(int*)((nint)self + 76) = *(int*)((nint)source + 76);
        *(int*)((nint)self + 80) = *(int*)((nint)source + 80);
        *(int*)((nint)self + 84) = *(int*)((nint)source + 84);
        *(float*)((nint)self + 88) = *(float*)((nint)source + 88);
        *(float*)((nint)self + 92) = *(float*)((nint)source + 92);
        *(float*)((nint)self + 96) = *(float*)((nint)source + 96);
        StringAssign((std.@string*)((nint)self + 100), (std.@string*)((nint)source + 100));
        for (int i = 0; i < 60; i++)
        {
            ((ushort*)((nint)self + 128))[i] = ((ushort*)((nint)source + 128))[i];
        }
        *(sbyte*)((nint)self + 248) = *(sbyte*)((nint)source + 248);
        *(sbyte*)((nint)self + 249) = *(sbyte*)((nint)source + 249);
        *(sbyte*)((nint)self + 250) = *(sbyte*)((nint)source + 250);
        *(sbyte*)((nint)self + 251) = *(sbyte*)((nint)source + 251);
        *(sbyte*)((nint)self + 252) = *(sbyte*)((nint)source + 252);
        for (int i = 0; i < 50; i++)
        {
            ((sbyte*)((nint)self + 253))[i] = ((sbyte*)((nint)source + 253))[i];
        }
        for (int i = 0; i < 256; i++)
        {
            ((sbyte*)((nint)self + 303))[i] = ((sbyte*)((nint)source + 303))[i];
        }
        *(float*)((nint)self + 560) = *(float*)((nint)source + 560);
        *(int*)((nint)self + 564) = *(int*)((nint)source + 564);
        return self;
    }

    /// <summary>
    /// Copies a 1336-byte item record. It takes 50 bytes at 32, strings at 128 and 156, 512 UTF-16
    /// units at 184 ending at 1208, 60 more ending at 1328, then five bytes at 1328–1332. Bytes
    /// 82–87 and 1333–1335 are not copied.
    /// </summary>
    internal unsafe static ITEMDETAIL* AssignItemDetail(ITEMDETAIL* self, ITEMDETAIL* source)
    {
        *(long*)self = *(long*)source;
        *(int*)((nint)self + 8) = *(int*)((nint)source + 8);
        *(int*)((nint)self + 12) = *(int*)((nint)source + 12);
        *(int*)((nint)self + 16) = *(int*)((nint)source + 16);
        *(int*)((nint)self + 20) = *(int*)((nint)source + 20);
        *(int*)((nint)self + 24) = *(int*)((nint)source + 24);
        *(int*)((nint)self + 28) = *(int*)((nint)source + 28);
        for (int i = 0; i < 50; i++)
        {
            ((sbyte*)((nint)self + 32))[i] = ((sbyte*)((nint)source + 32))[i];
        }
        *(long*)((nint)self + 88) = *(long*)((nint)source + 88);
        *(long*)((nint)self + 96) = *(long*)((nint)source + 96);
        *(long*)((nint)self + 104) = *(long*)((nint)source + 104);
        *(short*)((nint)self + 112) = *(short*)((nint)source + 112);
        *(float*)((nint)self + 116) = *(float*)((nint)source + 116);
        *(float*)((nint)self + 120) = *(float*)((nint)source + 120);
        *(float*)((nint)self + 124) = *(float*)((nint)source + 124);
        StringAssign((std.@string*)((nint)self + 128), (std.@string*)((nint)source + 128));
        StringAssign((std.@string*)((nint)self + 156), (std.@string*)((nint)source + 156));
        for (int i = 0; i < 512; i++)
        {
            ((ushort*)((nint)self + 184))[i] = ((ushort*)((nint)source + 184))[i];
        }
        for (int i = 0; i < 60; i++)
        {
            ((ushort*)((nint)self + 1208))[i] = ((ushort*)((nint)source + 1208))[i];
        }
        *(sbyte*)((nint)self + 1328) = *(sbyte*)((nint)source + 1328);
        *(sbyte*)((nint)self + 1329) = *(sbyte*)((nint)source + 1329);
        *(sbyte*)((nint)self + 1330) = *(sbyte*)((nint)source + 1330);
        *(sbyte*)((nint)self + 1331) = *(sbyte*)((nint)source + 1331);
        *(sbyte*)((nint)self + 1332) = *(sbyte*)((nint)source + 1332);
        return self;
    }

    /// <summary>
    /// Copy-constructs a stock record only when the slot is non-null.
    /// </summary>
    internal unsafe static void ConstructStock(std.allocator_LANNOZO_STOK* self, LANNOZO_STOK* _Ptr, LANNOZO_STOK* _Val)
    {
        if (_Ptr != null)
        {
            CopyConstructStock(_Ptr, _Val);
        }
    }

    /// <summary>
    /// Copy-constructs an item record only when the slot is non-null.
    /// </summary>
    internal unsafe static void ConstructItemDetail(std.allocator_ITEMDETAIL* self, ITEMDETAIL* _Ptr, ITEMDETAIL* _Val)
    {
        if (_Ptr != null)
        {
            CopyConstructItemDetail(_Ptr, _Val);
        }
    }

    /// <summary>
    /// Does nothing; it has the two-pointer shape of the placement form of delete, which frees no
    /// memory.
    /// </summary>
    internal unsafe static void delete(void* pointer, void* place)
    {
    }

    /// <summary>
    /// Forwards all four arguments to SendMessageW unchanged and returns its result.
    /// </summary>
    internal unsafe static int SendMessage(HWND__* hWnd, uint Msg, uint wParam, int lParam)
    {
        return SendMessageW(hWnd, Msg, wParam, lParam);
    }

    /// <summary>
    /// Writes _C into _N consecutive UTF-16 units starting at _S and returns _S; _N of 0 writes
    /// nothing. Example: _N 3 fills _S[0], _S[1] and _S[2].
    /// </summary>
    internal unsafe static char* wmemset(char* _S, [MarshalAs(UnmanagedType.U2)] char _C, uint _N)
    {
        char* current = _S;
        if (0u < _N)
        {
            do
            {
                *current = _C;
                current = (char*)((nint)current + 2);
                _N = _N - 1u;
            } while (_N > 0u);
        }
        return _S;
    }

    /// <summary>
    /// Writes the 270-entry table into the first 1080 bytes of the object, 4 bytes per entry. It
    /// then copies entries 131 and 231 into the slots at 1080 and 1084 and creates the brushes.
    /// </summary>
    internal unsafe static void InitializeColorTable(COLOROBJECT* self)
    {
        // Entry order matters: CreateBrushes and the two copies below read entries by byte offset,
        // so inserting or removing a value shifts every color that follows.
        int[] colors = new int[]
        {
            16775408, 3548899, 49151, 13395609, 14150650, 13959039, 6004859, 16777200, 14480880, 12903679,
            2042688, 909514, 0, 13495295, 39423, 16711680, 14822282, 11965696, 4368053, 65382,
            14608392, 13435085, 3309517, 2763429, 8576240, 2097296, 8894686, 21964, 5338335, 2372490,
            10526303, 7046776, 3808964, 1573014, 2200045, 13745837, 11526572, 6500830, 10976000, 12472874,
            65407, 1993170, 16251, 11224832, 3371960, 5275647, 6155515, 15570276, 14481633, 13696511,
            3937500, 16776960, 9109504, 2949120, 2179941, 8275208, 6318488, 4545485, 9145088, 755384,
            5526612, 2894892, 3947580, 2581624, 6422577, 7059389, 9109643, 3303509, 3107669, 36095,
            13382297, 3981315, 8410343, 139, 8034025, 1639254, 9419919, 9125192, 5197615, 4551191,
            5341585, 1222911, 11393978, 6049484, 13749760, 13828244, 9639167, 16760576, 12410901, 6908265,
            16748574, 7915600, 6684825, 4356431, 2237106, 8576228, 15792890, 2263842, 8421504, 10551540,
            14474460, 15789030, 1022948, 16775416, 55295, 2139610, 8289918, 4544838, 12245706, 32768,
            3145645, 16741343, 15794160, 11823615, 6053069, 8519755, 10956544, 20479, 15794175, 7055360,
            9234160, 16443110, 16118015, 64636, 1108477, 13499135, 15128749, 9221330, 8421616, 16777184,
            13826810, 11053224, 9498256, 16744703, 12695295, 8421631, 8036607, 11186720, 16436871, 10061943,
            14599344, 14745599, 13148872, 65280, 3342130, 15134970, 16711935, 5364235, 128, 16756960,
            11193702, 13434880, 13850042, 14381203, 7451452, 15624315, 10156544, 13422920, 8721863, 7346457,
            16449525, 14804223, 11920639, 12639424, 1967041, 11394989, 9271961, 5823487, 11394812, 8388608,
            2258892, 3913167, 15136253, 32896, 2330219, 42495, 17919, 14053594, 5535384, 3489967,
            11513309, 15715755, 11200750, 10025880, 15041785, 6710937, 14539514, 11255258, 15658671, 9662683,
            14020607, 7855479, 14471679, 11855359, 10079487, 12180223, 11395066, 3269329, 16764108, 16711782,
            4163021, 7305473, 13353215, 6724095, 14524637, 15130800, 5452032, 10062028, 1603071, 8388736,
            1198707, 255, 10682313, 13421568, 9408444, 14772545, 1787520, 934327, 1262987, 3196148,
            7504122, 6333684, 655506, 6759688, 9471, 55551, 5737262, 15660543, 47871, 1327728,
            2970272, 12632256, 15453831, 13458026, 9470064, 16448255, 8388352, 11829830, 9353132, 8296636,
            52479, 8421376, 12644560, 22477, 5993186, 14204888, 4678655, 13688896, 9374226, 19967,
            4794112, 4934475, 15631086, 10031513, 7176768, 11788030, 16777215, 16119285, 14459081, 65535,
            3329434, 11518699, 11986419, 11854318, 12309985, 12181191, 13166325, 15658734, 5831412, 8517620
        };
        // Entry i lands at byte 4 × i, so the last entry, 269, ends at 1080, just before the first
        // copied slot.
        for (int i = 0; i < colors.Length; i++)
        {
            *(int*)((nint)self + i * 4) = colors[i];
        }
        *(int*)((nint)self + 1080) = *(int*)((nint)self + 524);
        *(int*)((nint)self + 1084) = *(int*)((nint)self + 924);
        // Brushes are created only after the two copied slots are filled, because the slot at 1080
        // is itself a brush source.
        CreateBrushes(self);
    }

    /// <summary>
    /// Creates fourteen solid brushes from entries chosen by byte offset and stores their handles
    /// as ints at 1088–1140. Example: the handle at 1096 comes from entry 12 at offset 48, and the
    /// one at 1104 from the copy at 1080. The result is the constant 10.
    /// </summary>
    internal unsafe static int CreateBrushes(COLOROBJECT* self)
    {
        *(int*)((nint)self + 1088) = (int)CreateSolidBrush((uint)(*(int*)((nint)self + 1076)));
        *(int*)((nint)self + 1092) = (int)CreateSolidBrush((uint)(*(int*)((nint)self + 1072)));
        *(int*)((nint)self + 1096) = (int)CreateSolidBrush((uint)(*(int*)((nint)self + 48)));
        *(int*)((nint)self + 1100) = (int)CreateSolidBrush((uint)(*(int*)((nint)self + 1024)));
        *(int*)((nint)self + 1104) = (int)CreateSolidBrush((uint)(*(int*)((nint)self + 1080)));
        *(int*)((nint)self + 1108) = (int)CreateSolidBrush((uint)(*(int*)((nint)self + 244)));
        *(int*)((nint)self + 1116) = (int)CreateSolidBrush((uint)(*(int*)((nint)self + 240)));
        *(int*)((nint)self + 1120) = (int)CreateSolidBrush((uint)(*(int*)((nint)self + 924)));
        *(int*)((nint)self + 1112) = (int)CreateSolidBrush((uint)(*(int*)((nint)self + 212)));
        *(int*)((nint)self + 1124) = (int)CreateSolidBrush((uint)(*(int*)((nint)self + 788)));
        *(int*)((nint)self + 1128) = (int)CreateSolidBrush((uint)(*(int*)((nint)self + 360)));
        *(int*)((nint)self + 1132) = (int)CreateSolidBrush((uint)(*(int*)((nint)self + 844)));
        *(int*)((nint)self + 1136) = (int)CreateSolidBrush((uint)(*(int*)((nint)self + 700)));
        *(int*)((nint)self + 1140) = (int)CreateSolidBrush((uint)(*(int*)((nint)self + 480)));
        return 10;
    }

    /// <summary>
    /// Assigns from the last order down to the first, so a destination that overlaps the source
    /// from above reads each record before overwriting it. _Dest is the end of the target range and
    /// the result is its start. Example: two orders with _Dest 20000 return 20000 − 5536 = 14464.
    /// </summary>
    internal unsafe static ORDER_CLASS* CopyOrdersBackward(ORDER_CLASS* _First, ORDER_CLASS* _Last, ORDER_CLASS* _Dest)
    {
        ORDER_CLASS* item, offset;
        ORDER_CLASS* result = (ORDER_CLASS*)((nint)_Dest - ((nint)_Last - (nint)_First) / 2768 * 2768);
        item = _Last;
        if ((nint)_First != (nint)_Last)
        {
            offset = (ORDER_CLASS*)((nint)_Dest - (nint)_Last);
            do
            {
                item = (ORDER_CLASS*)((nint)item - 2768);
                AssignOrder((ORDER_CLASS*)((nint)offset + (nint)item), item);
            } while ((nint)item != (nint)_First);
        }
        return result;
    }

    /// <summary>
    /// The native graphics handle is the first word of self and the native brush handle sits at
    /// brush + 4. A failing status is also saved at self + 4, and Ok leaves that slot unchanged.
    /// </summary>
    internal unsafe static Gdiplus.Status FillRectangle(Gdiplus.Graphics* self, Gdiplus.Brush* brush, int x, int y, int width, int height)
    {
        Gdiplus.Status status = GdipFillRectangleI((Gdiplus.GpGraphics*)(*(int*)self), (Gdiplus.GpBrush*)(*(int*)((nint)brush + 4)), x, y, width, height);
        if (status != Gdiplus.Status.Ok)
        {
            *(int*)((nint)self + 4) = (int)status;
        }
        return status;
    }

    /// <summary>
    /// Deletes the native pen whose handle is the first word of self.
    /// </summary>
    internal unsafe static void DeletePen(Gdiplus.Pen* self)
    {
        GdipDeletePen((Gdiplus.GpPen*)(*(int*)self));
    }

    /// <summary>
    /// Returns memory to GDI+'s allocator; it must have come from GdipAlloc.
    /// </summary>
    internal unsafe static void FreeGdiplusMemory(void* in_pVoid)
    {
        GdipFree(in_pVoid);
    }

    /// <summary>
    /// Turns a value with red in the low byte, green next and blue above into 0xAARRGGBB with alpha
    /// 255. Example: 0x00112233 gives 0xFF332211.
    /// </summary>
    internal unsafe static void SetColorFromRgb(Gdiplus.Color* self, uint rgb)
    {
        *(int*)self = (((byte)rgb | -256) << 8 | (byte)((ushort)rgb >> 8)) << 8 | (byte)(rgb >> 16);
    }

    /// <summary>
    /// Same status handling as FillRectangle: a failure is stored at self + 4 and also returned.
    /// </summary>
    internal unsafe static Gdiplus.Status SetSmoothingMode(Gdiplus.Graphics* self, Gdiplus.SmoothingMode smoothingMode)
    {
        Gdiplus.Status status = GdipSetSmoothingMode((Gdiplus.GpGraphics*)(*(int*)self), smoothingMode);
        if (status != Gdiplus.Status.Ok)
        {
            *(int*)((nint)self + 4) = (int)status;
        }
        return status;
    }

    /// <summary>
    /// Deletes the native graphics object whose handle is the first word of self.
    /// </summary>
    internal unsafe static void DeleteGraphics(Gdiplus.Graphics* self)
    {
        GdipDeleteGraphics((Gdiplus.GpGraphics*)(*(int*)self));
    }

    /// <summary>
    /// Stores the region as integer width, height, left, top, right and bottom, then float left,
    /// top, width and height. Example: x 10 and width 50 give right 60.
    /// </summary>
    internal unsafe static void SetDrawingRegion(DRAWING_REGION* self, int x, int y, int width, int height)
    {
        *(int*)self = width;
        *(int*)((nint)self + 4) = height;
        *(int*)((nint)self + 8) = x;
        *(int*)((nint)self + 16) = x + width;
        *(int*)((nint)self + 12) = y;
        *(int*)((nint)self + 20) = y + height;
        *(float*)((nint)self + 24) = x;
        *(float*)((nint)self + 28) = y;
        *(float*)((nint)self + 32) = width;
        *(float*)((nint)self + 36) = height;
    }

    /// <summary>
    /// Begin iterator for the order vector, built like the wstring version.
    /// </summary>
    internal unsafe static std.vector_ORDER_CLASS_iterator* OrderVectorBegin(std.vector_ORDER_CLASS* self, std.vector_ORDER_CLASS_iterator* result)
    {
        ORDER_CLASS* first = (ORDER_CLASS*)(*(int*)((nint)self + 12));
        *(int*)result = 0;
        if (!((nuint)(nint)first <= (uint)(*(int*)((nint)self + 16))))
        {
            _invalid_parameter_noinfo();
        }
        *(int*)result = *(int*)self;
        *(int*)((nint)result + 4) = (int)first;
        return result;
    }

    /// <summary>
    /// End iterator for the order vector.
    /// </summary>
    internal unsafe static std.vector_ORDER_CLASS_iterator* OrderVectorEnd(std.vector_ORDER_CLASS* self, std.vector_ORDER_CLASS_iterator* result)
    {
        ORDER_CLASS* last = (ORDER_CLASS*)(*(int*)((nint)self + 16));
        *(int*)result = 0;
        if (!((uint)(*(int*)((nint)self + 12)) <= (nuint)(nint)last))
        {
            _invalid_parameter_noinfo();
        }
        *(int*)result = *(int*)self;
        *(int*)((nint)result + 4) = (int)last;
        return result;
    }

    /// <summary>
    /// Forward copy of 472-byte restaurant records through AssignRestaurant; returns the end of the
    /// destination.
    /// </summary>
    internal unsafe static RESTAURANT* CopyRestaurants(RESTAURANT* _First, RESTAURANT* _Last, RESTAURANT* _Dest)
    {
        RESTAURANT* item, offset;
        RESTAURANT* result = (RESTAURANT*)(((nint)_Last - (nint)_First) / 472 * 472 + (nint)_Dest);
        item = _First;
        if ((nint)_First != (nint)_Last)
        {
            offset = (RESTAURANT*)((nint)_Dest - (nint)_First);
            do
            {
                AssignRestaurant((RESTAURANT*)((nint)offset + (nint)item), item);
                item = (RESTAURANT*)((nint)item + 472);
            } while ((nint)item != (nint)_Last);
        }
        return result;
    }

    /// <summary>
    /// Backward copy of restaurants from _Last down to _First. _Dest is the target end and the
    /// result is its start.
    /// </summary>
    internal unsafe static RESTAURANT* CopyRestaurantsBackward(RESTAURANT* _First, RESTAURANT* _Last, RESTAURANT* _Dest)
    {
        RESTAURANT* item, offset;
        RESTAURANT* result = (RESTAURANT*)((nint)_Dest - ((nint)_Last - (nint)_First) / 472 * 472);
        item = _Last;
        if ((nint)_First != (nint)_Last)
        {
            offset = (RESTAURANT*)((nint)_Dest - (nint)_Last);
            do
            {
                item = (RESTAURANT*)((nint)item - 472);
                AssignRestaurant((RESTAURANT*)((nint)offset + (nint)item), item);
            } while ((nint)item != (nint)_First);
        }
        return result;
    }

    /// <summary>
    /// Copy-constructs a restaurant only when the slot is non-null.
    /// </summary>
    internal unsafe static void ConstructRestaurant(std.allocator_RESTAURANT* self, RESTAURANT* _Ptr, RESTAURANT* _Val)
    {
        if (_Ptr != null)
        {
            CopyConstructRestaurant(_Ptr, _Val);
        }
    }

    /// <summary>
    /// Stacks one row per restaurant down the panel and writes three rectangles into each: the row
    /// itself, a 25 × 25 box in its top-right corner, and a 75 × 27 box in its bottom-right corner.
    /// Example: left edge 10, top 100, right 500 gives the row 11..499 × 100..172, the small box
    /// 473..498 × 101..126, the large box 424..499 × 145..172, and a next top of 174.
    /// </summary>
    internal unsafe static void LayoutRestaurants(PaintX* self, std.vector_RESTAURANT* restaurants)
    {
        uint index;
        // The edges come from 2156, 2160 and 2164 of the PaintX object, and the horizontal bounds
        // are pulled in by one unit on each side.
        int top = *(int*)((nint)self + 2160);
        int left = *(int*)((nint)self + 2156) + 1;
        int right = *(int*)((nint)self + 2164) - 1;
        index = 0u;
        if (0u < (uint)((*(int*)((nint)restaurants + 16) - *(int*)((nint)restaurants + 12)) / 472))
        {
            do
            {
                *(int*)((nint)RestaurantVectorAt(restaurants, index) + 416) = left;
                *(int*)((nint)RestaurantVectorAt(restaurants, index) + 424) = right;
                *(int*)((nint)RestaurantVectorAt(restaurants, index) + 420) = top;
                *(int*)((nint)RestaurantVectorAt(restaurants, index) + 428) = top + 72;
                // Each RestaurantVectorAt call repeats the bounds check. Later fields are computed
                // from ones just written, so the order of these stores matters.
                int value = *(int*)((nint)RestaurantVectorAt(restaurants, index) + 424) - 26;
                *(int*)((nint)RestaurantVectorAt(restaurants, index) + 432) = value;
                value = *(int*)((nint)RestaurantVectorAt(restaurants, index) + 432) + 25;
                *(int*)((nint)RestaurantVectorAt(restaurants, index) + 440) = value;
                value = *(int*)((nint)RestaurantVectorAt(restaurants, index) + 420) + 1;
                *(int*)((nint)RestaurantVectorAt(restaurants, index) + 436) = value;
                value = *(int*)((nint)RestaurantVectorAt(restaurants, index) + 436) + 25;
                *(int*)((nint)RestaurantVectorAt(restaurants, index) + 444) = value;
                value = *(int*)((nint)RestaurantVectorAt(restaurants, index) + 424) - 75;
                *(int*)((nint)RestaurantVectorAt(restaurants, index) + 448) = value;
                value = *(int*)((nint)RestaurantVectorAt(restaurants, index) + 448) + 75;
                *(int*)((nint)RestaurantVectorAt(restaurants, index) + 456) = value;
                value = *(int*)((nint)RestaurantVectorAt(restaurants, index) + 428) - 27;
                *(int*)((nint)RestaurantVectorAt(restaurants, index) + 452) = value;
                value = *(int*)((nint)RestaurantVectorAt(restaurants, index) + 452) + 27;
                *(int*)((nint)RestaurantVectorAt(restaurants, index) + 460) = value;
                // Rows are 72 high and step by 74, leaving a 2-unit gap between them.
                top = top + 74;
                index = index + 1u;
            } while (index < (uint)((*(int*)((nint)restaurants + 16) - *(int*)((nint)restaurants + 12)) / 472));
        }
    }

    /// <summary>
    /// Stores the raw connection pointer in the first word and returns self; no ownership work is
    /// done here.
    /// </summary>
    internal unsafe static std.auto_ptr_Connection* ConstructConnectionPointer(std.auto_ptr_Connection* self, sql.Connection* _Ptr)
    {
        *(int*)self = (int)_Ptr;
        return self;
    }

    /// <summary>
    /// Reads back the stored connection pointer without changing it.
    /// </summary>
    internal unsafe static sql.Connection* GetConnection(std.auto_ptr_Connection* self)
    {
        return (sql.Connection*)(*(int*)self);
    }

    /// <summary>
    /// Same as ConstructConnectionPointer for a statement pointer.
    /// </summary>
    internal unsafe static std.auto_ptr_Statement* ConstructStatementPointer(std.auto_ptr_Statement* self, sql.Statement* _Ptr)
    {
        *(int*)self = (int)_Ptr;
        return self;
    }

    /// <summary>
    /// Reads back the stored statement pointer.
    /// </summary>
    internal unsafe static sql.Statement* GetStatement(std.auto_ptr_Statement* self)
    {
        return (sql.Statement*)(*(int*)self);
    }

    /// <summary>
    /// Same for a result-set pointer.
    /// </summary>
    internal unsafe static std.auto_ptr_ResultSet* ConstructResultSetPointer(std.auto_ptr_ResultSet* self, sql.ResultSet* _Ptr)
    {
        *(int*)self = (int)_Ptr;
        return self;
    }

    /// <summary>
    /// Reads back the stored result-set pointer.
    /// </summary>
    internal unsafe static sql.ResultSet* GetResultSet(std.auto_ptr_ResultSet* self)
    {
        return (sql.ResultSet*)(*(int*)self);
    }

    /// <summary>
    /// Writes *_Val into _Count consecutive slots and returns _Ptr + _Count × 4. Example: _Count 3
    /// writes slots 0–2 and returns _Ptr + 12. The value is reread on every pass.
    /// </summary>
    internal unsafe static uint* FillUInt32(std.vector_uint* self, uint* _Ptr, uint _Count, uint* _Val)
    {
        uint* current;
        uint remaining = _Count;
        current = _Ptr;
        if (0u < _Count)
        {
            do
            {
                *(int*)current = *(int*)_Val;
                remaining = remaining - 1u;
                current = (uint*)((nint)current + 4);
            } while (remaining > 0u);
        }
        return (uint*)((int)(_Count * 4u) + (nint)_Ptr);
    }

    /// <summary>
    /// Copies (last − first) / 4 elements with memmove_s, which handles overlap, and returns the
    /// end of the destination. An empty range skips the call and returns _Ptr.
    /// </summary>
    internal unsafe static uint* CopyUInt32(std.vector_uint* self, uint* _First, uint* _Last, uint* _Ptr)
    {
        int byteCount;
        uint count = (uint)(int)((nint)_Last - (nint)_First >> 2);
        byteCount = (int)count * 4;
        nint end = byteCount + (nint)_Ptr;
        if (count > 0u)
        {
            memmove_s((void*)_Ptr, (uint)byteCount, (void*)_First, (uint)byteCount);
        }
        return (uint*)end;
    }

    /// <summary>
    /// _Dest is the end of the target. The copy goes to _Dest − byteCount, and that start address
    /// is returned. Example: 2 elements to _Dest 1000 land at 992.
    /// </summary>
    internal unsafe static uint* CopyUInt32Backward(uint* _First, uint* _Last, uint* _Dest)
    {
        int byteCount;
        uint* start;
        int count = (int)((nint)_Last - (nint)_First >> 2);
        byteCount = count * 4;
        start = (uint*)((nint)_Dest - byteCount);
        if (count > 0)
        {
            memmove_s((void*)start, (uint)byteCount, (void*)_First, (uint)byteCount);
        }
        return start;
    }

    /// <summary>
    /// Checked lookup with a 568-byte stride; an out-of-range index is reported, and the address is
    /// formed anyway if that call returns.
    /// </summary>
    internal unsafe static LANNOZO_STOK* StockVectorAt(std.vector_LANNOZO_STOK* self, uint _Pos)
    {
        if (_Pos >= (uint)((*(int*)((nint)self + 16) - *(int*)((nint)self + 12)) / 568))
        {
            _invalid_parameter_noinfo();
        }
        return (LANNOZO_STOK*)((int)(_Pos * 568u) + *(int*)((nint)self + 12));
    }

    /// <summary>
    /// Forward copy of 176-byte stock definitions through AssignStockDefinition.
    /// </summary>
    internal unsafe static STOCK_DEFINITION* CopyStockDefinitions(STOCK_DEFINITION* _First, STOCK_DEFINITION* _Last, STOCK_DEFINITION* _Dest)
    {
        STOCK_DEFINITION* item, offset;
        STOCK_DEFINITION* result = (STOCK_DEFINITION*)(((nint)_Last - (nint)_First) / 176 * 176 + (nint)_Dest);
        item = _First;
        if ((nint)_First != (nint)_Last)
        {
            offset = (STOCK_DEFINITION*)((nint)_Dest - (nint)_First);
            do
            {
                AssignStockDefinition((STOCK_DEFINITION*)((nint)offset + (nint)item), item);
                item = (STOCK_DEFINITION*)((nint)item + 176);
            } while ((nint)item != (nint)_Last);
        }
        return result;
    }

    /// <summary>
    /// Backward copy of stock definitions; returns _Dest minus the copied bytes.
    /// </summary>
    internal unsafe static STOCK_DEFINITION* CopyStockDefinitionsBackward(STOCK_DEFINITION* _First, STOCK_DEFINITION* _Last, STOCK_DEFINITION* _Dest)
    {
        STOCK_DEFINITION* item, offset;
        STOCK_DEFINITION* result = (STOCK_DEFINITION*)((nint)_Dest - ((nint)_Last - (nint)_First) / 176 * 176);
        item = _Last;
        if ((nint)_First != (nint)_Last)
        {
            offset = (STOCK_DEFINITION*)((nint)_Dest - (nint)_Last);
            do
            {
                item = (STOCK_DEFINITION*)((nint)item - 176);
                AssignStockDefinition((STOCK_DEFINITION*)((nint)offset + (nint)item), item);
            } while ((nint)item != (nint)_First);
        }
        return result;
    }

    /// <summary>
    /// Copies a 176-byte stock definition: strings at 0, 108 and 136, longs at 32 and 40, 50 bytes
    /// at 48, ints at 100, 104 and 172, and floats at 164 and 168. Bytes 28–31 and 98–99 are not
    /// copied.
    /// </summary>
    internal unsafe static STOCK_DEFINITION* AssignStockDefinition(STOCK_DEFINITION* self, STOCK_DEFINITION* source)
    {
        StringAssign((std.@string*)self, (std.@string*)source);
        *(long*)((nint)self + 32) = *(long*)((nint)source + 32);
        *(long*)((nint)self + 40) = *(long*)((nint)source + 40);
        for (int i = 0; i < 50; i++)
        {
            ((sbyte*)((nint)self + 48))[i] = ((sbyte*)((nint)source + 48))[i];
        }
        *(int*)((nint)self + 100) = *(int*)((nint)source + 100);
        *(int*)((nint)self + 104) = *(int*)((nint)source + 104);
        StringAssign((std.@string*)((nint)self + 108), (std.@string*)((nint)source + 108));
        StringAssign((std.@string*)((nint)self + 136), (std.@string*)((nint)source + 136));
        *(float*)((nint)self + 164) = *(float*)((nint)source + 164);
        *(float*)((nint)self + 168) = *(float*)((nint)source + 168);
        *(int*)((nint)self + 172) = *(int*)((nint)source + 172);
        return self;
    }

    /// <summary>
    /// Copy-constructs a stock definition only when the slot is non-null.
    /// </summary>
    internal unsafe static void ConstructStockDefinition(std.allocator_STOCK_DEFINITION* self, STOCK_DEFINITION* _Ptr, STOCK_DEFINITION* _Val)
    {
        if (_Ptr != null)
        {
            CopyConstructStockDefinition(_Ptr, _Val);
        }
    }

    /// <summary>
    /// Checked lookup with a 1336-byte stride.
    /// </summary>
    internal unsafe static ITEMDETAIL* ItemDetailVectorAt(std.vector_ITEMDETAIL* self, uint _Pos)
    {
        if (_Pos >= (uint)((*(int*)((nint)self + 16) - *(int*)((nint)self + 12)) / 1336))
        {
            _invalid_parameter_noinfo();
        }
        return (ITEMDETAIL*)((int)(_Pos * 1336u) + *(int*)((nint)self + 12));
    }

    /// <summary>
    /// Copies selected fields from update into stock: the int at 564, the floats at 20, 560 and 96,
    /// the long at 8, and the zero-terminated byte text at 248. Everything else in stock, both
    /// strings included, is left as it was. self is not used, and the result is always 0.
    /// </summary>
    internal unsafe static int UpdateStock(HTTP_ENGINE* self, LANNOZO_STOK* stock, LANNOZO_STOK* update)
    {
        *(int*)((nint)stock + 564) = *(int*)((nint)update + 564);
        *(float*)((nint)stock + 20) = *(float*)((nint)update + 20);
        *(long*)((nint)stock + 8) = *(long*)((nint)update + 8);
        *(float*)((nint)stock + 560) = *(float*)((nint)update + 560);
        sbyte* source = (sbyte*)((nint)update + 248);
        sbyte* target = (sbyte*)((nint)stock + 248);
        sbyte value;
        // Copies one byte at a time, up to and including the terminating zero.
        do
        {
            value = *source;
            *target = value;
            source = source + 1;
            target = target + 1;
        } while (value != 0);
        *(float*)((nint)stock + 96) = *(float*)((nint)update + 96);
        return 0;
    }

    /// <summary>
    /// Same fill as FillUInt32 with 8-byte values; returns _Ptr + _Count × 8.
    /// </summary>
    internal unsafe static long* FillInt64(std.vector_long* self, long* _Ptr, uint _Count, long* _Val)
    {
        long* current;
        uint remaining = _Count;
        current = _Ptr;
        if (0u < _Count)
        {
            do
            {
                *current = *_Val;
                remaining = remaining - 1u;
                current = (long*)((nint)current + 8);
            } while (remaining > 0u);
        }
        return (long*)((int)(_Count * 8u) + (nint)_Ptr);
    }

    /// <summary>
    /// Backward copy of 568-byte stock records. Example: two records with _Dest 6000 return 6000 −
    /// 1136 = 4864.
    /// </summary>
    internal unsafe static LANNOZO_STOK* CopyStocksBackward(LANNOZO_STOK* _First, LANNOZO_STOK* _Last, LANNOZO_STOK* _Dest)
    {
        LANNOZO_STOK* item, offset;
        LANNOZO_STOK* result = (LANNOZO_STOK*)((nint)_Dest - ((nint)_Last - (nint)_First) / 568 * 568);
        item = _Last;
        if ((nint)_First != (nint)_Last)
        {
            offset = (LANNOZO_STOK*)((nint)_Dest - (nint)_Last);
            do
            {
                item = (LANNOZO_STOK*)((nint)item - 568);
                AssignStock((LANNOZO_STOK*)((nint)offset + (nint)item), item);
            } while ((nint)item != (nint)_First);
        }
        return result;
    }

    /// <summary>
    /// Same as CopyUInt32 for 8-byte values; the shift by 3 turns the byte span into a count.
    /// </summary>
    internal unsafe static long* CopyInt64(std.vector_long* self, long* _First, long* _Last, long* _Ptr)
    {
        int byteCount;
        uint count = (uint)(int)((nint)_Last - (nint)_First >> 3);
        byteCount = (int)count * 8;
        nint end = byteCount + (nint)_Ptr;
        if (count > 0u)
        {
            memmove_s((void*)_Ptr, (uint)byteCount, (void*)_First, (uint)byteCount);
        }
        return (long*)end;
    }

    /// <summary>
    /// Same as CopyUInt32Backward for 8-byte values.
    /// </summary>
    internal unsafe static long* CopyInt64Backward(long* _First, long* _Last, long* _Dest)
    {
        int byteCount;
        long* start;
        int count = (int)((nint)_Last - (nint)_First >> 3);
        byteCount = count * 8;
        start = (long*)((nint)_Dest - byteCount);
        if (count > 0)
        {
            memmove_s((void*)start, (uint)byteCount, (void*)_First, (uint)byteCount);
        }
        return start;
    }

    /// <summary>
    /// Backward copy of 1336-byte item records through AssignItemDetail.
    /// </summary>
    internal unsafe static ITEMDETAIL* CopyItemDetailsBackward(ITEMDETAIL* _First, ITEMDETAIL* _Last, ITEMDETAIL* _Dest)
    {
        ITEMDETAIL* item, offset;
        ITEMDETAIL* result = (ITEMDETAIL*)((nint)_Dest - ((nint)_Last - (nint)_First) / 1336 * 1336);
        item = _Last;
        if ((nint)_First != (nint)_Last)
        {
            offset = (ITEMDETAIL*)((nint)_Dest - (nint)_Last);
            do
            {
                item = (ITEMDETAIL*)((nint)item - 1336);
                AssignItemDetail((ITEMDETAIL*)((nint)offset + (nint)item), item);
            } while ((nint)item != (nint)_First);
        }
        return result;
    }

    /// <summary>
    /// Deletes any font handle already stored at 396 before creating a new one, so repeated calls
    /// do not leave the old GDI font allocated. Height, width and weight come from 376, 380 and
    /// 384, and the face name from the UTF-16 text at 248. The result is always 0.
    /// </summary>
    internal unsafe static int CreatePrintFont(PRINT_REGION_SRTUCT* self)
    {
        uint font = (uint)(*(int*)((nint)self + 396));
        if (font != 0u)
        {
            DeleteObject((void*)font);
        }
        *(int*)((nint)self + 396) = (int)CreateFontW(*(int*)((nint)self + 376), *(int*)((nint)self + 380), 0, 0, *(int*)((nint)self + 384), 0u, 0u, 0u, 162u, 0u, 0u, 2u, 0u, (char*)((nint)self + 248));
        return 0;
    }

    /// <summary>
    /// Seven print regions lie 400 bytes apart, starting at 1372 (1372, 1772 … 3772), and each is
    /// set up in that order. The result is always 1.
    /// </summary>
    internal unsafe static int SetupPrintRegions(HTTP_ENGINE* self)
    {
        SetupPrintRegion(self, (PRINT_REGION_SRTUCT*)((nint)self + 1372));
        SetupPrintRegion(self, (PRINT_REGION_SRTUCT*)((nint)self + 1772));
        SetupPrintRegion(self, (PRINT_REGION_SRTUCT*)((nint)self + 2172));
        SetupPrintRegion(self, (PRINT_REGION_SRTUCT*)((nint)self + 2572));
        SetupPrintRegion(self, (PRINT_REGION_SRTUCT*)((nint)self + 2972));
        SetupPrintRegion(self, (PRINT_REGION_SRTUCT*)((nint)self + 3372));
        SetupPrintRegion(self, (PRINT_REGION_SRTUCT*)((nint)self + 3772));
        return 1;
    }

    /// <summary>
    /// Clears thirteen strings at 28-byte steps from offset 12 to 348, then writes fixed values
    /// into the short at 0 and the ints at 4 and 8.
    /// </summary>
    internal unsafe static void InitializeConnection(CONNECTION_OBJECT* self)
    {
        StringClear((std.@string*)((nint)self + 12));
        StringClear((std.@string*)((nint)self + 40));
        StringClear((std.@string*)((nint)self + 68));
        StringClear((std.@string*)((nint)self + 96));
        StringClear((std.@string*)((nint)self + 124));
        StringClear((std.@string*)((nint)self + 152));
        StringClear((std.@string*)((nint)self + 180));
        StringClear((std.@string*)((nint)self + 208));
        StringClear((std.@string*)((nint)self + 236));
        StringClear((std.@string*)((nint)self + 264));
        StringClear((std.@string*)((nint)self + 292));
        StringClear((std.@string*)((nint)self + 320));
        StringClear((std.@string*)((nint)self + 348));
        *(short*)self = 443;
        *(int*)((nint)self + 8) = 0;
        *(int*)((nint)self + 4) = 8388608;
    }

    /// <summary>
    /// Processes each restaurant in turn, pausing one second after each, then calls CloseSession
    /// once at the end; it returns the number processed.
    /// </summary>
    internal unsafe static int SyncRestaurants(HTTP_ENGINE* self)
    {
        std.vector_RESTAURANT* restaurants;
        uint index;
        std.vector_RESTAURANT* current;
        int offset;
        int processed = 0;
        index = 0u;
        restaurants = (std.vector_RESTAURANT*)((nint)self + 7276);
        if (0u < (uint)((*(int*)((nint)restaurants + 16) - *(int*)((nint)restaurants + 12)) / 472))
        {
            offset = 0;
            do
            {
                // The vector at 7276 is read again on every pass, so the bound check and the loop
                // test follow any change PostRestaurant makes to its size.
                current = (std.vector_RESTAURANT*)((nint)self + 7276);
                if (index >= (uint)((*(int*)((nint)current + 16) - *(int*)((nint)current + 12)) / 472))
                {
                    _invalid_parameter_noinfo();
                }
                // offset grows by 472 per pass, so first + offset is the element at index.
                PostRestaurant(self, (RESTAURANT*)(*(int*)((nint)current + 12) + offset));
                // Blocks the calling thread one second per record, so n restaurants take at least
                // n seconds before CloseSession runs.
                Sleep(1000u);
                processed = processed + 1;
                index = index + 1u;
                offset = offset + 472;
                restaurants = (std.vector_RESTAURANT*)((nint)self + 7276);
            } while (index < (uint)((*(int*)((nint)restaurants + 16) - *(int*)((nint)restaurants + 12)) / 472));
        }
        CloseSession(self);
        return processed;
    }

    /// <summary>
    /// Forward copy of 104-byte menu records through AssignMenu.
    /// </summary>
    internal unsafe static MENU_STRUCT* CopyMenus(MENU_STRUCT* _First, MENU_STRUCT* _Last, MENU_STRUCT* _Dest)
    {
        MENU_STRUCT* item, offset;
        MENU_STRUCT* result = (MENU_STRUCT*)(((nint)_Last - (nint)_First) / 104 * 104 + (nint)_Dest);
        item = _First;
        if ((nint)_First != (nint)_Last)
        {
            offset = (MENU_STRUCT*)((nint)_Dest - (nint)_First);
            do
            {
                AssignMenu((MENU_STRUCT*)((nint)offset + (nint)item), item);
                item = (MENU_STRUCT*)((nint)item + 104);
            } while ((nint)item != (nint)_Last);
        }
        return result;
    }

    /// <summary>
    /// Copies a 104-byte menu record: strings at 0, 28 and 72, and ints at 56, 60, 64, 68 and 100.
    /// </summary>
    internal unsafe static MENU_STRUCT* AssignMenu(MENU_STRUCT* self, MENU_STRUCT* source)
    {
        StringAssign((std.@string*)self, (std.@string*)source);
        StringAssign((std.@string*)((nint)self + 28), (std.@string*)((nint)source + 28));
        *(int*)((nint)self + 56) = *(int*)((nint)source + 56);
        *(int*)((nint)self + 60) = *(int*)((nint)source + 60);
        *(int*)((nint)self + 64) = *(int*)((nint)source + 64);
        *(int*)((nint)self + 68) = *(int*)((nint)source + 68);
        StringAssign((std.@string*)((nint)self + 72), (std.@string*)((nint)source + 72));
        *(int*)((nint)self + 100) = *(int*)((nint)source + 100);
        return self;
    }

    /// <summary>
    /// Same per-restaurant loop as SyncRestaurants, but calls GetWaitingOrders and has no final step.
    /// </summary>
    internal unsafe static int RefreshRestaurants(HTTP_ENGINE* self)
    {
        std.vector_RESTAURANT* restaurants;
        uint index;
        std.vector_RESTAURANT* current;
        int offset;
        int processed = 0;
        index = 0u;
        restaurants = (std.vector_RESTAURANT*)((nint)self + 7276);
        if (0u < (uint)((*(int*)((nint)restaurants + 16) - *(int*)((nint)restaurants + 12)) / 472))
        {
            offset = 0;
            do
            {
                // As in SyncRestaurants, the address is formed from the vector as it stands on
                // this pass.
                current = (std.vector_RESTAURANT*)((nint)self + 7276);
                if (index >= (uint)((*(int*)((nint)current + 16) - *(int*)((nint)current + 12)) / 472))
                {
                    _invalid_parameter_noinfo();
                }
                GetWaitingOrders(self, (RESTAURANT*)(*(int*)((nint)current + 12) + offset));
                // Same one-second pause between records as SyncRestaurants.
                Sleep(1000u);
                processed = processed + 1;
                index = index + 1u;
                offset = offset + 472;
                restaurants = (std.vector_RESTAURANT*)((nint)self + 7276);
            } while (index < (uint)((*(int*)((nint)restaurants + 16) - *(int*)((nint)restaurants + 12)) / 472));
        }
        return processed;
    }

    /// <summary>
    /// Backward copy of menus. Example: three menus with _Dest 1000 return 1000 − 312 = 688.
    /// </summary>
    internal unsafe static MENU_STRUCT* CopyMenusBackward(MENU_STRUCT* _First, MENU_STRUCT* _Last, MENU_STRUCT* _Dest)
    {
        MENU_STRUCT* item, offset;
        MENU_STRUCT* result = (MENU_STRUCT*)((nint)_Dest - ((nint)_Last - (nint)_First) / 104 * 104);
        item = _Last;
        if ((nint)_First != (nint)_Last)
        {
            offset = (MENU_STRUCT*)((nint)_Dest - (nint)_Last);
            do
            {
                item = (MENU_STRUCT*)((nint)item - 104);
                AssignMenu((MENU_STRUCT*)((nint)offset + (nint)item), item);
            } while ((nint)item != (nint)_First);
        }
        return result;
    }

    /// <summary>
    /// Copy-constructs a menu only when the slot is non-null.
    /// </summary>
    internal unsafe static void ConstructMenu(std.allocator_MENU_STRUCT* self, MENU_STRUCT* _Ptr, MENU_STRUCT* _Val)
    {
        if (_Ptr != null)
        {
            CopyConstructMenu(_Ptr, _Val);
        }
    }

    /// <summary>
    /// The client sub-record at offset 984 is passed to PostClient, PostAddress and PostPhone only
    /// when FindClient returns 0. Each of the five save steps that returns more than 0 adds one, so
    /// the result runs from 0 to 5.
    /// </summary>
    internal unsafe static int SaveOrder(HTTP_ENGINE* self, ORDER_CLASS* order)
    {
        int saved;
        // Offset 984 is the same client record that ResetOrder resets with ResetClient.
        ORDER_CLASS* client = (ORDER_CLASS*)((nint)order + 984);
        if (FindClient(self, (CLIENT*)client) == 0)
        {
            PostClient(self, (CLIENT*)client);
            PostAddress(self, (CLIENT*)client);
            PostPhone(self, (CLIENT*)client);
        }
        // Only the five post steps below count; the client posting above adds nothing, even when
        // it runs.
        saved = 0;
        if (PostOrder(self, order) > 0)
        {
            saved = 1;
        }
        if (PostItems(self, order) > 0)
        {
            saved = saved + 1;
        }
        if (PostPayment(self, order) > 0)
        {
            saved = saved + 1;
        }
        if (PostNote(self, order) > 0)
        {
            saved = saved + 1;
        }
        if (PostState(self, order) > 0)
        {
            saved = saved + 1;
        }
        return saved;
    }

    /// <summary>
    /// Deletes the block in the first word with no zero check.
    /// </summary>
    internal unsafe static void FreeStorage(std.gr* self)
    {
        delete((void*)(*(int*)self));
    }

    /// <summary>
    /// Same as the overload above.
    /// </summary>
    internal unsafe static void FreeStorage(std.gs* self)
    {
        delete((void*)(*(int*)self));
    }

    /// <summary>
    /// Like the Backward copies, but moves each string, which leaves the source elements in the
    /// library's moved-from state. The result is the start of the target range.
    /// </summary>
    internal unsafe static std.@string* MoveStringsBackward(std.@string* _First, std.@string* _Last, std.@string* _Dest)
    {
        std.@string* item, offset;
        std.@string* result = (std.@string*)((nint)_Dest - ((nint)_Last - (nint)_First) / 28 * 28);
        item = _Last;
        if ((nint)_First != (nint)_Last)
        {
            offset = (std.@string*)((nint)_Dest - (nint)_Last);
            do
            {
                item = (std.@string*)((nint)item - 28);
                StringMoveAssign((std.@string*)((nint)offset + (nint)item), item);
            } while ((nint)item != (nint)_First);
        }
        return result;
    }

    /// <summary>
    /// Destroys only the string at 188; the object's other fields need no teardown here.
    /// </summary>
    internal unsafe static void DestroyTime(ZAMAN* self)
    {
        StringDestroy((std.@string*)((nint)self + 188));
    }

    /// <summary>
    /// Backward move of wstrings; _Dest is the target end and the result is its start.
    /// </summary>
    internal unsafe static std.wstring* MoveWStringsBackward(std.wstring* _First, std.wstring* _Last, std.wstring* _Dest)
    {
        std.wstring* item, offset;
        std.wstring* result = (std.wstring*)((nint)_Dest - ((nint)_Last - (nint)_First) / 28 * 28);
        item = _Last;
        if ((nint)_First != (nint)_Last)
        {
            offset = (std.wstring*)((nint)_Dest - (nint)_Last);
            do
            {
                item = (std.wstring*)((nint)item - 28);
                WStringMoveAssign((std.wstring*)((nint)offset + (nint)item), item);
            } while ((nint)item != (nint)_First);
        }
        return result;
    }

    /// <summary>
    /// Clears part of what ResetOrder clears. That includes pieces of the client record at 984: 992
    /// is its long at 8, and 1064, 1252 and 1280 are its strings at 80, 268 and 296. The regions,
    /// the string vector at 908 and the rest of the client are left alone.
    /// </summary>
    internal unsafe static void ClearOrder(ORDER_CLASS* self)
    {
        *(long*)((nint)self + 776) = 0L;
        *(int*)((nint)self + 784) = 0;
        *(long*)((nint)self + 2352) = 0L;
        *(long*)((nint)self + 992) = 0L;
        StringClear((std.@string*)((nint)self + 1064));
        StringClear((std.@string*)((nint)self + 2416));
        StringClear((std.@string*)((nint)self + 2444));
        *(float*)((nint)self + 2664) = 0f;
        *(float*)((nint)self + 2668) = 0f;
        StringClear((std.@string*)((nint)self + 2580));
        *(long*)((nint)self + 2472) = 0L;
        StringCStr((std.@string*)((nint)self + 188));
        *(int*)((nint)self + 2516) = 0;
        *(long*)((nint)self + 1056) = 0L;
        StringClear((std.@string*)((nint)self + 1252));
        StringClear((std.@string*)((nint)self + 1280));
        StringClear((std.@string*)((nint)self + 2608));
        StringClear((std.@string*)((nint)self + 2636));
    }

    /// <summary>
    /// Resets the regions first, then every scalar, string and the string vector at 908, and fully
    /// resets the client record at 984.
    /// </summary>
    internal unsafe static void ResetOrder(ORDER_CLASS* self)
    {
        ResetOrderRegions(self);
        *(long*)((nint)self + 2352) = 0L;
        *(long*)((nint)self + 776) = 0L;
        *(int*)((nint)self + 784) = 0;
        *(int*)((nint)self + 788) = 0;
        *(int*)((nint)self + 792) = 0;
        StringClear((std.@string*)((nint)self + 2360));
        StringClear((std.@string*)((nint)self + 796));
        StringClear((std.@string*)((nint)self + 824));
        StringClear((std.@string*)((nint)self + 880));
        StringClear((std.@string*)((nint)self + 852));
        // Clears the string vector's contents; its storage is handled inside StringVectorClear.
        StringVectorClear((std.vector_string*)((nint)self + 908));
        ResetClient((CLIENT*)((nint)self + 984));
        *(long*)((nint)self + 2344) = 0L;
        *(sbyte*)((nint)self + 2336) = 0;
        StringClear((std.@string*)((nint)self + 2488));
        StringClear((std.@string*)((nint)self + 2388));
        StringClear((std.@string*)((nint)self + 2416));
        StringClear((std.@string*)((nint)self + 2444));
        *(long*)((nint)self + 2472) = 0L;
        *(long*)((nint)self + 2480) = 0L;
        *(int*)((nint)self + 2516) = 0;
        WStringClear((std.wstring*)((nint)self + 2552));
        StringClear((std.@string*)((nint)self + 2580));
        StringClear((std.@string*)((nint)self + 2608));
        StringClear((std.@string*)((nint)self + 2636));
        *(float*)((nint)self + 2668) = 0f;
        *(float*)((nint)self + 2664) = 0f;
        *(int*)((nint)self + 2672) = 0;
        *(int*)((nint)self + 2676) = 0;
        *(sbyte*)((nint)self + 2548) = 0;
        *(sbyte*)((nint)self + 2549) = 0;
        *(sbyte*)((nint)self + 2550) = 0;
    }

    /// <summary>
    /// Sets five rectangles of four ints to -100. Each rectangle is laid out left, top, right,
    /// bottom, as the Set methods below show: 696 and 712 at the start, 728 and 744, and the one at
    /// 760.
    /// </summary>
    internal unsafe static void ResetOrderRegions(ORDER_CLASS* self)
    {
        *(int*)((nint)self + 696) = -100;
        *(int*)((nint)self + 704) = -100;
        *(int*)((nint)self + 700) = -100;
        *(int*)((nint)self + 708) = -100;
        *(int*)((nint)self + 712) = -100;
        *(int*)((nint)self + 720) = -100;
        *(int*)((nint)self + 716) = -100;
        *(int*)((nint)self + 724) = -100;
        *(int*)((nint)self + 760) = -100;
        *(int*)((nint)self + 768) = -100;
        *(int*)((nint)self + 764) = -100;
        *(int*)((nint)self + 772) = -100;
        *(int*)((nint)self + 728) = -100;
        *(int*)((nint)self + 736) = -100;
        *(int*)((nint)self + 732) = -100;
        *(int*)((nint)self + 740) = -100;
        *(int*)((nint)self + 744) = -100;
        *(int*)((nint)self + 752) = -100;
        *(int*)((nint)self + 748) = -100;
        *(int*)((nint)self + 756) = -100;
    }

    /// <summary>
    /// Places a 27 × 20 rectangle at 760. Example: left 10, top 30 gives right 37 and bottom 50.
    /// </summary>
    internal unsafe static void SetCheckRegion(ORDER_CLASS* self, int left, int top)
    {
        *(int*)((nint)self + 760) = left;
        *(int*)((nint)self + 768) = left + 27;
        *(int*)((nint)self + 764) = top;
        *(int*)((nint)self + 772) = top + 20;
    }

    /// <summary>
    /// Places a 120 × 20 rectangle at 712. Example: left 5, top 40 gives right 125 and bottom 60.
    /// </summary>
    internal unsafe static void SetPrimaryRegion(ORDER_CLASS* self, int left, int top)
    {
        *(int*)((nint)self + 712) = left;
        *(int*)((nint)self + 720) = left + 120;
        *(int*)((nint)self + 716) = top;
        *(int*)((nint)self + 724) = top + 20;
    }

    /// <summary>
    /// Places a 120 × 20 rectangle at 744 with the same arithmetic as SetPrimaryRegion.
    /// </summary>
    internal unsafe static void SetSecondaryRegion(ORDER_CLASS* self, int left, int top)
    {
        *(int*)((nint)self + 744) = left;
        *(int*)((nint)self + 752) = left + 120;
        *(int*)((nint)self + 748) = top;
        *(int*)((nint)self + 756) = top + 20;
    }

    /// <summary>
    /// SyncRestaurants and RefreshRestaurants call this with 1000 between records.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern void Sleep(uint p0);

    /// <summary>
    /// Always throws; the string becomes the exception message and the second argument its inner
    /// exception.
    /// </summary>
    public static void ThrowModuleLoadException(string message, Exception innerException)
    {
        throw new CrtImplementationDetails.ModuleLoadException(message, innerException);
    }

    /// <summary>
    /// Native overload with the same name that takes only a message.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcr100d.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern void ThrowModuleLoadException(string p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcr100d.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern void RaiseModuleLoadFailure();

    /// <summary>
    /// Always throws, with a fixed message and the load failure as the inner exception.
    /// </summary>
    public static void ThrowNestedModuleLoadException(Exception innerException, Exception nestedException)
    {
        // The primary error stays the inner exception; a cleanup error, when there is one, is
        // kept beside it in Data.
        var exception = new CrtImplementationDetails.ModuleLoadException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException);
        if (nestedException != null)
        {
            exception.Data["NestedException"] = nestedException;
        }
        throw exception;
    }

    /// <summary>
    /// Subscribes the handler to both events, so it can run twice; DomainUnload's guard makes the
    /// second run do nothing.
    /// </summary>
    public static void RegisterModuleUninitializer(EventHandler handler)
    {
        AppDomain.CurrentDomain.DomainUnload += handler;
        AppDomain.CurrentDomain.ProcessExit += handler;
    }

    /// <summary>
    /// UninitializeDefaultDomain calls this only when the module itself started native code.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcr100d.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern void _cexit();

    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcr100d.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern void terminate();

    /// <summary>
    /// _initatexit_m and _initatexit_app_domain store their list begin pointers through this
    /// encoding.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcr100d.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern void* _encode_pointer(void* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcr100d.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern void* _decode_pointer(void* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcr100d.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern void* _encoded_null();

    /// <summary>
    /// Copy-constructs a string in raw memory; the ConstructString wrapper uses it.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcp100d.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern std.@string* StringConstruct(std.@string* p0, std.@string* p1);

    /// <summary>
    /// Destroys one 28-byte string in place without freeing its slot; the vector loops call it per
    /// element.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcp100d.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern void StringDestroy(std.@string* p0);

    /// <summary>
    /// Returns a string's internal buffer; GetLogicErrorMessage and ClearOrder call it.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcp100d.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern sbyte* StringCStr(std.@string* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcr100d.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern void* @new(uint p0);

    /// <summary>
    /// Frees every vector block and FreeStorage address in this class.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcr100d.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern void delete(void* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcr100d.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern void DeleteArray(void* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcr100d.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern std.exception* ExceptionConstruct(std.exception* p0, std.exception* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcr100d.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern void ExceptionDestroy(std.exception* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcr100d.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

    /// <summary>
    /// Copy assignment used by every Assign and Copy helper that handles strings.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcp100d.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern std.@string* StringAssign(std.@string* p0, std.@string* p1);

    /// <summary>
    /// Empties a string while keeping it constructed; the Reset and Clear helpers use it.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcp100d.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern void StringClear(std.@string* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcp100d.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern std.wstring* WStringAppend(std.wstring* p0, char* p1);

    /// <summary>
    /// wstring copy assignment used by CopyWStrings.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcp100d.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern std.wstring* WStringAssign(std.wstring* p0, std.wstring* p1);

    /// <summary>
    /// The user32 and gdi32 imports that follow use the StdCall convention, with handles typed as
    /// opaque native structs.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("user32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern void PostQuitMessage(int p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("user32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern int EndPaint(HWND__* p0, tagPAINTSTRUCT* p1);

    /// <summary>
    /// BeginPaint and EndPaint work as a pair around painting for one window.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("user32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern HDC__* BeginPaint(HWND__* p0, tagPAINTSTRUCT* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("user32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern int DefWindowProcW(HWND__* p0, uint p1, uint p2, int p3);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("user32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern int DestroyWindow(HWND__* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("user32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern int SetDlgItemTextA(HWND__* p0, int p1, sbyte* p2);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("user32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern int SetDlgItemInt(HWND__* p0, int p1, uint p2, int p3);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("user32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern int SendMessageW(HWND__* p0, uint p1, uint p2, int p3);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("user32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern int EndDialog(HWND__* p0, int p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("user32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern int DrawEdge(HDC__* p0, tagRECT* p1, uint p2, uint p3);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("gdi32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern int ExtTextOutW(HDC__* p0, int p1, int p2, uint p3, tagRECT* p4, char* p5, uint p6, int* p7);

    /// <summary>
    /// The result is the previous background color.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("gdi32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern uint SetBkColor(HDC__* p0, uint p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("gdi32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern uint SetTextColor(HDC__* p0, uint p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("gdi32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern int GetTextExtentPoint32W(HDC__* p0, char* p1, int p2, tagSIZE* p3);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("user32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern int SendMessageA(HWND__* p0, uint p1, uint p2, int p3);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("user32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern int SetDlgItemTextW(HWND__* p0, int p1, char* p2);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("user32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern HWND__* GetDlgItem(HWND__* p0, int p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("user32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern int UpdateWindow(HWND__* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("user32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern int ShowWindow(HWND__* p0, int p1);

    /// <summary>
    /// Window creation and class registration imports; the class must be registered before a window
    /// of that class can be created.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("user32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern HWND__* CreateWindowExW(uint p0, char* p1, char* p2, uint p3, int p4, int p5, int p6, int p7, HWND__* p8, HMENU__* p9, HINSTANCE__* p10, void* p11);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("user32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern ushort RegisterClassExW(tagWNDCLASSEXW* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("user32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern HICON__* LoadCursorW(HINSTANCE__* p0, char* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("user32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern HICON__* LoadIconW(HINSTANCE__* p0, char* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("user32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern int DispatchMessageW(tagMSG* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("user32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern int TranslateMessage(tagMSG* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("user32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern int TranslateAcceleratorW(HWND__* p0, HACCEL__* p1, tagMSG* p2);

    /// <summary>
    /// Message loop imports; GetMessageW returns 0 when it receives the quit message posted by
    /// PostQuitMessage.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("user32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern int GetMessageW(tagMSG* p0, HWND__* p1, uint p2, uint p3);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("user32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern HACCEL__* LoadAcceleratorsW(HINSTANCE__* p0, char* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("user32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern int LoadStringW(HINSTANCE__* p0, uint p1, char* p2, int p3);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcr100d.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern void exit(int p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("user32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern int MessageBoxW(HWND__* p0, char* p1, char* p2, uint p3);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcr100d.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern int _vswprintf(char* p0, char* p1, sbyte* p2);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("comctl32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern int InitCommonControlsEx(tagINITCOMMONCONTROLSEX* p0);

    /// <summary>
    /// GDI+ must be started through GdiplusStartup before any Gdip call, including those wrapped by
    /// FillRectangle and SetSmoothingMode.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("gdiplus.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern Gdiplus.Status GdiplusStartup(uint* p0, Gdiplus.GdiplusStartupInput* p1, Gdiplus.GdiplusStartupOutput* p2);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("user32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern int MessageBoxA(HWND__* p0, sbyte* p1, sbyte* p2, uint p3);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("user32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern int InvalidateRect(HWND__* p0, tagRECT* p1, int p2);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcp100d.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern std.wstring* WStringConstruct(std.wstring* p0, char* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcr100d.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern std.exception* ExceptionConstruct(std.exception* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcp100d.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern std.@string* StringConstruct(std.@string* p0, sbyte* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcp100d.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern std.@string* StringAssign(std.@string* p0, sbyte* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcp100d.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern std.wstring* WStringConstruct(std.wstring* p0, std.wstring* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcp100d.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern void WStringDestroy(std.wstring* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcp100d.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern char* WStringCStr(std.wstring* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcr100d.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern std.exception* ExceptionConstruct(std.exception* p0, sbyte** p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcr100d.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern sbyte* ExceptionWhat(std.exception* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcr100d.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern void __CxxUnregisterExceptionObject(void* p0, int p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcr100d.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern int __CxxQueryExceptionSize();

    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcr100d.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern int __CxxDetectRethrow(void* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcr100d.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern int __CxxRegisterExceptionObject(void* p0, void* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcr100d.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcr100d.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

    /// <summary>
    /// Every bounds and range check in this class reports through this call.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcr100d.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern void _invalid_parameter_noinfo();

    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcp100d.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern std.@string* StringConstruct(std.@string* p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public unsafe static extern void* AllocateNative(uint p0);

    /// <summary>
    /// Conversion imports between multibyte and UTF-16 text.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern int MultiByteToWideChar(uint p0, uint p1, sbyte* p2, int p3, char* p4, int p5);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern int WideCharToMultiByte(uint p0, uint p1, char* p2, int p3, sbyte* p4, int p5, sbyte* p6, int* p7);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern void* GetProcessHeap();

    [SuppressUnmanagedCodeSecurity]
    [DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern int HeapFree(void* p0, uint p1, void* p2);

    /// <summary>
    /// CreateBrushes calls this fourteen times.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("gdi32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern HBRUSH__* CreateSolidBrush(uint p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcp100d.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern uint StringLength(std.@string* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcp100d.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern uint WStringLength(std.wstring* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("gdiplus.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern Gdiplus.Status GdipReleaseDC(Gdiplus.GpGraphics* p0, HDC__* p1);

    /// <summary>
    /// FillRectangle calls this with the graphics and brush handles taken from their wrapper
    /// objects.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("gdiplus.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern Gdiplus.Status GdipFillRectangleI(Gdiplus.GpGraphics* p0, Gdiplus.GpBrush* p1, int p2, int p3, int p4, int p5);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("gdi32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern int TextOutW(HDC__* p0, int p1, int p2, char* p3, int p4);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("gdi32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern int TextOutA(HDC__* p0, int p1, int p2, sbyte* p3, int p4);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("gdi32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern int Rectangle(HDC__* p0, int p1, int p2, int p3, int p4);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("gdi32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern void* SelectObject(HDC__* p0, void* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("gdiplus.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern Gdiplus.Status GdipDeletePen(Gdiplus.GpPen* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("gdiplus.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern Gdiplus.Status GdipCreatePen1(uint p0, float p1, Gdiplus.Unit p2, Gdiplus.GpPen** p3);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("gdiplus.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern Gdiplus.Status GdipCloneBrush(Gdiplus.GpBrush* p0, Gdiplus.GpBrush** p1);

    /// <summary>
    /// GdipAlloc and GdipFree are a pair; FreeGdiplusMemory wraps the free.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("gdiplus.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern void* GdipAlloc(uint p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("gdiplus.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern void GdipFree(void* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("gdiplus.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern Gdiplus.Status GdipDeleteBrush(Gdiplus.GpBrush* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("gdiplus.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern Gdiplus.Status GdipCreateSolidFill(uint p0, Gdiplus.GpSolidFill** p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("gdiplus.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern Gdiplus.Status GdipSetSmoothingMode(Gdiplus.GpGraphics* p0, Gdiplus.SmoothingMode p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("gdiplus.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern Gdiplus.Status GdipDeleteGraphics(Gdiplus.GpGraphics* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("gdiplus.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern Gdiplus.Status GdipCreateFromHDC(HDC__* p0, Gdiplus.GpGraphics** p1);

    /// <summary>
    /// CreatePrintFont calls this on its old font before making a new one.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("gdi32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern int DeleteObject(void* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("gdiplus.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern Gdiplus.Status GdipDrawRectangleI(Gdiplus.GpGraphics* p0, Gdiplus.GpPen* p1, int p2, int p3, int p4, int p5);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("gdi32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern HFONT__* CreateFontA(int p0, int p1, int p2, int p3, int p4, uint p5, uint p6, uint p7, uint p8, uint p9, uint p10, uint p11, uint p12, sbyte* p13);

    /// <summary>
    /// CreatePrintFont calls this with the face name at offset 248.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("gdi32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern HFONT__* CreateFontW(int p0, int p1, int p2, int p3, int p4, uint p5, uint p6, uint p7, uint p8, uint p9, uint p10, uint p11, uint p12, char* p13);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("gdi32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern void* GetStockObject(int p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("gdi32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern int DeleteDC(HDC__* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("gdi32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern int BitBlt(HDC__* p0, int p1, int p2, int p3, int p4, HDC__* p5, int p6, int p7, uint p8);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("gdi32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern int SetBkMode(HDC__* p0, int p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("user32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern int FillRect(HDC__* p0, tagRECT* p1, HBRUSH__* p2);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("gdi32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern HBITMAP__* CreateCompatibleBitmap(HDC__* p0, int p1, int p2);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("gdi32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern HDC__* CreateCompatibleDC(HDC__* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("user32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern int GetClientRect(HWND__* p0, tagRECT* p1);

    /// <summary>
    /// CopyUInt32, CopyInt64 and their Backward forms call this with equal destination and source
    /// sizes.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcr100d.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern int memmove_s(void* p0, uint p1, void* p2, uint p3);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcp100d.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern std.wstring* WStringAssign(std.wstring* p0, char* p1);

    /// <summary>
    /// ResetOrder calls this on the wstring at 2552.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcp100d.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern void WStringClear(std.wstring* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("mysqlcppconn.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern int GetSqlErrorCode(sql.SQLException* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcr100d.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern int atoi(sbyte* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcp100d.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static extern bool StringEquals(std.@string* p0, std.@string* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcp100d.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern std.@string* StringAppend(std.@string* p0, sbyte* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcr100d.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern long _atoi64(sbyte* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcp100d.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern std.@string* StringAppend(std.@string* p0, std.@string* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcp100d.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern sbyte* StringAt(std.@string* p0, uint p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcr100d.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern sbyte* strstr(sbyte* p0, sbyte* p1);

    /// <summary>
    /// WinINet imports. Handles are untyped pointers and are released with InternetCloseHandle.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("wininet.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern int InternetCloseHandle(void* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("wininet.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern int InternetReadFile(void* p0, void* p1, uint p2, uint* p3);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("wininet.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern int HttpQueryInfoA(void* p0, uint p1, void* p2, uint* p3, uint* p4);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("wininet.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern int HttpSendRequestA(void* p0, sbyte* p1, uint p2, void* p3, uint p4);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("wininet.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern int HttpAddRequestHeadersA(void* p0, sbyte* p1, uint p2, uint p3);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("wininet.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern void* HttpOpenRequestA(void* p0, sbyte* p1, sbyte* p2, sbyte* p3, sbyte* p4, sbyte** p5, uint p6, uint p7);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("wininet.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern void* InternetConnectA(void* p0, sbyte* p1, ushort p2, sbyte* p3, sbyte* p4, uint p5, uint p6, uint p7);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("wininet.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern void* InternetOpenA(sbyte* p0, uint p1, sbyte* p2, sbyte* p3, uint p4);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcr100d.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern sbyte* strupr(sbyte* p0);

    /// <summary>
    /// MoveStringsBackward moves each element with this.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcp100d.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern void StringMoveAssign(std.@string* p0, std.@string* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcp100d.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern std.stringstream* StringStreamConstruct(std.stringstream* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcp100d.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern void StreamWrite(std.stringstream* p0, sbyte* p1, uint p2);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcr100d.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern sbyte* strchr(sbyte* p0, int p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcr100d.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern int vswprintf_s(char* p0, uint p1, char* p2, sbyte* p3);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcr100d.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern char* wcsncpy(char* p0, char* p1, uint p2);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcr100d.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern char* wcsstr(char* p0, char* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcr100d.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern char* wcslwr(char* p0);

    /// <summary>
    /// Printing imports; StartDocW and StartPage open a print job and a page, and EndPage and
    /// EndDoc close them.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("gdi32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern int EndDoc(HDC__* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("gdi32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern int EndPage(HDC__* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("gdi32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern int LineTo(HDC__* p0, int p1, int p2);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("gdi32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern int MoveToEx(HDC__* p0, int p1, int p2, tagPOINT* p3);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("gdi32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern int StartPage(HDC__* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("gdi32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern int StartDocW(HDC__* p0, _DOCINFOW* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("gdi32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern HDC__* CreateDCW(char* p0, char* p1, char* p2, _devicemodeW* p3);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern int CloseHandle(void* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcp100d.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static extern bool WStringEquals(std.wstring* p0, std.wstring* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("psapi.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern uint GetModuleBaseNameW(void* p0, HINSTANCE__* p1, char* p2, uint p3);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("psapi.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern int EnumProcessModules(void* p0, HINSTANCE__** p1, uint p2, uint* p3);

    /// <summary>
    /// Process enumeration imports; OpenProcess returns a handle that CloseHandle releases.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern void* OpenProcess(uint p0, int p1, uint p2);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("psapi.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern int EnumProcesses(uint* p0, uint p1, uint* p2);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcp100d.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern std.output_filebuf* OpenOutputFileBuffer(std.output_filebuf* p0, sbyte* p1, int p2);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcp100d.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern std.input_filebuf* OpenInputFileBuffer(std.input_filebuf* p0, sbyte* p1, int p2);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcp100d.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern std.fstream* FileStreamConstruct(std.fstream* p0, sbyte* p1, int p2, int p3, int p4);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcp100d.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static extern bool FileStreamIsOpen(std.fstream* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcp100d.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern void FileStreamClose(std.fstream* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcp100d.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern std.ofstream* OutputFileStreamConstruct(std.ofstream* p0, sbyte* p1, int p2, int p3, int p4);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcp100d.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern void OutputFileStreamClose(std.ofstream* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcp100d.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern void OutputFileStreamDestroy(std.ofstream* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcp100d.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern void FileStreamDestroy(std.fstream* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("shell32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern int SHGetSpecialFolderPathW(HWND__* p0, char* p1, int p2, int p3);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcr100d.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern sbyte* setlocale(int p0, sbyte* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern int CreateDirectoryA(sbyte* p0, _SECURITY_ATTRIBUTES* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcr100d.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern int isdigit(int p0);

    /// <summary>
    /// Time imports; _localtime64_s fills a caller-supplied tm, while _localtime64 returns a
    /// pointer to one.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcr100d.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern tm* _localtime64(long* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern void GetLocalTime(_SYSTEMTIME* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcr100d.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern uint strftime(sbyte* p0, uint p1, sbyte* p2, tm* p3);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcr100d.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern int _localtime64_s(tm* p0, long* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcr100d.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern long _time64(long* p0);

    /// <summary>
    /// Registry imports; RegOpenKeyExA hands back the key through its last argument.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("advapi32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern int RegQueryValueExA(HKEY__* p0, sbyte* p1, uint* p2, uint* p3, byte* p4, uint* p5);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("advapi32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern int RegOpenKeyExA(HKEY__* p0, sbyte* p1, uint p2, uint p3, HKEY__** p4);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("mysqlcppconn.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern sql.Driver* get_driver_instance();

    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcp100d.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern uint StringCapacity(std.@string* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcp100d.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern void StringPushBack(std.@string* p0, sbyte p1);

    /// <summary>
    /// Appends one UTF-16 unit to a wstring; the U2 attribute passes the char as two bytes.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcp100d.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern void WStringPushBack(std.wstring* p0, [MarshalAs(UnmanagedType.U2)] char p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcr100d.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern int iswspace(ushort p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcp100d.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern std.wstring* WStringConstruct(std.wstring* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcr100d.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern double atof(sbyte* p0);

    /// <summary>
    /// MoveWStringsBackward moves each element with this.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcp100d.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe static extern void WStringMoveAssign(std.wstring* p0, std.wstring* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcr100d.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern int iswpunct(ushort p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcr100d.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern int iswgraph(ushort p0);
}
