/*
 * Connects managed code to a native video-rendering layer and runs the module's own startup and
 * shutdown bookkeeping. The extern declarations bind Win32, COM, Direct3D 9, D3DX and native
 * graph, allocator, pin and renderer entry points. The small unsafe helpers read or clear the
 * leading pointer-sized field of native records, size native arrays with overflow guards, and do
 * colour and angle arithmetic. LoadModuleOrFail raises AppDomainCount and records a failure
 * message in a GCHandle slot before each risky step, so a failure is reported with that step's
 * message and the count is rolled back. OnModuleUnloading runs the exit work at most once per
 * ShutdownStarted reset, and only the domain that brings AppDomainCount to zero uninitializes the
 * default domain. EnterScope and LeaveScope keep a nesting count that decides when the shared lock
 * object is created and when it is cleared.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;
using CrtImplementationDetails;
using std;

internal partial class Module1
{
    /// <summary>
    /// FixedAddressValueType keeps each of these static value-type fields at a single address for
    /// its whole lifetime, so native code can keep a pointer to it. ShutdownStarted is a once-flag:
    /// OnModuleUnloading swaps it from 0 to 1 with Interlocked.Exchange, and only the caller that
    /// reads back 0 does the shutdown work. ResetShutdownStarted sets it back to 0.
    /// </summary>
    [FixedAddressValueType]
    internal static int ShutdownStarted;

    /// <summary>
    /// Progress marker, set back to (Progress)0 by ResetAppDomainProgress.
    /// </summary>
    [FixedAddressValueType]
    internal static Progress AppDomainProgress;

    /// <summary>
    /// Progress marker, set back to (Progress)0 by ResetExitProgress.
    /// </summary>
    [FixedAddressValueType]
    internal static Progress ExitProgress;

    /// <summary>
    /// Gate for OnModuleUnloading. While it is 0, the handler returns without touching
    /// ShutdownStarted, so an unload event that arrives then is not consumed and a later one can
    /// still do the work.
    /// </summary>
    [FixedAddressValueType]
    internal static int UninitializeEnabled;

    /// <summary>
    /// Cleared by ResetStartupComplete. IsStartupComplete reports ModuleInitialized, not this
    /// field, so the two can disagree.
    /// </summary>
    [FixedAddressValueType]
    internal static bool StartupComplete;

    /// <summary>
    /// Progress marker, set back to (Progress)0 by ResetLoadProgress.
    /// </summary>
    [FixedAddressValueType]
    internal static Progress LoadProgress;

    /// <summary>
    /// Progress marker, set back to (Progress)0 by ResetUnloadProgress.
    /// </summary>
    [FixedAddressValueType]
    internal static Progress UnloadProgress;

    /// <summary>
    /// End of the per-appdomain exit list, held in the same EncodePointer form as the begin
    /// pointer. _initatexit_app_domain sets it equal to the begin pointer, which is how an empty
    /// list is represented.
    /// </summary>
    [FixedAddressValueType]
    internal unsafe static delegate*<void>* __onexitend_app_domain;

    /// <summary>
    /// Raw GCHandle value, where null means that no handle is held. GetManagedValue checks it for
    /// null, and SetManagedValue nulls it before storing a new value.
    /// </summary>
    [FixedAddressValueType]
    internal unsafe static void* ManagedValueHandle;

    /// <summary>
    /// Nesting count for EnterScope and LeaveScope. IncrementScopeDepth restarts it at 0 whenever
    /// it has to create a new lock object, and the decrement that brings it to 0 clears the managed
    /// value.
    /// </summary>
    [FixedAddressValueType]
    internal static int ScopeDepth;

    /// <summary>
    /// Capacity of the per-appdomain exit list in entries, not bytes: 32 entries of 8-byte function
    /// pointers fill exactly the 256-byte block that _initatexit_app_domain allocates.
    /// </summary>
    [FixedAddressValueType]
    internal static ulong __exit_list_size_app_domain;

    /// <summary>
    /// Start of the per-appdomain exit list, stored as returned by EncodePointer. It must be passed
    /// through DecodePointer before it can be dereferenced.
    /// </summary>
    [FixedAddressValueType]
    internal unsafe static delegate*<void>* __onexitbegin_app_domain;

    /// <summary>
    /// Reverses EncodePointer for pointers encoded in the same process. The exit-list pointers in
    /// this class are stored encoded, so reads of them go through this call.
    /// </summary>
    [DllImport("KERNEL32.dll")]
    [SuppressUnmanagedCodeSecurity]
    [SecurityCritical]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    public unsafe static extern void* DecodePointer(void* _Ptr);

    /// <summary>
    /// Encodes a pointer for storage. _initatexit_m and _initatexit_app_domain store their freshly
    /// allocated exit-list blocks only in this encoded form.
    /// </summary>
    [DllImport("KERNEL32.dll")]
    [SecurityCritical]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SuppressUnmanagedCodeSecurity]
    public unsafe static extern void* EncodePointer(void* _Ptr);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal unsafe static extern void __std_exception_destroy(__std_exception_data* p0);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal unsafe static extern void __std_exception_copy(__std_exception_data* p0, __std_exception_data* p1);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void DestroyExceptionMessage(sbyte* p0);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal unsafe static extern void _invoke_watson(char* p0, char* p1, char* p2, uint p3, ulong p4);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal unsafe static extern void ReleaseNarrowBuffer(sbyte* p0);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal unsafe static extern int D3DXSaveSurfaceToFileInMemory(ID3DXBuffer** p0, _D3DXIMAGE_FILEFORMAT p1, IDirect3DSurface9* p2, tagPALETTEENTRY* p3, tagRECT* p4);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern HMONITOR__* MonitorFromWindow(WindowHandle* p0, uint p1);

    /// <summary>
    /// Native allocator that the array-allocation helpers below use for byte counts under 4096.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void* AllocateMemory(ulong p0);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void* AllocateBuffer(ulong p0);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void FreeBuffer(void* p0);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern uint timeGetTime();

    [DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal unsafe static extern void Sleep(uint p0);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern uint GetTickCount();

    [DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal unsafe static extern void __CxxUnregisterExceptionObject(void* p0, int p1);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int __CxxQueryExceptionSize();

    [DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int __CxxDetectRethrow(void* p0);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal unsafe static extern int __CxxRegisterExceptionObject(void* p0, void* p1);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void FreeSizedBuffer(void* p0, ulong p1);

    /// <summary>
    /// Native sized delete taking the pointer and its byte size. The managed overloads of the same
    /// name further down take a placement tag and do nothing.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void delete(void* p0, ulong p1);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void LeaveCriticalSection(_RTL_CRITICAL_SECTION* p0);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void EnterCriticalSection(_RTL_CRITICAL_SECTION* p0);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void DeleteCriticalSection(_RTL_CRITICAL_SECTION* p0);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal unsafe static extern void InitializeCriticalSection(_RTL_CRITICAL_SECTION* p0);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void OutputDebugStringW(char* p0);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int _vsnwprintf(char* p0, ulong p1, char* p2, sbyte* p3);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal unsafe static extern void* memmove(void* p0, void* p1, ulong p2);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal unsafe static extern int InflateRect(tagRECT* p0, int p1, int p2);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal unsafe static extern int OffsetRect(tagRECT* p0, int p1, int p2);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int CopyRect(tagRECT* p0, tagRECT* p1);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int _heapchk();

    [DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal unsafe static extern int D3DXCreateMeshFVF(uint p0, uint p1, uint p2, uint p3, IDirect3DDevice9* p4, ID3DXMesh** p5);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal unsafe static extern void CoTaskMemFree(void* p0);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void DeleteMediaType(_AMMediaType* p0);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal unsafe static extern int ReleaseDC(WindowHandle* p0, HDC__* p1);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern HDC__* GetDC(WindowHandle* p0);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int VariantClear(tagVARIANT* p0);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal unsafe static extern void VariantInit(tagVARIANT* p0);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int CoCreateInstance(_GUID* p0, IUnknown* p1, uint p2, _GUID* p3, void** p4);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal unsafe static extern void SysFreeString(char* p0);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal unsafe static extern int CLSIDFromString(char* p0, _GUID* p1);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal unsafe static extern int SafeArrayUnaccessData(tagSAFEARRAY* p0);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal unsafe static extern int SafeArrayAccessData(tagSAFEARRAY* p0, void** p1);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern SubgraphListState* ResetAllocatorState(SubgraphListState* p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal unsafe static extern void* ResizeBlock(NativeRecord07* p0, uint p1);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void SetCameraOsdFloat(CameraOSD* p0, float p1);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool IsCameraOsdFloatSet(CameraOSD* p0, float p1);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void SetCameraOsdEnabled(CameraOSD* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal unsafe static extern void SetCameraOsdVisible(CameraOSD* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern SceneState GetSceneState(CPlaneScene* p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal unsafe static extern void DisposeGraph(NGraph* p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal unsafe static extern int GetGraphStatus(NGraph* p0);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void SetGraphState(NGraph* p0, int p1);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal unsafe static extern int GetGraphMode(NGraph* p0);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int SetGraphMode(NGraph* p0, int p1);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal unsafe static extern int SetEvent(void* p0);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern NativeRecord07* AddGraphItem(NGraph* p0, NativeRecord07* p1, int p2);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal unsafe static extern void ClearGraph(NGraph* p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal unsafe static extern int StartGraph(NGraph* p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal unsafe static extern int StopGraph(NGraph* p0);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern NativeRecord07* RemoveGraphItem(NGraph* p0, NativeRecord07* p1);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int PauseGraph(NGraph* p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal unsafe static extern int ResumeGraph(NGraph* p0);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int GetGraphCount(NGraph* p0);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern NGraph* AttachGraphWindow(NGraph* p0, WindowHandle* p1, int p2);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal unsafe static extern int SetTextRendering(char* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int SetTextOutput(char* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int SetGlobalFlag([MarshalAs(UnmanagedType.U1)] bool p0);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int QueryPerformanceCounter(_LARGE_INTEGER* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal unsafe static extern int QueryPerformanceFrequency(_LARGE_INTEGER* p0);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int MessageBoxW(WindowHandle* p0, char* p1, char* p2, uint p3);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int SetAllocatorProperties(CBaseAllocator* p0, _AllocatorProperties* p1, _AllocatorProperties* p2);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int SetSamplePointer(CMediaSample* p0, byte* p1, int p2);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal unsafe static extern int GetSampleBuffer(CBaseAllocator* p0, IMediaSample** p1, long* p2, long* p3, uint p4);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal unsafe static extern CMediaSample* CreateSample(CMediaSample* p0, char* p1, CBaseAllocator* p2, int* p3, byte* p4, int p5);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int CommitAllocator(CBaseAllocator* p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal unsafe static extern int DecommitAllocator(CBaseAllocator* p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal unsafe static extern void FreeAllocator(CBaseAllocator* p0);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern CBaseAllocator* CreateAllocator(CBaseAllocator* p0, char* p1, IUnknown* p2, int* p3, int p4, int p5);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal unsafe static extern int QueryPinStatus(CBasePin* p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal unsafe static extern int SetInputAllocator(CBaseInputPin* p0, IMemAllocator* p1, int p2);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal unsafe static extern CRendererInputPin* CreateRendererPin(CRendererInputPin* p0, CBaseRenderer* p1, int* p2, char* p3);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal unsafe static extern int GetRendererStatus(CBaseVideoRenderer* p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal unsafe static extern int CheckRendererReady(CBaseVideoRenderer* p0);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int QueryRendererInterface(CBaseVideoRenderer* p0, _GUID* p1, void** p2);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal unsafe static extern int GetInterface(IUnknown* p0, void** p1);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal unsafe static extern CMediaType* AssignMediaType(CMediaType* p0, CMediaType* p1);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int CloseHandle(void* p0);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void ReleaseInputPin(CBaseInputPin* p0);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal unsafe static extern void* CreateEventW(_SECURITY_ATTRIBUTES* p0, int p1, int p2, char* p3);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void FreeMediaType(CMediaType* p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal unsafe static extern CMediaType* CreateMediaType(CMediaType* p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal unsafe static extern void DestroyRenderer(CBaseVideoRenderer* p0);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern CBaseVideoRenderer* CreateRenderer(CBaseVideoRenderer* p0, _GUID* p1, char* p2, IUnknown* p3, int* p4);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal unsafe static extern D3DXMATRIX* D3DXMatrixLookAtLH(D3DXMATRIX* p0, D3DXVECTOR3* p1, D3DXVECTOR3* p2, D3DXVECTOR3* p3);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal unsafe static extern D3DXMATRIX* D3DXMatrixRotationQuaternion(D3DXMATRIX* p0, D3DXQUATERNION* p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    internal unsafe static extern D3DXQUATERNION* D3DXQuaternionMultiply(D3DXQUATERNION* p0, D3DXQUATERNION* p1, D3DXQUATERNION* p2);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal unsafe static extern D3DXVECTOR3* D3DXVec3Normalize(D3DXVECTOR3* p0, D3DXVECTOR3* p1);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal unsafe static extern int D3DXCreateFontW(IDirect3DDevice9* p0, int p1, uint p2, uint p3, uint p4, int p5, uint p6, uint p7, uint p8, uint p9, char* p10, ID3DXFont** p11);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal unsafe static extern int IsWindowVisible(WindowHandle* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern int GetSystemMetrics(int p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    internal unsafe static extern int IsIconic(WindowHandle* p0);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal unsafe static extern void GetLocalTime(_SYSTEMTIME* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal unsafe static extern D3DXMATRIX* D3DXMatrixScaling(D3DXMATRIX* p0, float p1, float p2, float p3);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern D3DXMATRIX* D3DXMatrixRotationX(D3DXMATRIX* p0, float p1);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int SetRect(tagRECT* p0, int p1, int p2, int p3, int p4);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal unsafe static extern D3DXMATRIX* D3DXMatrixPerspectiveFovLH(D3DXMATRIX* p0, float p1, float p2, float p3, float p4);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern D3DXMATRIX* D3DXMatrixTranslation(D3DXMATRIX* p0, float p1, float p2, float p3);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal unsafe static extern D3DXMATRIX* D3DXMatrixOrthoOffCenterLH(D3DXMATRIX* p0, float p1, float p2, float p3, float p4, float p5, float p6);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern D3DXMATRIX* D3DXMatrixRotationY(D3DXMATRIX* p0, float p1);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal unsafe static extern int D3DXCreateSprite(IDirect3DDevice9* p0, ID3DXSprite** p1);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern HINSTANCE__* GetModuleHandleW(char* p0);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int FreeLibrary(HINSTANCE__* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal unsafe static extern HINSTANCE__* LoadLibraryW(char* p0);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal unsafe static extern int MessageBoxA(WindowHandle* p0, sbyte* p1, sbyte* p2, uint p3);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern IDirect3D9* Direct3DCreate9(uint p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal unsafe static extern int GetVersionExW(_OSVERSIONINFOW* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal unsafe static extern int D3DXCreateTextureFromResourceW(IDirect3DDevice9* p0, HINSTANCE__* p1, char* p2, IDirect3DTexture9** p3);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int EqualRect(tagRECT* p0, tagRECT* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal unsafe static extern int GetClipBox(HDC__* p0, tagRECT* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal unsafe static extern int GetClientRect(WindowHandle* p0, tagRECT* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal unsafe static extern int IsWindow(WindowHandle* p0);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal unsafe static extern int DeleteTimerQueueTimer(void* p0, void* p1, void* p2);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern uint timeKillEvent(uint p0);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal unsafe static extern void* LocalFree(void* p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    internal unsafe static extern int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void** __current_exception_context();

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    internal static extern void terminate();

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    internal unsafe static extern void** __current_exception();

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void* _getFiberPtrId();

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    internal static extern void _cexit();

    [DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void abort();

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void __security_init_cookie();

    /// <summary>
    /// Ignores both arguments and returns 0 (success) without keeping the notify interface, so
    /// nothing is ever called back through it.
    /// </summary>
    internal unsafe static int AcceptSurfaceNotify(CAllocator* a, IVMRSurfaceAllocatorNotify9* lpIVMRSurfAllocNotify)
    {
        return 0;
    }

    /// <summary>
    /// Ignores the allocator and the user id and returns 0.
    /// </summary>
    internal unsafe static int GetAllocatorUserId(CAllocator* a, ulong dwUserID)
    {
        return 0;
    }

    /// <summary>
    /// Always returns a negative HRESULT and never writes to rect, so callers that test for success
    /// (&gt;= 0) take their failure path.
    /// </summary>
    internal unsafe static int GetAllocatorRect(CAllocator* a, tagRECT* rect)
    {
        return -2147467259;
    }

    /// <summary>
    /// Reinterprets the first 8 bytes of the record as a pointer and returns it, so the record's
    /// leading field must be pointer-sized. The Get...Pointer and Get...Handle helpers below follow
    /// the same pattern. The Get...Slot helpers instead return the address of that field, so a
    /// caller can write a new pointer into it, and the Clear... helpers zero it.
    /// </summary>
    internal unsafe static NativeRecord50* GetStoredPointer(NativeRecord02* a)
    {
        return (NativeRecord50*)*(long*)a;
    }

    /// <summary>
    /// Hands the whole cleanup of the pointer vector to TidyPointerVector.
    /// </summary>
    internal unsafe static void ReleaseStorage(PointerVector* a)
    {
        TidyPointerVector(a);
    }

    /// <summary>
    /// Reads the record's leading pointer field as a video-source pointer.
    /// </summary>
    internal unsafe static CAllocator.MultiVMR9_VideoSource* GetVideoSourcePointer(NativeRecord01* a)
    {
        return (CAllocator.MultiVMR9_VideoSource*)*(long*)a;
    }

    /// <summary>
    /// Reads the same leading field as GetVideoSourcePointer under a different record type, so both
    /// return the same address for the same record.
    /// </summary>
    internal unsafe static NativeRecord49* GetVideoSourceHandle(NativeRecord01* a)
    {
        return (NativeRecord49*)*(long*)a;
    }

    /// <summary>
    /// Reads the leading field as the render-engine interface pointer.
    /// </summary>
    internal unsafe static IMultiVMR9RenderEngine* GetRenderEnginePointer(NativeRecord39* a)
    {
        return (IMultiVMR9RenderEngine*)*(long*)a;
    }

    /// <summary>
    /// Same address as GetRenderEnginePointer, typed as a different record.
    /// </summary>
    internal unsafe static NativeRecord69* GetRenderEngineHandle(NativeRecord39* a)
    {
        return (NativeRecord69*)*(long*)a;
    }

    /// <summary>
    /// Returns the field's own address, so a caller can store an interface pointer into the record,
    /// for example as the output argument of a creation call.
    /// </summary>
    internal unsafe static IMultiVMR9RenderEngine** GetRenderEngineSlot(NativeRecord39* a)
    {
        return (IMultiVMR9RenderEngine**)a;
    }

    /// <summary>
    /// Reads the leading field as the scene pointer.
    /// </summary>
    internal unsafe static CPlaneScene* GetScenePointer(NativeRecord06* a)
    {
        return (CPlaneScene*)*(long*)a;
    }

    /// <summary>
    /// Same address as GetScenePointer, viewed as another record type.
    /// </summary>
    internal unsafe static NativeRecord52* GetSceneHandle(NativeRecord06* a)
    {
        return (NativeRecord52*)*(long*)a;
    }

    /// <summary>
    /// Hands buffer-vector cleanup to TidyBufferVector.
    /// </summary>
    internal unsafe static void ReleaseBufferStorage(BufferVector* a)
    {
        TidyBufferVector(a);
    }

    /// <summary>
    /// Reads the leading field as the start of the array.
    /// </summary>
    internal unsafe static NativeRecord53* GetArrayPointer(NativeRecord07* a)
    {
        return (NativeRecord53*)*(long*)a;
    }

    /// <summary>
    /// Reads the leading field as the surface-allocator notify interface.
    /// </summary>
    internal unsafe static IVMRSurfaceAllocatorNotify9* GetNotifyPointer(NativeRecord46* a)
    {
        return (IVMRSurfaceAllocatorNotify9*)*(long*)a;
    }

    internal unsafe static NativeRecord71* GetNotifyHandle(NativeRecord46* a)
    {
        return (NativeRecord71*)*(long*)a;
    }

    /// <summary>
    /// Address of the notify pointer field, so a caller can write to it.
    /// </summary>
    internal unsafe static IVMRSurfaceAllocatorNotify9** GetNotifySlot(NativeRecord46* a)
    {
        return (IVMRSurfaceAllocatorNotify9**)a;
    }

    /// <summary>
    /// Reads the leading field as the item pointer.
    /// </summary>
    internal unsafe static NativeRecord65* GetItemPointer(NativeRecord32* a)
    {
        return (NativeRecord65*)*(long*)a;
    }

    internal unsafe static NativeRecord67* GetControlPointer(NativeRecord34* a)
    {
        return (NativeRecord67*)*(long*)a;
    }

    /// <summary>
    /// Address of the media-control pointer field, so it can be filled in place.
    /// </summary>
    internal unsafe static IMediaControl** GetControlSlot(NativeRecord34* a)
    {
        return (IMediaControl**)a;
    }

    /// <summary>
    /// Address of the Direct3D object field, usable as the destination when the object is created.
    /// </summary>
    internal unsafe static IDirect3D9** GetDirect3DSlot(NativeRecord20* a)
    {
        return (IDirect3D9**)a;
    }

    internal unsafe static NativeRecord62* GetTexturePointer(NativeRecord25* a)
    {
        return (NativeRecord62*)*(long*)a;
    }

    /// <summary>
    /// Address of the texture pointer field, usable as the output argument of a texture-creation
    /// call.
    /// </summary>
    internal unsafe static IDirect3DTexture9** GetTextureSlot(NativeRecord25* a)
    {
        return (IDirect3DTexture9**)a;
    }

    internal unsafe static IDirect3DSurface9* GetSurfacePointer(NativeRecord24* a)
    {
        return (IDirect3DSurface9*)*(long*)a;
    }

    /// <summary>
    /// Address of the surface pointer field, for writing a surface into the record.
    /// </summary>
    internal unsafe static IDirect3DSurface9** GetSurfaceSlot(NativeRecord24* a)
    {
        return (IDirect3DSurface9**)a;
    }

    /// <summary>
    /// Reads the leading field as the device interface.
    /// </summary>
    internal unsafe static IDirect3DDevice9* GetDeviceInterface(NativeRecord22* a)
    {
        return (IDirect3DDevice9*)*(long*)a;
    }

    internal unsafe static NativeRecord60* GetDevicePointer(NativeRecord22* a)
    {
        return (NativeRecord60*)*(long*)a;
    }

    /// <summary>
    /// Address of the device pointer field, so a created device can be written into the record.
    /// </summary>
    internal unsafe static IDirect3DDevice9** GetDeviceSlot(NativeRecord22* a)
    {
        return (IDirect3DDevice9**)a;
    }

    /// <summary>
    /// Largest element count for 8-byte elements: ulong.MaxValue / 8 = 2305843009213693951, so
    /// count * 8 cannot wrap.
    /// </summary>
    internal unsafe static ulong GetMaxStorageSize(PointerVector* a)
    {
        return 2305843009213693951uL;
    }

    /// <summary>
    /// Turns an element count into a byte count at 8 bytes per element and picks an allocator by
    /// size. Counts above the cap call ThrowBadArrayLength before the multiplication could wrap.
    /// Example: count 100 gives 800 bytes and goes to AllocateMemory; count 512 gives exactly 4096
    /// and goes to AllocateLargeBlock, because the test is strictly below 4096. Count 0 returns
    /// null without allocating.
    /// </summary>
    internal unsafe static NativeRecord01* AllocateAddressArray(PointerAllocator* a, ulong _Count)
    {
        if (_Count > 2305843009213693951)
        {
            ThrowBadArrayLength();
        }

        ulong num = _Count * 8;
        void* result;
        if (num != 0L)
        {
            result = ((num < 4096) ? AllocateMemory(num) : AllocateLargeBlock(num));
        }
        else
        {
            result = null;
        }

        return (NativeRecord01*)result;
    }

    /// <summary>
    /// Returns long.MaxValue as a fixed upper bound.
    /// </summary>
    internal static long GetMaxLongValue()
    {
        return long.MaxValue;
    }

    /// <summary>
    /// Compares the two values as unsigned 64-bit numbers and returns a pointer to the larger one,
    /// not the value itself. On a tie it returns _Left. Example: 3 and 9 give _Right; 5 and 5 give
    /// _Left.
    /// </summary>
    internal unsafe static ulong* SelectLargerValue(ulong* _Left, ulong* _Right)
    {
        ulong* result = ((ulong)(*(long*)_Left) < (ulong)(*(long*)_Right) ? _Right : _Left);
        return result;
    }

    /// <summary>
    /// Empty body: there is no container state to reset.
    /// </summary>
    internal unsafe static void ResetContainerBase(_Container_base0* a)
    {
    }

    /// <summary>
    /// Empty body: neither the container nor the allocator is touched.
    /// </summary>
    internal unsafe static void ResetContainerAllocator(_Container_base0* a, _Fake_allocator* A_0)
    {
    }

    /// <summary>
    /// Leaves the critical section whose address AcquireAutoLock stored in the lock object's first
    /// 8 bytes. It is only meaningful after a matching AcquireAutoLock on the same object and
    /// thread.
    /// </summary>
    internal unsafe static void ReleaseAutoLock(CAutoLock* a)
    {
        LeaveCriticalSection((_RTL_CRITICAL_SECTION*)*(long*)a);
    }

    /// <summary>
    /// Stores the lock's address in the first field before entering, so that ReleaseAutoLock can
    /// find it later. The CCritSec address is passed directly as the critical section, so the
    /// section must sit at offset 0 and must already have been set up by
    /// InitializeCriticalSectionWrapper. The call blocks until the section is free.
    /// </summary>
    internal unsafe static CAutoLock* AcquireAutoLock(CAutoLock* a, CCritSec* plock)
    {
        *(long*)a = (long)plock;
        EnterCriticalSection((_RTL_CRITICAL_SECTION*)(nint)plock);
        return a;
    }


    /// <summary>
    /// Deletes the section in place. It must run only after every AcquireAutoLock on it has been
    /// released, and never before InitializeCriticalSectionWrapper.
    /// </summary>
    internal unsafe static void DestroyCriticalSection(CCritSec* a)
    {
        DeleteCriticalSection((_RTL_CRITICAL_SECTION*)(nint)a);
    }

    /// <summary>
    /// Initializes the section at the CCritSec address and returns the same pointer so the call can
    /// be chained. This must precede any AcquireAutoLock on it.
    /// </summary>
    internal unsafe static CCritSec* InitializeCriticalSectionWrapper(CCritSec* a)
    {
        InitializeCriticalSection((_RTL_CRITICAL_SECTION*)(nint)a);
        return a;
    }

    /// <summary>
    /// Wraps an angle in radians by 2π and stores it in the first float of the view. Modulo keeps
    /// the sign of its first argument, so a negative remainder gets 2π added to it. Example: 7.0
    /// gives 0.716815, while -1.0 gives Modulo -1.0, plus 6.2831855, which is 5.2831855. Modulo
    /// works in millionths, so any precision finer than 1e-6 is dropped.
    /// </summary>
    internal unsafe static void SetWrappedAngle(FisheyeView* a, float value)
    {
        if (value < 0f)
        {
            *(float*)a = (float)(Modulo(value, 6.2831854820251465) + 6.2831854820251465);
        }
        else
        {
            *(float*)a = (float)Modulo(value, 6.2831854820251465);
        }
    }

    /// <summary>
    /// Resets the 20 OSD items, indices 0 through 19, one at a time through ResetCameraOsdItem.
    /// </summary>
    internal unsafe static void ResetCameraOsd(CameraOSD* a)
    {
        int num = 0;
        do
        {
            ResetCameraOsdItem(a, num);
            num++;
        }
        while (num < 20);
    }

    /// <summary>
    /// Writes the mode as an int into the first field and then calls UpdateRectLayout. Changing the
    /// field without that call would leave the layout computed for the old mode.
    /// </summary>
    internal unsafe static void SetRectMode(D3dRect* a, D3dRectMode mode)
    {
        *(int*)a = (int)mode;
        UpdateRectLayout(a);
    }

    /// <summary>
    /// Never reads pszDest and only checks the counts. It returns 0 when 1 &lt;= cchDest &lt;=
    /// cchMax, and a negative HRESULT otherwise. Example: cchDest 0 fails, 260 with cchMax 260
    /// passes, and 261 fails.
    /// </summary>
    internal unsafe static int ValidateBufferSize(char* pszDest, ulong cchDest, ulong cchMax)
    {
        int num = 0;
        if (cchDest == 0L || cchDest > cchMax)
        {
            num = -2147024809;
        }

        return num;
    }

    /// <summary>
    /// Uses the one flag for all three boolean arguments of the five-argument overload.
    /// </summary>
    internal unsafe static int SetTextBoxLine(CD3dTextBox* a, int line, [MarshalAs(UnmanagedType.U1)] bool show)
    {
        return SetTextBoxLine(a, line, show, show, show);
    }

    /// <summary>
    /// Writes the flag into the text box's first byte and always returns 0.
    /// </summary>
    internal unsafe static int SetTextBoxVisible(CD3dTextBox* a, [MarshalAs(UnmanagedType.U1)] bool val)
    {
        *(bool*)a = val;
        return 0;
    }

    /// <summary>
    /// Hands cleanup of the line-text vector to TidyLineTextVector.
    /// </summary>
    internal unsafe static void ReleaseTextStorage(LineTextVector* a)
    {
        TidyLineTextVector(a);
    }

    /// <summary>
    /// Empty body: nothing to reset.
    /// </summary>
    internal unsafe static void ResetTextStorage(LineTextStorage* a)
    {
    }

    /// <summary>
    /// ulong.MaxValue / 1028 = 17944303573647423, the most 1028-byte LineText elements whose byte
    /// size still fits in a ulong.
    /// </summary>
    internal unsafe static ulong GetMaxTextCount(LineTextVector* a)
    {
        return 17944303573647423uL;
    }

    /// <summary>
    /// Same scheme as AllocateAddressArray, but at 1028 bytes per element. Example: count 3 gives
    /// 3084 bytes and uses AllocateMemory, while count 4 gives 4112 bytes and uses
    /// AllocateLargeBlock. Count 0 returns null.
    /// </summary>
    internal unsafe static LineText* AllocateLineTextArray(LineTextAllocator* a, ulong _Count)
    {
        if (_Count > 17944303573647423L)
        {
            ThrowBadArrayLength();
        }

        ulong num = _Count * 1028;
        void* result;
        if (num != 0L)
        {
            result = ((num < 4096) ? AllocateMemory(num) : AllocateLargeBlock(num));
        }
        else
        {
            result = null;
        }

        return (LineText*)result;
    }

    /// <summary>
    /// Constant result, independent of the object's contents.
    /// </summary>
    internal unsafe static DrawingObjectType GetDrawingObjectType(DORectangle* a)
    {
        return DrawingObjectType.DORECTANGLE;
    }

    internal unsafe static void ResetDrawingStorage(DrawingObjectStorage* a)
    {
    }

    /// <summary>
    /// ulong.MaxValue / 532 = 34674330965619457, the most 532-byte FilterInfo elements whose byte
    /// size still fits in a ulong.
    /// </summary>
    internal unsafe static ulong GetMaxFilterCount(FilterInfoVector* a)
    {
        return 34674330965619457uL;
    }

    /// <summary>
    /// Same scheme at 532 bytes per FilterInfo. Example: count 7 gives 3724 bytes and uses
    /// AllocateMemory; count 8 gives 4256 bytes and uses AllocateLargeBlock. Counts over the cap
    /// call ThrowBadArrayLength first.
    /// </summary>
    internal unsafe static FilterInfo* AllocateFilterInfoArray(FilterInfoAllocator* a, ulong _Count)
    {
        if (_Count > 34674330965619457L)
        {
            ThrowBadArrayLength();
        }

        ulong num = _Count * 532;
        void* result;
        if (num != 0L)
        {
            result = ((num < 4096) ? AllocateMemory(num) : AllocateLargeBlock(num));
        }
        else
        {
            result = null;
        }

        return (FilterInfo*)result;
    }

    /// <summary>
    /// Hands cleanup of the filter-info vector to TidyFilterInfoVector.
    /// </summary>
    internal unsafe static void ReleaseFilterStorage(FilterInfoVector* a)
    {
        TidyFilterInfoVector(a);
    }

    /// <summary>
    /// Reads the leading field as the allocator pointer.
    /// </summary>
    internal unsafe static CAllocator* GetAllocatorPointer(NativeRecord02* a)
    {
        return (CAllocator*)*(long*)a;
    }

    /// <summary>
    /// Zeroes the leading pointer field and returns the same record so the call can be chained. The
    /// pointed-to engine is not released here.
    /// </summary>
    internal unsafe static NativeRecord39* ClearRenderEngineSlot(NativeRecord39* a)
    {
        *(long*)a = 0L;
        return a;
    }

    internal unsafe static CVMR9Subgraph* GetSubgraphPointer(NativeRecord07* a)
    {
        return (CVMR9Subgraph*)*(long*)a;
    }

    internal unsafe static IMultiVMR9Allocator* GetMultiAllocatorPointer(NativeRecord38* a)
    {
        return (IMultiVMR9Allocator*)*(long*)a;
    }

    internal unsafe static IMultiVMR9Allocator** GetMultiAllocatorSlot(NativeRecord38* a)
    {
        return (IMultiVMR9Allocator**)a;
    }

    /// <summary>
    /// Zeroes the allocator pointer field without releasing what it pointed to, and returns the
    /// record.
    /// </summary>
    internal unsafe static NativeRecord38* ClearMultiAllocatorSlot(NativeRecord38* a)
    {
        *(long*)a = 0L;
        return a;
    }

    /// <summary>
    /// The tag argument only selects this overload and is not read. The storage is reset through
    /// ResetAllocatorState and returned.
    /// </summary>
    internal unsafe static SubgraphListStorage* InitializeZeroedStorage(SubgraphListStorage* a, _Zero_then_variadic_args_t A_0)
    {
        ResetAllocatorState((SubgraphListState*)a);
        return a;
    }

    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    internal unsafe static NativeRecord07* ForwardArrayPointer(NativeRecord07* _Arg)
    {
        return _Arg;
    }

    internal unsafe static NativeRecord07* ForwardPointer(NativeRecord07* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Dereferences the count and forwards it to AllocateArrayStorage, so the 8-byte cap and the
    /// size-based allocator choice apply.
    /// </summary>
    internal unsafe static NativeRecord07* AllocateFromAllocator(SubgraphAllocator* _Al, ulong* _Count)
    {
        return AllocateArrayStorage(_Al, (ulong)(*(long*)_Count));
    }

    /// <summary>
    /// Reinterprets the storage as its allocator; the pointer value is not changed.
    /// </summary>
    internal unsafe static SubgraphAllocator* CastToAllocator(SubgraphListStorage* a)
    {
        return (SubgraphAllocator*)a;
    }

    /// <summary>
    /// The same 8-byte-element cap as GetMaxStorageSize, ulong.MaxValue / 8.
    /// </summary>
    internal unsafe static ulong GetAllocatorMaxSize(SubgraphAllocator* A_0)
    {
        return 2305843009213693951uL;
    }

    /// <summary>
    /// Identical sizing to AllocateAddressArray: 8 bytes per element, ThrowBadArrayLength above the
    /// cap, AllocateMemory below 4096 bytes, AllocateLargeBlock otherwise, and null for 0.
    /// </summary>
    internal unsafe static NativeRecord07* AllocateArrayStorage(SubgraphAllocator* a, ulong _Count)
    {
        if (_Count > 2305843009213693951)
        {
            ThrowBadArrayLength();
        }

        ulong num = _Count * 8;
        void* result;
        if (num != 0L)
        {
            result = ((num < 4096) ? AllocateMemory(num) : AllocateLargeBlock(num));
        }
        else
        {
            result = null;
        }

        return (NativeRecord07*)result;
    }

    internal unsafe static SubgraphAllocator* CastToAllocatorBase(SubgraphListStorage* a)
    {
        return (SubgraphAllocator*)a;
    }

    /// <summary>
    /// Releases the pin through the base input-pin routine, after treating the video pin as a base
    /// pin.
    /// </summary>
    internal unsafe static void ReleaseVideoInputPin(CVideoInputPin* a)
    {
        ReleaseInputPin((CBaseInputPin*)a);
    }

    internal unsafe static void ReleaseRendererInputPin(CRendererInputPin* a)
    {
        ReleaseInputPin((CBaseInputPin*)a);
    }

    /// <summary>
    /// Ignores the event code and both parameters and returns 0.
    /// </summary>
    internal unsafe static int HandleRendererEvent(CNVRenderer* a, int EventCode, long Param1, long Param2)
    {
        return 0;
    }

    /// <summary>
    /// Forwards to the base renderer's readiness check.
    /// </summary>
    internal unsafe static int GetRendererReadyStatus(CNVRenderer* a)
    {
        return CheckRendererReady((CBaseVideoRenderer*)a);
    }

    /// <summary>
    /// Forwards to the base renderer's status routine.
    /// </summary>
    internal unsafe static int GetRendererState(CNVRenderer* a)
    {
        return GetRendererStatus((CBaseVideoRenderer*)a);
    }

    /// <summary>
    /// Collapses every non-negative status from the base pin to 0 and passes negative failure codes
    /// through unchanged. Example: 1 becomes 0, and a negative result is returned as is.
    /// </summary>
    internal unsafe static int SetVideoInputAllocator(CVideoInputPin* a, IMemAllocator* pAllocator, int bReadOnly)
    {
        int num = SetInputAllocator((CBaseInputPin*)a, pAllocator, bReadOnly);
        int result;
        if (num >= 0)
        {
            result = 0;
        }
        else
        {
            result = num;
        }

        return result;
    }

    /// <summary>
    /// Forwards to the base pin's status query.
    /// </summary>
    internal unsafe static int QueryVideoPinStatus(CVideoInputPin* a)
    {
        return QueryPinStatus((CBasePin*)a);
    }

    /// <summary>
    /// Forwards both property structures to the base allocator unchanged.
    /// </summary>
    internal unsafe static int SetTextureAllocatorProperties(CTextureAllocator* a, _AllocatorProperties* pRequest, _AllocatorProperties* pActual)
    {
        return SetAllocatorProperties((CBaseAllocator*)a, pRequest, pActual);
    }

    /// <summary>
    /// Always uses the wide-character MessageBoxW.
    /// </summary>
    internal unsafe static int MessageBox(WindowHandle* hWnd, char* lpText, char* lpCaption, uint uType)
    {
        return MessageBoxW(hWnd, lpText, lpCaption, uType);
    }

    /// <summary>
    /// Turns IsEqualGUID's int result into a bool: any nonzero value gives true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool AreGuidsEqual(_GUID* guidOne, _GUID* guidOther)
    {
        int num;
        if (IsEqualGUID(guidOne, guidOther) == 0)
        {
            num = 0;
        }
        else
        {
            num = 1;
        }

        return (byte)num != 0;
    }

    /// <summary>
    /// Ignores the lock and returns 0.
    /// </summary>
    internal unsafe static int SetSceneLock(CPlaneScene* a, CCritSec* pLock)
    {
        return 0;
    }

    /// <summary>
    /// Returns 0 without writing through pTexture, so the caller's texture pointer keeps whatever
    /// value it had.
    /// </summary>
    internal unsafe static int GetSceneTexture(CPlaneScene* a, IDirect3DTexture9** pTexture)
    {
        return 0;
    }

    /// <summary>
    /// Always returns the same negative HRESULT, whatever the scene's state.
    /// </summary>
    internal unsafe static int GetSceneError(CPlaneScene* a)
    {
        return -2147467259;
    }

    /// <summary>
    /// Zeroes the leading field and returns the record for chaining.
    /// </summary>
    internal unsafe static NativeRecord04* ClearStorageHandle(NativeRecord04* a)
    {
        *(long*)a = 0L;
        return a;
    }

    /// <summary>
    /// Placement-delete counterpart with an empty body: placement allocation owns no memory, so
    /// there is nothing to free.
    /// </summary>
    internal unsafe static void delete(void* A_0, void* A_1, NativePlacement.__clr_placement_new_t A_2)
    {
    }

    /// <summary>
    /// Scales both arguments by 1,000,000, truncates them to int, takes the integer remainder and
    /// scales back. The result has the sign of a. Example: Modulo(7.0, 6.2831854820251465) gives
    /// 7000000 % 6283185 = 716815, which is 0.716815. Modulo(-1.0, same b) gives -1.0.
    /// </summary>
    internal static double Modulo(double a, double b)
    {
        return (int)(a * 1000000.0) % (int)(b * 1000000.0) / 1000000.0;
    }

    /// <summary>
    /// Puts alpha in the top byte and keeps the low 24 bits of valueRGB. Example: alpha 0x80 with
    /// 0xFF123456 gives 0x80123456.
    /// </summary>
    internal static uint CombineAlphaColor(byte alpha, uint valueRGB)
    {
        return ((uint)alpha << 24) | (valueRGB & 0xFFFFFF);
    }

    /// <summary>
    /// Adds value to each of the three low bytes, clamping each at 255, and keeps the top byte as
    /// it is. Example: 0x80F01010 with 0x20 gives 0x80FF3030, because 0xF0 + 0x20 = 0x110 is
    /// clamped to 0xFF.
    /// </summary>
    internal static uint BrightenColor(uint color, byte value)
    {
        uint num = ((color >> 8) & byte.MaxValue) + value;
        uint num2 = ((num > 255) ? 255 : num) & byte.MaxValue;
        uint num3 = ((color >> 16) & byte.MaxValue) + value;
        uint num4 = ((num3 > 255) ? 255 : num3) & byte.MaxValue;
        uint num5 = (color & byte.MaxValue) + value;
        uint num6 = (num5 <= 255) ? num5 : 255u;
        return (num4 << 8 | num2) << 8 | (color & 0xFF000000u) | (num6 & byte.MaxValue);
    }

    /// <summary>
    /// Subtracts value from each of the three low bytes, clamping each at 0, and keeps the top
    /// byte. Example: 0x80102030 with 0x20 gives 0x80000010.
    /// </summary>
    internal static uint DarkenColor(uint color, byte value)
    {
        int num = ((int)(color >> 8) & 0xFF) - value;
        int num2 = num >= 0 ? num : 0;
        int num3 = ((int)(color >> 16) & 0xFF) - value;
        int num4 = num3 >= 0 ? num3 : 0;
        int num5 = (int)(color & 0xFF) - value;
        int num6 = num5 >= 0 ? num5 : 0;
        return (uint)((((num4 & 0xFF) << 8) | (num2 & 0xFF)) << 8) | (color & 0xFF000000u) | (uint)(num6 & 0xFF);
    }

    /// <summary>
    /// Always asks QuerySubgraphStatus with its flag set to true.
    /// </summary>
    internal unsafe static int GetSubgraphStatus(CVMR9Subgraph* a)
    {
        return QuerySubgraphStatus(a, true);
    }

    /// <summary>
    /// Managed placement-delete counterpart with an empty body.
    /// </summary>
    internal unsafe static void delete(void* A_0, void* A_1, ManagedPlacement.__clr_placement_new_t A_2)
    {
    }

    /// <summary>
    /// Wraps both the primary and the nested exception, so neither is lost when cleanup after a
    /// load failure also fails.
    /// </summary>
    internal static void ThrowNestedLoadFailure(Exception? innerException, Exception? nestedException)
    {
        throw new ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
    }

    /// <summary>
    /// Throws a ModuleLoadException carrying only the message.
    /// </summary>
    internal static void ThrowModuleLoadFailure(string? errorMessage)
    {
        throw new ModuleLoadException(errorMessage);
    }

    /// <summary>
    /// Throws a ModuleLoadException carrying the message and the exception that caused it.
    /// </summary>
    internal static void ThrowModuleLoadFailureWithInner(string? errorMessage, Exception? innerException)
    {
        throw new ModuleLoadException(errorMessage, innerException);
    }

    /// <summary>
    /// Adds the handler to ModuleUninitializer's handler list. FailUnloadRegistration registers
    /// OnModuleUnloading this way.
    /// </summary>
    internal static void RegisterUnloadHandler(EventHandler handler)
    {
        ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
    }

    /// <summary>
    /// Returns false when __scrt_native_dllmain_reason is 0 or 1, and true for any other value.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool __scrt_is_safe_for_managed_code()
    {
        uint num = __scrt_native_dllmain_reason;
        if (num == 0 || num == 1)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Ignores the cookie and always returns 0.
    /// </summary>
    [SecuritySafeCritical]
    internal unsafe static int KeepCookieAlive(void* cookie)
    {
        GC.KeepAlive(int.MaxValue);
        return 0;
    }

    /// <summary>
    /// Because &amp;&amp; binds tighter than ||, this is true in two cases: the DLL is loaded but
    /// DllInitialized is false, or native startup is pending, NativeInitialized is false and
    /// __scrt_current_native_startup_state is 0.
    /// </summary>
    [SecuritySafeCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ShouldRunStartupCleanup()
    {
        bool num = (IsDllLoaded() && !DllInitialized) || (IsNativeStartupPending() && !NativeInitialized && (int)__scrt_current_native_startup_state == 0);
        return num;
    }

    /// <summary>
    /// Reads ModuleInitialized, not the StartupComplete field.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsStartupComplete()
    {
        return ModuleInitialized;
    }

    /// <summary>
    /// Turns OnModuleUnloading off until UninitializeEnabled is set again.
    /// </summary>
    internal static void ResetUninitializeEnabled()
    {
        UninitializeEnabled = 0;
    }

    /// <summary>
    /// Re-arms the once-flag, so a later OnModuleUnloading can run its work again.
    /// </summary>
    internal static void ResetShutdownStarted()
    {
        ShutdownStarted = 0;
    }

    internal static void ResetStartupComplete()
    {
        StartupComplete = false;
    }

    internal static void ResetLoadProgress()
    {
        LoadProgress = (Progress)0;
    }

    internal static void ResetAppDomainProgress()
    {
        AppDomainProgress = (Progress)0;
    }

    internal static void ResetUnloadProgress()
    {
        UnloadProgress = (Progress)0;
    }

    internal static void ResetExitProgress()
    {
        ExitProgress = (Progress)0;
    }

    /// <summary>
    /// Stores the message before the step, so a failure thrown from InitializeDefaultAppDomain and
    /// caught by code that reads GetFailureMessage, such as LoadModuleOrFail, is reported with this
    /// step's text.
    /// </summary>
    [SecuritySafeCritical]
    internal unsafe static void FailAppDomainInitialization(LanguageSupport* a)
    {
        SetFailureMessage((ManagedHandleSlot*)a, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
        InitializeDefaultAppDomain();
    }

    /// <summary>
    /// Sets the message before registering the handler, so a failure during registration is
    /// reported as an unload-registration failure.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static void FailUnloadRegistration(LanguageSupport* a)
    {
        SetFailureMessage((ManagedHandleSlot*)a, "The C++ module failed to load during registration for the unload events.\n");
        RegisterUnloadHandler(OnModuleUnloading);
    }

    [SecurityCritical]
    internal static void RunAppExitCallback()
    {
        _app_exit_callback();
    }

    /// <summary>
    /// Runs the exit callback first and clears DllInitialized. Only when this module owns native
    /// startup does it also call _cexit, return the startup state to uninitialized and give up
    /// ownership. NativeInitialized is cleared in both cases. The cookie is not read, and the
    /// result is always 0.
    /// </summary>
    [SecurityCritical]
    internal unsafe static int RunModuleUninitialize(void* cookie)
    {
        _exit_callback();
        DllInitialized = false;
        if (NativeStartupOwned)
        {
            _cexit();
            __scrt_current_native_startup_state = __scrt_native_startup_state.uninitialized;
            NativeStartupOwned = false;
        }

        NativeInitialized = false;
        return 0;
    }

    [SecurityCritical]
    [PrePrepareMethod]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal static void OnModuleUnloading(object? _, EventArgs? __)
    {
        // Does the work only when uninitialization is enabled and this caller is the first to swap
        // ShutdownStarted from 0 to 1, so concurrent or repeated unload events run it at most
        // once.
        if (UninitializeEnabled != 0 && Interlocked.Exchange(ref ShutdownStarted, 1) == 0)
        {
            // The decrement is taken before the app-exit callback runs, but the default domain is
            // torn down only after it. Example: a count of 2 drops to 1 and only the callback
            // runs; a count of 1 drops to 0 and UninitializeDefaultDomain follows.
            bool flag = Interlocked.Decrement(ref AppDomainCount) == 0;
            RunAppExitCallback();
            if (flag)
            {
                UninitializeDefaultDomain();
            }
        }
    }

    /// <summary>
    /// Undoes LoadModuleOrFail's AppDomainCount increment after a failed load, running the same
    /// callback-then-teardown sequence as OnModuleUnloading but without the ShutdownStarted gate.
    /// Any exception during this cleanup is rethrown as a nested-load failure that keeps the
    /// original exception.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal unsafe static void ReleaseAfterFailure(LanguageSupport* a, Exception? innerException)
    {
        try
        {
            bool flag = Interlocked.Decrement(ref AppDomainCount) == 0;
            RunAppExitCallback();
            if (flag)
            {
                UninitializeDefaultDomain();
            }
        }
        catch (Exception ex)
        {
            ThrowNestedLoadFailure(innerException, ex);
        }
        catch
        {
            // Covers thrown objects that are not Exception; no nested exception object is
            // available, so null is passed.
            ThrowNestedLoadFailure(innerException, null);
        }
    }

    /// <summary>
    /// Allocates the GCHandle slot that SetFailureMessage and GetFailureMessage use. It must come
    /// before them and be paired with ReleaseLanguageSupport.
    /// </summary>
    [SecurityCritical]
    internal unsafe static LanguageSupport* AcquireLanguageSupport(LanguageSupport* a)
    {
        AllocateFailureHandle((ManagedHandleSlot*)a);
        return a;
    }

    /// <summary>
    /// Frees the GCHandle slot and zeroes it. The message calls must not be used on this object
    /// afterwards.
    /// </summary>
    [SecurityCritical]
    internal unsafe static void ReleaseLanguageSupport(LanguageSupport* a)
    {
        FreeFailureHandle((ManagedHandleSlot*)a);
    }

    /// <summary>
    /// Sets the generic failure message, counts this appdomain, then runs InitializeModule. On any
    /// failure it rolls the count back, but only if the increment happened, and throws a
    /// ModuleLoadException with the message set most recently by the failing step.
    /// </summary>
    [SecurityCritical]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [DebuggerStepThrough]
    internal unsafe static void LoadModuleOrFail(LanguageSupport* a)
    {
        bool flag = false;
        // The increment and the flag are set inside a finally of an empty try, under a constrained
        // region. The finally is not interrupted partway, so the flag always matches whether the
        // count was raised.
        RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            SetFailureMessage((ManagedHandleSlot*)a, "The C++ module failed to load.\n");
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
            }
            finally
            {
                Interlocked.Increment(ref AppDomainCount);
                flag = true;
            }

            InitializeModule(a);
        }
        catch (Exception innerException)
        {
            if (flag)
            {
                ReleaseAfterFailure(a, innerException);
            }

            // Reads the message after any rollback, so it still holds whatever the last step
            // stored before it threw.
            ThrowModuleLoadFailureWithInner(GetFailureMessage((ManagedHandleSlot*)a), innerException);
        }
        catch
        {
            if (flag)
            {
                ReleaseAfterFailure(a, null);
            }

            ThrowModuleLoadFailureWithInner(GetFailureMessage((ManagedHandleSlot*)a), null);
        }
    }

    /// <summary>
    /// Returns the handle's target as a string. Right after AllocateFailureHandle the target is
    /// null, so null is returned until SetFailureMessage runs.
    /// </summary>
    [SecuritySafeCritical]
    internal unsafe static string GetFailureMessage(ManagedHandleSlot* a)
    {
        IntPtr ptr = new IntPtr(*(long*)a);
        GCHandle fromIntPtr = GCHandle.FromIntPtr(ptr);
        return (string)fromIntPtr.Target;
    }

    /// <summary>
    /// Replaces the target of the existing handle in place. No new handle is allocated, so the
    /// slot's value stays the same.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static ManagedHandleSlot* SetFailureMessage(ManagedHandleSlot* a, string t)
    {
        IntPtr ptr = new IntPtr(*(long*)a);
        GCHandle fromIntPtr = GCHandle.FromIntPtr(ptr);
        fromIntPtr.Target = t;
        return a;
    }

    /// <summary>
    /// Frees the handle and then zeroes the slot, so the freed handle value is not left behind in
    /// the slot.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static void FreeFailureHandle(ManagedHandleSlot* a)
    {
        IntPtr ptr = new IntPtr(*(long*)a);
        GCHandle fromIntPtr = GCHandle.FromIntPtr(ptr);
        fromIntPtr.Free();
        *(long*)a = 0L;
    }

    /// <summary>
    /// Allocates a handle with a null target and stores its IntPtr in the slot's first 8 bytes,
    /// which the other message helpers read.
    /// </summary>
    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal unsafe static ManagedHandleSlot* AllocateFailureHandle(ManagedHandleSlot* a)
    {
        IntPtr value = (IntPtr)GCHandle.Alloc(null);
        *(long*)a = (long)value;
        return a;
    }

    /// <summary>
    /// Returns null when no handle is stored. Otherwise it returns the GCHandle struct itself,
    /// boxed as a ValueType, not the handle's Target.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static ValueType? GetManagedValue()
    {
        if (ManagedValueHandle != null)
        {
            IntPtr ptr = new IntPtr(ManagedValueHandle);
            return (ValueType)GCHandle.FromIntPtr(ptr);
        }

        return null;
    }

    /// <summary>
    /// Drops the old handle pointer before handing the new value to StoreManagedValue.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static void SetManagedValue(object value)
    {
        ManagedValueHandle = null;
        StoreManagedValue(value);
    }

    /// <summary>
    /// True exactly when GetLockObject returns a non-null object.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool HasManagedValue()
    {
        int num;
        if (GetLockObject() == null)
        {
            num = 0;
        }
        else
        {
            num = 1;
        }

        return (byte)num != 0;
    }

    /// <summary>
    /// When no lock object exists, one is created and the depth restarts at 0, so the first entry
    /// leaves the depth at 1. Example: two entries give depth 2.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static void IncrementScopeDepth()
    {
        if (!HasManagedValue())
        {
            SetManagedValue(new object());
            ScopeDepth = 0;
        }

        ScopeDepth++;
    }

    /// <summary>
    /// Continuing the example, two leaves bring the depth from 2 to 1 and then to 0, and only the
    /// second one calls ClearManagedValue.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void DecrementScopeDepth()
    {
        if (--ScopeDepth == 0)
        {
            ClearManagedValue();
        }
    }

    /// <summary>
    /// Takes the monitor on the shared lock object. It must be balanced by ExitValueLock on the
    /// same thread, because Monitor.Exit throws when the calling thread does not own the monitor.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void EnterValueLock()
    {
        Monitor.Enter(GetLockObject());
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void ExitValueLock()
    {
        Monitor.Exit(GetLockObject());
    }

    /// <summary>
    /// Takes the lock only when a lock object exists, and reports whether it did.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryEnterValueLock()
    {
        bool result = false;
        if (HasManagedValue())
        {
            EnterValueLock();
            result = true;
        }

        return result;
    }

    /// <summary>
    /// Releases the lock only when a lock object exists, and reports whether it did.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryExitValueLock()
    {
        bool result = false;
        if (HasManagedValue())
        {
            ExitValueLock();
            result = true;
        }

        return result;
    }

    /// <summary>
    /// Always raises the depth. The result reports whether a lock object exists afterwards.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool EnterScope()
    {
        IncrementScopeDepth();
        return HasManagedValue();
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void LeaveScope()
    {
        DecrementScopeDepth();
    }

    /// <summary>
    /// Returns 0 if EnterScope reports no lock object. Otherwise it allocates 256 bytes, 32 slots
    /// of 8-byte function pointers, and stores the block only in encoded form, with begin equal to
    /// end meaning empty. Each call raises ScopeDepth, including calls that return early.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static int _initatexit_m()
    {
        bool _ = true;
        if (EnterScope() != _)
        {
            return 0;
        }

        IntPtr intPtr = Marshal.AllocHGlobal(256);
        ExitListBegin = (delegate*<void>*)EncodePointer(intPtr.ToPointer());
        ExitListEnd = ExitListBegin;
        ExitListSize = 32;
        return 1;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static int _initatexit_app_domain()
    {
        bool _ = true;
        if (EnterScope() != _)
        {
            return 1;
        }

        // Unlike _initatexit_m, an EnterScope result of false still returns 1 here. The block is
        // 256 bytes for 32 encoded entries, and begin equal to end marks the list as empty.
        IntPtr intPtr = Marshal.AllocHGlobal(256);
        __onexitbegin_app_domain = (delegate*<void>*)EncodePointer(intPtr.ToPointer());
        __onexitend_app_domain = __onexitbegin_app_domain;
        __exit_list_size_app_domain = 32uL;
        return 1;
    }

    /// <summary>
    /// Uses ThisModule's defining module, so tokens are resolved against the module that contains
    /// this code.
    /// </summary>
    [DebuggerStepThrough]
    internal static ModuleHandle GetThisModuleHandle()
    {
        return typeof(ThisModule).Module.ModuleHandle;
    }

    /// <summary>
    /// Treats the pointer's value as a metadata method token, truncates it to int, resolves it in
    /// this module and returns the method's native entry point.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static delegate*<void*> ResolveMethodPointer(delegate*<void*> methodToken)
    {
        return (delegate*<void*>)GetThisModuleHandle().ResolveMethodHandle((int)(nint)methodToken).GetFunctionPointer().ToPointer();
    }
}
