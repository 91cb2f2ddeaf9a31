using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal class Module {
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public extern static unsafe void delete(void* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public extern static unsafe void DestructMajorObject(GDALMajorObject* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public extern static unsafe void DestructDataset(GDALDataset* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public extern static unsafe void DestructRasterBlock(GDALRasterBlock* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public extern static unsafe GDALColorTable* ConstructColorTable(GDALColorTable* p0, int p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public extern static unsafe void DestructRasterBand(GDALRasterBand* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public extern static unsafe void DestructDriver(GDALDriver* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public extern static unsafe void DestructDriverManager(GDALDriverManager* p0);
    [DllImport("gdal12.dll", EntryPoint="GDALGetRasterXSize", CallingConvention=CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
    public extern static unsafe int GetRasterXSize(GDALDataset* p0);
    [DllImport("gdal12.dll", EntryPoint="GDALGetRasterYSize", CallingConvention=CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
    public extern static unsafe int GetRasterYSize(GDALDataset* p0);
    [DllImport("gdal12.dll", EntryPoint="GDALOpen", CallingConvention=CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
    public extern static unsafe void* GDALOpen(sbyte* p0, int p1);
    [DllImport("gdal12.dll", EntryPoint="GDALAllRegister", CallingConvention=CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
    public extern static void GDALAllRegister();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public extern static unsafe void VSIFree(void* p0);
    [DllImport("gdal12.dll", EntryPoint="GDALClose", CallingConvention=CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
    public extern static unsafe void CloseDataset(void* p0);
    [DllImport("gdal12.dll", EntryPoint="GDALRasterIO", CallingConvention=CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
    public extern static unsafe int RasterIO(GDALRasterBand* p0, int p1, int p2, int p3, int p4, int p5, void* p6, int p7, int p8, int p9, int p10, int p11);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public extern static unsafe void* OperatorNew(uint p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public extern static unsafe void* CPLMalloc(uint p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public extern static unsafe int GetBandXSize(GDALRasterBand* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public extern static unsafe int GetBandYSize(GDALRasterBand* p0);
    [DllImport("gdal12.dll", EntryPoint="GDALComputeRasterMinMax", CallingConvention=CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
    public extern static unsafe void GDALComputeRasterMinMax(void* p0, int p1, double* p2);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public extern static unsafe void GetBlockSize(GDALRasterBand* p0, int* p1, int* p2);
    [DllImport("gdal12.dll", EntryPoint="GDALGetRasterBand", CallingConvention=CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
    public extern static unsafe GDALRasterBand* GetRasterBand(GDALDataset* p0, int p1);
    [DllImport("gdal12.dll", EntryPoint="GDALGetGeoTransform", CallingConvention=CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
    public extern static unsafe int GDALGetGeoTransform(GDALDataset* p0, double* p1);
    [DllImport("gdal12.dll", EntryPoint="GDALGetRasterCount", CallingConvention=CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
    public extern static unsafe int GDALGetRasterCount(GDALDataset* p0);
    public unsafe static GDALMajorObject* CopyMajorObject(GDALMajorObject* target, GDALMajorObject* source) { int field4 = *(int*)((byte*)source + 4); *(int*)((byte*)target + 4) = field4; int field8 = *(int*)((byte*)source + 8); *(int*)((byte*)target + 8) = field8; GDALMajorObject* result = target; return result; }
    public unsafe static void* DeleteMajorObject(GDALMajorObject* target, uint flags) { DestructMajorObject(target); if ((flags & 1) != 0) { delete((void*)target); } GDALMajorObject* result = target; void* pointer = (void*)result; return pointer; }
    public unsafe static int IsInitialized(GDALDefaultOverviews* target) { int num; if (*(int*)target == 0) { num = 0; } else { num = 1; } return num; }
    public unsafe static int GetAccess(GDALDataset* target) { int access = *(int*)((byte*)target + 16); return access; }
    public unsafe static void* DeleteDataset(GDALDataset* target, uint flags) { DestructDataset(target); if ((flags & 1) != 0) { delete((void*)target); } GDALDataset* result = target; void* pointer = (void*)result; return pointer; }
    public unsafe static void AddLock(GDALRasterBlock* target) { int* lockCount; int count; lockCount = (int*)((byte*)target + 16); count = *lockCount; *lockCount = count + 1; return; }
    public unsafe static void DropLock(GDALRasterBlock* target) { int* lockCount; int count; lockCount = (int*)((byte*)target + 16); count = *lockCount; *lockCount = count - 1; return; }
    public unsafe static int GetDataType(GDALRasterBlock* target) { int dataType = *(int*)((byte*)target + 4); return dataType; }
    public unsafe static int GetXOff(GDALRasterBlock* target) { int xOff = *(int*)((byte*)target + 20); return xOff; }
    public unsafe static int GetYOff(GDALRasterBlock* target) { int yOff = *(int*)((byte*)target + 24); return yOff; }
    public unsafe static int GetXSize(GDALRasterBlock* target) { int xSize = *(int*)((byte*)target + 28); return xSize; }
    public unsafe static int GetYSize(GDALRasterBlock* target) { int ySize = *(int*)((byte*)target + 32); return ySize; }
    public unsafe static int GetAge(GDALRasterBlock* target) { int age = *(int*)((byte*)target + 8); return age; }
    public unsafe static int GetDirty(GDALRasterBlock* target) { int dirty = *(int*)((byte*)target + 12); return dirty; }
    public unsafe static int GetLockCount(GDALRasterBlock* target) { int lockCount = *(int*)((byte*)target + 16); return lockCount; }
    public unsafe static void* GetDataRef(GDALRasterBlock* target) { int address = *(int*)((byte*)target + 36); void* dataRef = (void*)address; return dataRef; }
    public unsafe static GDALRasterBand* GetBand(GDALRasterBlock* target) { int address = *(int*)((byte*)target + 40); GDALRasterBand* band = (GDALRasterBand*)address; return band; }
    public unsafe static GDALRasterBlock* CopyRasterBlock(GDALRasterBlock* target, GDALRasterBlock* source) { int field4; int field8; int field12; int field16; int field20; int field24; int field28; int field32; int field36; int field40; int field44; int field48; GDALRasterBlock* result; field4 = *(int*)((byte*)source + 4); *(int*)((byte*)target + 4) = field4; field8 = *(int*)((byte*)source + 8); *(int*)((byte*)target + 8) = field8; field12 = *(int*)((byte*)source + 12); *(int*)((byte*)target + 12) = field12; field16 = *(int*)((byte*)source + 16); *(int*)((byte*)target + 16) = field16;field20 = *(int*)((byte*)source + 20);*(int*)((byte*)target + 20) = field20; field24 = *(int*)((byte*)source + 24); *(int*)((byte*)target + 24) = field24; field28 = *(int*)((byte*)source + 28);*(int*)((byte*)target + 28) = field28; field32 = *(int*)((byte*)source + 32); *(int*)((byte*)target + 32) = field32; field36 = *(int*)((byte*)source + 36); *(int*)((byte*)target + 36) = field36; field40 = *(int*)((byte*)source + 40); *(int*)((byte*)target + 40) = field40; field44 = *(int*)((byte*)source + 44); *(int*)((byte*)target + 44) = field44; field48 = *(int*)((byte*)source + 48); *(int*)((byte*)target + 48) = field48; result = target; return result; }
    public unsafe static void* DeleteRasterBlock(GDALRasterBlock* target, uint flags) { DestructRasterBlock(target); if ((flags & 1) != 0) { delete((void*)target); } GDALRasterBlock* result = target; void* pointer = (void*)result; return pointer; }
    public unsafe static void ConstructDefaultColorTable(GDALColorTable* target) { ConstructColorTable(target, 1); return; }
    public unsafe static GDALRasterBand* CopyRasterBand(GDALRasterBand* target, GDALRasterBand* source) { CopyMajorObject((GDALMajorObject*)target, (GDALMajorObject*)source); int field12 = *(int*)((byte*)source + 12); *(int*)((byte*)target + 12) = field12; int field16 = *(int*)((byte*)source + 16); *(int*)((byte*)target + 16) = field16; int field20 = *(int*)((byte*)source + 20); *(int*)((byte*)target + 20) = field20;int field24 = *(int*)((byte*)source + 24); *(int*)((byte*)target + 24) = field24; int field28 = *(int*)((byte*)source + 28); *(int*)((byte*)target + 28) = field28; int field32 = *(int*)((byte*)source + 32); *(int*)((byte*)target + 32) = field32; int field36 = *(int*)((byte*)source + 36); *(int*)((byte*)target + 36) = field36; int field40 = *(int*)((byte*)source + 40); *(int*)((byte*)target + 40) = field40; int field44 = *(int*)((byte*)source + 44); *(int*)((byte*)target + 44) = field44; int field48 = *(int*)((byte*)source + 48); *(int*)((byte*)target + 48) = field48; int field52 = *(int*)((byte*)source + 52); *(int*)((byte*)target + 52) = field52; int field56 = *(int*)((byte*)source + 56);*(int*)((byte*)target + 56) = field56; GDALRasterBand* result = target; return result;}
    public unsafe static void* DeleteRasterBand(GDALRasterBand* target, uint flags) { DestructRasterBand(target); if ((flags & 1) != 0) { delete((void*)target); } GDALRasterBand* result = target; void* pointer = (void*)result; return pointer; }
    public unsafe static GDALDriver* CopyDriver(GDALDriver* target, GDALDriver* source) { CopyMajorObject((GDALMajorObject*)target, (GDALMajorObject*)source); int field12 = *(int*)((byte*)source + 12); *(int*)((byte*)target + 12) = field12; int field16 = *(int*)((byte*)source + 16); *(int*)((byte*)target + 16) = field16; int field20 = *(int*)((byte*)source + 20); *(int*)((byte*)target + 20) = field20; int field24 = *(int*)((byte*)source + 24); *(int*)((byte*)target + 24) = field24; int field28 = *(int*)((byte*)source + 28); *(int*)((byte*)target + 28) = field28; int field32 = *(int*)((byte*)source + 32);*(int*)((byte*)target + 32) = field32; GDALDriver* result = target; return result; }
    public unsafe static void* DeleteDriver(GDALDriver* target, uint flags) { DestructDriver(target); if ((flags & 1) != 0) { delete((void*)target); } GDALDriver* result = target; void* pointer = (void*)result; return pointer; }
    public unsafe static GDALDriverManager* CopyDriverManager(GDALDriverManager* target, GDALDriverManager* source) { CopyMajorObject((GDALMajorObject*)target, (GDALMajorObject*)source); int field12 = *(int*)((byte*)source + 12); *(int*)((byte*)target + 12) = field12; int field16 = *(int*)((byte*)source + 16); *(int*)((byte*)target + 16) = field16; int field20 = *(int*)((byte*)source + 20);*(int*)((byte*)target + 20) = field20; GDALDriverManager* result = target; return result; }
    public unsafe static void* DeleteDriverManager(GDALDriverManager* target, uint flags) { DestructDriverManager(target); if ((flags & 1) != 0) { delete((void*)target); } GDALDriverManager* result = target; void* pointer = (void*)result; return pointer; }
    public unsafe static std.allocator* CopyAllocator(std.allocator* target, std.allocator* other) { std.allocator* 
            result = target; return result; }
    public unsafe static void Swap(double * _Left, double* _Right) { double num = *_Left; *_Left = *_Right; *_Right = num; return; 
        }
    public unsafe static void Fill(float* _First,
            float* _Last, int* _Val) { for (; _First != _Last; _First = _First + 1) { float value = (float)(*_Val); *_First = value; } return; }
}
