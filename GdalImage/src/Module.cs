/*
 * Gives GeoImage access to the GDAL raster library through pointers to the empty structs of
 * GdalTypes.cs. The DllImport members bind C functions of gdal12.dll, some under a shorter C#
 * name, with the per-call security stack walk suppressed; the MethodImpl(Unmanaged) members are
 * declared as implemented in unmanaged code. The remaining helpers work directly on the memory
 * behind those pointers. Getters read 32-bit ints at fixed byte offsets, and Copy helpers copy
 * runs of such ints from source to target. Delete helpers run a destructor and then optionally
 * free the memory.
 */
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
    /// <summary>
    /// Binds GDALGetRasterXSize; the result is the raster width in pixels, which GeoImage stores in
    /// m_width.
    /// </summary>
    [DllImport("gdal12.dll", EntryPoint="GDALGetRasterXSize", CallingConvention=CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
    public extern static unsafe int GetRasterXSize(GDALDataset* p0);
    [DllImport("gdal12.dll", EntryPoint="GDALGetRasterYSize", CallingConvention=CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
    public extern static unsafe int GetRasterYSize(GDALDataset* p0);
    /// <summary>
    /// p0 is a null-terminated ANSI name and p1 the access mode, 0 for read-only. The result is
    /// null when no driver opens the file, so callers cast it and test it.
    /// </summary>
    [DllImport("gdal12.dll", EntryPoint="GDALOpen", CallingConvention=CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
    public extern static unsafe void* GDALOpen(sbyte* p0, int p1);
    /// <summary>
    /// Registers GDAL's format drivers; GDALOpen recognises no format until this has run.
    /// </summary>
    [DllImport("gdal12.dll", EntryPoint="GDALAllRegister", CallingConvention=CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
    public extern static void GDALAllRegister();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public extern static unsafe void VSIFree(void* p0);
    /// <summary>
    /// GDALClose flushes and releases the dataset; the pointer must not be used afterwards.
    /// </summary>
    [DllImport("gdal12.dll", EntryPoint="GDALClose", CallingConvention=CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
    public extern static unsafe void CloseDataset(void* p0);
    /// <summary>
    /// Arguments follow GDALRasterIO: band, read/write flag, x and y offset, window width and
    /// height, buffer, buffer width and height, buffer data type, then pixel and line spacing in
    /// bytes, where 0 means packed. A buffer size different from the window makes GDAL resample,
    /// and the result is 0 on success.
    /// </summary>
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
    /// <summary>
    /// p0 takes a band pointer as void*; p1 = 0 asks for exact rather than approximate values; p2
    /// must point at two doubles, which receive the minimum and then the maximum.
    /// </summary>
    [DllImport("gdal12.dll", EntryPoint="GDALComputeRasterMinMax", CallingConvention=CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
    public extern static unsafe void GDALComputeRasterMinMax(void* p0, int p1, double* p2);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public extern static unsafe void GetBlockSize(GDALRasterBand* p0, int* p1, int* p2);
    /// <summary>
    /// p1 is a band number starting at 1; the result is null for a number out of range.
    /// </summary>
    [DllImport("gdal12.dll", EntryPoint="GDALGetRasterBand", CallingConvention=CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
    public extern static unsafe GDALRasterBand* GetRasterBand(GDALDataset* p0, int p1);
    /// <summary>
    /// Writes six doubles to p1. Without georeferencing, GDAL writes 0,1,0,0,0,1 and returns
    /// nonzero, so a caller that ignores the result gets pixel coordinates.
    /// </summary>
    [DllImport("gdal12.dll", EntryPoint="GDALGetGeoTransform", CallingConvention=CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
    public extern static unsafe int GDALGetGeoTransform(GDALDataset* p0, double* p1);
    /// <summary>
    /// Returns the number of bands; GeoImage reads three bands when this is at least 3, and one
    /// otherwise.
    /// </summary>
    [DllImport("gdal12.dll", EntryPoint="GDALGetRasterCount", CallingConvention=CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
    public extern static unsafe int GDALGetRasterCount(GDALDataset* p0);
    /// <summary>
    /// Copies the ints at byte offsets 4 and 8 and leaves the first four bytes of target unchanged;
    /// the band, driver and driver-manager Copy helpers begin with this call.
    /// </summary>
    public unsafe static GDALMajorObject* CopyMajorObject(GDALMajorObject* target, GDALMajorObject* source) { *(int*)((byte*)target + 4) = *(int*)((byte*)source + 4); *(int*)((byte*)target + 8) = *(int*)((byte*)source + 8); return target; }
    /// <summary>
    /// The destructor always runs, but memory is freed only when bit 0 of flags is set: flags 0
    /// destroys in place, while 1 or 3 also frees. The pointer is returned either way.
    /// </summary>
    public unsafe static void* DeleteMajorObject(GDALMajorObject* target, uint flags) { DestructMajorObject(target); if ((flags & 1) != 0) { delete(target); } return target; }
    /// <summary>
    /// Tests the first int at target: nonzero gives 1, and zero gives 0.
    /// </summary>
    public unsafe static int IsInitialized(GDALDefaultOverviews* target) { return *(int*)target == 0 ? 0 : 1; }
    public unsafe static int GetAccess(GDALDataset* target) { return *(int*)((byte*)target + 16); }
    public unsafe static void* DeleteDataset(GDALDataset* target, uint flags) { DestructDataset(target); if ((flags & 1) != 0) { delete(target); } return target; }
    /// <summary>
    /// AddLock and DropLock change the int at offset 16 that GetLockCount reads, so after two
    /// AddLock calls and one DropLock that int is one higher.
    /// </summary>
    public unsafe static void AddLock(GDALRasterBlock* target) { *(int*)((byte*)target + 16) += 1; }
    public unsafe static void DropLock(GDALRasterBlock* target) { *(int*)((byte*)target + 16) -= 1; }
    /// <summary>
    /// Each block getter reads one int: data type at 4, age at 8, dirty at 12, lock count at 16, x
    /// offset at 20, y offset at 24, x size at 28 and y size at 32.
    /// </summary>
    public unsafe static int GetDataType(GDALRasterBlock* target) { return *(int*)((byte*)target + 4); }
    public unsafe static int GetXOff(GDALRasterBlock* target) { return *(int*)((byte*)target + 20); }
    public unsafe static int GetYOff(GDALRasterBlock* target) { return *(int*)((byte*)target + 24); }
    public unsafe static int GetXSize(GDALRasterBlock* target) { return *(int*)((byte*)target + 28); }
    public unsafe static int GetYSize(GDALRasterBlock* target) { return *(int*)((byte*)target + 32); }
    public unsafe static int GetAge(GDALRasterBlock* target) { return *(int*)((byte*)target + 8); }
    public unsafe static int GetDirty(GDALRasterBlock* target) { return *(int*)((byte*)target + 12); }
    public unsafe static int GetLockCount(GDALRasterBlock* target) { return *(int*)((byte*)target + 16); }
    /// <summary>
    /// GetDataRef and GetBand read the ints at offsets 36 and 40 and return them as pointers.
    /// </summary>
    public unsafe static void* GetDataRef(GDALRasterBlock* target) { return (void*)*(int*)((byte*)target + 36); }
    public unsafe static GDALRasterBand* GetBand(GDALRasterBlock* target) { return (GDALRasterBand*)*(int*)((byte*)target + 40); }
    /// <summary>
    /// Copies the twelve ints at offsets 4 through 48, that is bytes 4 to 51, and leaves bytes 0 to
    /// 3 of target untouched.
    /// </summary>
    public unsafe static GDALRasterBlock* CopyRasterBlock(GDALRasterBlock* target, GDALRasterBlock* source) { *(int*)((byte*)target + 4) = *(int*)((byte*)source + 4); *(int*)((byte*)target + 8) = *(int*)((byte*)source + 8); *(int*)((byte*)target + 12) = *(int*)((byte*)source + 12); *(int*)((byte*)target + 16) = *(int*)((byte*)source + 16); *(int*)((byte*)target + 20) = *(int*)((byte*)source + 20); *(int*)((byte*)target + 24) = *(int*)((byte*)source + 24); *(int*)((byte*)target + 28) = *(int*)((byte*)source + 28); *(int*)((byte*)target + 32) = *(int*)((byte*)source + 32); *(int*)((byte*)target + 36) = *(int*)((byte*)source + 36); *(int*)((byte*)target + 40) = *(int*)((byte*)source + 40); *(int*)((byte*)target + 44) = *(int*)((byte*)source + 44); *(int*)((byte*)target + 48) = *(int*)((byte*)source + 48); return target; }
    public unsafe static void* DeleteRasterBlock(GDALRasterBlock* target, uint flags) { DestructRasterBlock(target); if ((flags & 1) != 0) { delete(target); } return target; }
    /// <summary>
    /// Constructs a colour table in place at target by passing 1 to ConstructColorTable.
    /// </summary>
    public unsafe static void ConstructDefaultColorTable(GDALColorTable* target) { ConstructColorTable(target, 1); }
    /// <summary>
    /// After CopyMajorObject covers offsets 4 and 8, this copies the twelve ints at offsets 12
    /// through 56, so bytes 4 to 59 end up equal.
    /// </summary>
    public unsafe static GDALRasterBand* CopyRasterBand(GDALRasterBand* target, GDALRasterBand* source) { CopyMajorObject((GDALMajorObject*)target, (GDALMajorObject*)source); *(int*)((byte*)target + 12) = *(int*)((byte*)source + 12); *(int*)((byte*)target + 16) = *(int*)((byte*)source + 16); *(int*)((byte*)target + 20) = *(int*)((byte*)source + 20); *(int*)((byte*)target + 24) = *(int*)((byte*)source + 24); *(int*)((byte*)target + 28) = *(int*)((byte*)source + 28); *(int*)((byte*)target + 32) = *(int*)((byte*)source + 32); *(int*)((byte*)target + 36) = *(int*)((byte*)source + 36); *(int*)((byte*)target + 40) = *(int*)((byte*)source + 40); *(int*)((byte*)target + 44) = *(int*)((byte*)source + 44); *(int*)((byte*)target + 48) = *(int*)((byte*)source + 48); *(int*)((byte*)target + 52) = *(int*)((byte*)source + 52); *(int*)((byte*)target + 56) = *(int*)((byte*)source + 56); return target; }
    public unsafe static void* DeleteRasterBand(GDALRasterBand* target, uint flags) { DestructRasterBand(target); if ((flags & 1) != 0) { delete(target); } return target; }
    /// <summary>
    /// Same pattern with six ints, at offsets 12 through 32.
    /// </summary>
    public unsafe static GDALDriver* CopyDriver(GDALDriver* target, GDALDriver* source) { CopyMajorObject((GDALMajorObject*)target, (GDALMajorObject*)source); *(int*)((byte*)target + 12) = *(int*)((byte*)source + 12); *(int*)((byte*)target + 16) = *(int*)((byte*)source + 16); *(int*)((byte*)target + 20) = *(int*)((byte*)source + 20); *(int*)((byte*)target + 24) = *(int*)((byte*)source + 24); *(int*)((byte*)target + 28) = *(int*)((byte*)source + 28); *(int*)((byte*)target + 32) = *(int*)((byte*)source + 32); return target; }
    public unsafe static void* DeleteDriver(GDALDriver* target, uint flags) { DestructDriver(target); if ((flags & 1) != 0) { delete(target); } return target; }
    /// <summary>
    /// Same pattern with three ints, at offsets 12 through 20.
    /// </summary>
    public unsafe static GDALDriverManager* CopyDriverManager(GDALDriverManager* target, GDALDriverManager* source) { CopyMajorObject((GDALMajorObject*)target, (GDALMajorObject*)source); *(int*)((byte*)target + 12) = *(int*)((byte*)source + 12); *(int*)((byte*)target + 16) = *(int*)((byte*)source + 16); *(int*)((byte*)target + 20) = *(int*)((byte*)source + 20); return target; }
    public unsafe static void* DeleteDriverManager(GDALDriverManager* target, uint flags) { DestructDriverManager(target); if ((flags & 1) != 0) { delete(target); } return target; }
    /// <summary>
    /// Copies nothing and returns target unchanged.
    /// </summary>
    public unsafe static std.allocator* CopyAllocator(std.allocator* target, std.allocator* other) { return target; }
    /// <summary>
    /// Exchanges the two doubles through a temporary; passing the same pointer twice leaves the
    /// value as it was.
    /// </summary>
    public unsafe static void Swap(double* _Left, double* _Right) { double num = *_Left; *_Left = *_Right; *_Right = num; }
    /// <summary>
    /// Writes *_Val, converted from int to float, to each float from _First up to but not including
    /// _Last. Equal pointers write nothing, and _Last must be reachable by incrementing _First. For
    /// example, three floats and *_Val = 7 give 7.0, 7.0, 7.0.
    /// </summary>
    public unsafe static void Fill(float* _First, float* _Last, int* _Val) { for (; _First != _Last; _First++) { *_First = *_Val; } }
}
