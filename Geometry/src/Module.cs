/*
 * Lets managed code work on native string, stream, locale and number-punctuation objects by
 * reading and writing fixed byte offsets in their memory. It also adds geometry on points stored
 * as a latitude double followed by a longitude double. Allocation, locking, exception handling and
 * C runtime routines are extern unmanaged entry points. The string helpers build on _Grow, the
 * _Traits_* wrappers and _Eos, while the geometry helpers build upward from _Cross through
 * _Ccw_sign and _Between to _Between_segments. Every accessor depends on the offsets below, so
 * changing one constant moves every read and write of that field.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal unsafe partial class Module
{
	/// <summary>
	/// A GeoPoint is read as a double array: element Lat (0) is latitude and element Long (1) is
	/// longitude. The code touches no other part of it.
	/// </summary>
	private const int Lat = 0;
	private const int Long = 1;
	/// <summary>
	/// In a string, the length is at byte 20 and the capacity at 24. Offset 4 holds a heap pointer
	/// when the capacity is 16 or more; otherwise the characters themselves start at offset 4.
	/// </summary>
	private const int StringBufOffset = 4;
	private const int StringSizeOffset = 20;
	private const int StringResOffset = 24;
	/// <summary>
	/// Stream fields, in order of offset: state bits, format flags, precision, width, locale
	/// pointer, stream-buffer pointer, tied stream and fill character. The ios_base_* and basic_ios
	/// accessors below each read one of them.
	/// </summary>
	private const int IosStateOffset = 8;
	private const int IosFlagsOffset = 16;
	private const int IosPrecisionOffset = 20;
	private const int IosWidthOffset = 24;
	private const int IosLocaleOffset = 36;
	private const int IosStreambufOffset = 40;
	private const int IosTieOffset = 44;
	private const int IosFillOffset = 48;
	/// <summary>
	/// A stream buffer's mutex sits 4 bytes into it, and _Lock and _Unlock pass that address. The
	/// sentry stores its stream buffer at offset 4 as well.
	/// </summary>
	private const int StreambufMutexOffset = 4;
	private const int SentryOkOffset = 4;
	private const int SentryStreambufOffset = 4;
	/// <summary>
	/// Grouping, false name and true name are C-string pointers that numpunct_Tidy frees. The
	/// decimal point and thousands separator are single bytes at 12 and 13.
	/// </summary>
	private const int NumpunctGroupingOffset = 8;
	private const int NumpunctDecimalPointOffset = 12;
	private const int NumpunctThousandsSepOffset = 13;
	private const int NumpunctFalsenameOffset = 16;
	private const int NumpunctTruenameOffset = 20;

	/// <summary>
	/// With Unmanaged and PreserveSig, these externs call native code directly and return native
	/// results unchanged. SuppressUnmanagedCodeSecurity drops the per-call security stack walk.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void _Lockit_dtor(std._Lockit* _this);
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public static extern std._Lockit* _Lockit_ctor(std._Lockit* _this, int _Kind);
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void _Xran(std._String_base* _this);
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void* memcpy(void* _Dst, void* _Src, uint _Size);
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void* memmove(void* _Dst, void* _Src, uint _Size);
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void _Xlen(std._String_base* _this);
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void delete(void* _Ptr);
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void __CxxUnregisterExceptionObject(void* arg1, int arg2);
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void _CxxThrowException(void* pExceptionObject, _s__ThrowInfo* pThrowInfo);
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int __CxxRegisterExceptionObject(void* arg1, void* arg2);
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int __CxxQueryExceptionSize();
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int __CxxDetectRethrow(void* arg1);
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int __CxxExceptionFilter(void* ppExcept, void* pType, int adjectives, void* arg4);
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void* new_array(uint _Size, std._DebugHeapTag_t* tag, sbyte* szFileName, int nLine);
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void free(void* _Ptr);
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void* @new(uint _Size);
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void ios_base_clear(std.ios_base* _this, int _State, bool _Reraise);
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern bool uncaught_exception();
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void _Mutex_lock(std._Mutex* _this);
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void _Mutex_unlock(std._Mutex* _this);
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern uint strlen(sbyte* _Str);
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void _Facet_Register(std.locale.facet* _this);
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public static extern bad_cast* bad_cast_ctor(bad_cast* _this, sbyte* _Message);
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern std.locale.facet* _Getfacet(std.locale* _this, uint __l);
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void* @new(uint size, std._DebugHeapTag_t* tag, sbyte* szFileName, int nLine);
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void delete(void* ptr, std._DebugHeapTag_t* tag, sbyte* szFileName, int nLine);
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void _Locinfo_dtor(std._Locinfo* _this);
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public static extern std._Locinfo* _Locinfo_ctor(std._Locinfo* _this, sbyte* _Locname);
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void delete_array(void* _Ptr);
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern uint strcspn(sbyte* _Str, sbyte* _Control);
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void* memchr(void* _Ptr, int _Ch, uint _Count);
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern lconv* localeconv();
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void* memset(void* _Dst, int _Val, uint _Size);
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern _Cvtvec _Getcvt();
	/// <summary>
	/// These character helpers map single characters and blocks of sbyte onto C routines: length to
	/// strlen, copy to memcpy, move to memmove and fill to memset.
	/// </summary>
	public static void _Traits_assign(sbyte* _Left, sbyte* _Right)
	{
		*_Left = *_Right;
	}
	public static uint _Traits_length(sbyte* _First)
	{
		return strlen(_First);
	}
	public static sbyte* _Traits_copy(sbyte* _First1, sbyte* _First2, uint _Count)
	{
		return (sbyte*)memcpy(_First1, _First2, _Count);
	}
	/// <summary>
	/// memmove allows the two ranges to overlap. erase and insert rely on that when they slide a
	/// tail within the same buffer.
	/// </summary>
	public static sbyte* _Traits_move(sbyte* _First1, sbyte* _First2, uint _Count)
	{
		return (sbyte*)memmove(_First1, _First2, _Count);
	}
	public static sbyte* _Traits_assign(sbyte* _First, uint _Count, sbyte _Ch)
	{
		return (sbyte*)memset(_First, _Ch, _Count);
	}
	/// <summary>
	/// Going through byte keeps high characters non-negative, so sbyte -1 becomes 255 and never
	/// equals the -1 from _Traits_eof.
	/// </summary>
	public static int _Traits_to_int_type(sbyte* _Ch)
	{
		return (byte)(*_Ch);
	}
	[return: MarshalAs(UnmanagedType.U1)]
	public static bool _Traits_eq(int* _Left, int* _Right)
	{
		return *_Left == *_Right;
	}
	public static int _Traits_eof()
	{
		return -1;
	}
	[SpecialName]
	public static std.invalid_argument* invalid_argument_copy_ctor(std.invalid_argument* _this, std.invalid_argument* __unnamed000)
	{
		return _this;
	}
	/// <summary>
	/// Copies the whole right-hand string from offset 0. The debug-heap assign also handles the
	/// case where both pointers are the same string.
	/// </summary>
	[SpecialName]
	public static std._DebugHeapString* _DebugHeapString_oassign(std._DebugHeapString* _this, std._DebugHeapString* _Right)
	{
		assign((std._DebugHeapBasicString*)_this, (std._DebugHeapBasicString*)_Right, 0, npos);
		return _this;
	}
	[SpecialName]
	public static std._Timevec* _Timevec_move_ctor(std._Timevec* _this, std._Timevec* _Right)
	{
		_Timevec_ctor(_this, _Right);
		return _this;
	}
	/// <summary>
	/// Transfers the int-sized field: the target takes the value and the source is set to 0, so
	/// only the target still holds it.
	/// </summary>
	public static std._Timevec* _Timevec_ctor(std._Timevec* _this, std._Timevec* _Right)
	{
		*(int*)_this = *(int*)_Right;
		*(int*)_Right = 0;
		return _this;
	}
	public static lconv* _Locinfo_lconv_get(std._Locinfo* _this)
	{
		return localeconv();
	}
	[SpecialName]
	public static std.locale.id* id_ctor(std.locale.id* _this, uint _Val)
	{
		*(int*)_this = (int)_Val;
		return _this;
	}
	/// <summary>
	/// Copying a locale copies its int handle and passes it to _Incref. locale_dtor does nothing
	/// for a zero handle; otherwise it deletes whatever _Decref returns.
	/// </summary>
	[SpecialName]
	public static std.locale* locale_copy_ctor(std.locale* _this, std.locale* _Right)
	{
		*(int*)_this = *(int*)_Right;
		_Incref(*(int*)_this);
		return _this;
	}
	public static void locale_dtor(std.locale* _this)
	{
		if (*(int*)_this != 0)
		{
			delete(_Decref(*(int*)_this));
		}
	}
	/// <summary>
	/// The state bits are the int at offset 8. good means all bits are zero, and fail tests the bit
	/// values 2 and 4. For example, a state of 1 is neither good nor fail.
	/// </summary>
	public static int ios_base_rdstate(std.ios_base* _this)
	{
		return *(int*)((nint)_this + IosStateOffset);
	}
	[return: MarshalAs(UnmanagedType.U1)]
	public static bool ios_base_good(std.ios_base* _this)
	{
		return ios_base_rdstate(_this) == 0;
	}
	[return: MarshalAs(UnmanagedType.U1)]
	public static bool ios_base_fail(std.ios_base* _this)
	{
		return (ios_base_rdstate(_this) & 6) != 0;
	}
	public static int ios_base_flags(std.ios_base* _this)
	{
		return *(int*)((nint)_this + IosFlagsOffset);
	}
	public static int ios_base_precision_get(std.ios_base* _this)
	{
		return *(int*)((nint)_this + IosPrecisionOffset);
	}
	public static int ios_base_width_get(std.ios_base* _this)
	{
		return *(int*)((nint)_this + IosWidthOffset);
	}
	/// <summary>
	/// Stores the new width and returns the previous one, so the old value can be restored later.
	/// </summary>
	public static int ios_base_width_set(std.ios_base* _this, int _Newwidth)
	{
		int _Result = *(int*)((nint)_this + IosWidthOffset);
		*(int*)((nint)_this + IosWidthOffset) = _Newwidth;
		return _Result;
	}
	/// <summary>
	/// Copies the locale whose pointer sits at offset 36 into caller-supplied storage, going
	/// through locale_copy_ctor, and returns that storage.
	/// </summary>
	public static std.locale* ios_base_getloc(std.ios_base* _this, std.locale* _Newlocale)
	{
		locale_copy_ctor(_Newlocale, *(std.locale**)((nint)_this + IosLocaleOffset));
		return _Newlocale;
	}
	/// <summary>
	/// Writes character code 10 (a newline) and then flushes the stream.
	/// </summary>
	public static std.basic_ostream* _System_endl(std.basic_ostream* _Ostr)
	{
		put(_Ostr, 10);
		flush(_Ostr);
		return _Ostr;
	}
	public static void _System_string_dtor(std.basic_string* _this)
	{
		tidy_(_this, true, 0);
	}
	public static sbyte* c_str(std.basic_string* _this)
	{
		return _Myptr_const(_this);
	}
	public static uint c_size(std.basic_string* _this)
	{
		return (uint)*(int*)((nint)_this + StringSizeOffset);
	}
	public static void _DebugHeapString_dtor(std._DebugHeapBasicString* _this)
	{
		tidy_(_this, true, 0);
	}
	/// <summary>
	/// A zero state does nothing. Otherwise the new bits are ORed into the current state, so
	/// setstate never clears a bit it finds set.
	/// </summary>
	public static void ios_base_setstate(std.basic_ios* _this, int _State, [MarshalAs(UnmanagedType.U1)] bool _Except)
	{
		if (_State != 0)
		{
			basic_ios_clear(_this, ios_base_rdstate((std.ios_base*)_this) | _State, _Except);
		}
	}
	public static std.basic_streambuf* rdbuf(std.basic_ios* _this)
	{
		return *(std.basic_streambuf**)((nint)_this + IosStreambufOffset);
	}
	/// <summary>
	/// The default point is (0,0). The three-argument form takes latitude from a and longitude from
	/// b.
	/// </summary>
	[SpecialName]
	public static GeoPoint* GeoPoint_ctor(GeoPoint* _this)
	{
		((double*)_this)[Lat] = 0d;
		((double*)_this)[Long] = 0d;
		return _this;
	}
	[SpecialName]
	public static GeoPoint* GeoPoint_ctor(GeoPoint* p, double* a, double* b)
	{
		((double*)p)[Lat] = *a;
		((double*)p)[Long] = *b;
		return p;
	}
	[SpecialName]
	public static std._DebugHeapAllocator* _Allocator_copy_ctor(std._DebugHeapAllocator* _this, std._DebugHeapAllocator* _Al)
	{
		_Allocator_ctor((std.allocator*)_this, (std.allocator*)_Al);
		return _this;
	}
	/// <summary>
	/// An offset past the end of _Right goes to _Xran, and the count is clipped to what remains.
	/// For example, size 10, offset 3 and count 100 copy 7 characters. When both pointers are the
	/// same string, the tail is erased before the head, because erasing the head first would shift
	/// the offsets of the tail.
	/// </summary>
	public static std.basic_string* assign(std.basic_string* _this, std.basic_string* _Right, uint _Roff, uint _Count)
	{
		if (c_size(_Right) < _Roff)
		{
			_Xran((std._String_base*)_this);
		}
		uint count = c_size(_Right) - _Roff;
		if (_Count < count)
		{
			count = _Count;
		}
		if (_this == _Right)
		{
			erase(_this, _Roff + count, npos);
			erase(_this, 0, _Roff);
		}
		else if (_Grow(_this, count, false))
		{
			// Reached only when _Grow returns true. For a zero count, _Grow has already ended the
			// string at length 0, so there is nothing to copy.
			_Traits_copy(_Myptr(_this), _Myptr_const(_Right) + (int)_Roff, count);
			_Eos(_this, count);
		}
		return _this;
	}
	public static std.basic_string* assign(std.basic_string* _this, sbyte* _Ptr)
	{
		return assign(_this, _Ptr, _Traits_length(_Ptr));
	}
	/// <summary>
	/// When _Built is set and the buffer is on the heap (capacity 16 or more), this keeps the first
	/// _Newsize characters inline and frees the buffer, passing capacity plus one as the size. In
	/// every case it then sets the capacity to 15 and ends the string at _Newsize. With _Built
	/// false, nothing is freed.
	/// </summary>
	public static void tidy_(std.basic_string* _this, [MarshalAs(UnmanagedType.U1)] bool _Built, uint _Newsize)
	{
		if (!_Built)
		{
		}
		else if (16U <= (uint)*(int*)((nint)_this + StringResOffset))
		{
			// The heap pointer is read before the copy, because the inline characters are written
			// over offset 4, which is where that pointer lives.
			sbyte* _Ptr = *(sbyte**)((nint)_this + StringBufOffset);
			if (0U < _Newsize)
			{
				_Traits_copy((sbyte*)((nint)_this + StringBufOffset), _Ptr, _Newsize);
			}
			_Deallocate((std.allocator*)_this, _Ptr, (uint)(*(int*)((nint)_this + StringResOffset) + 1));
		}
		*(int*)((nint)_this + StringResOffset) = 15;
		_Eos(_this, _Newsize);
	}
	/// <summary>
	/// Capacity 16 or more means heap storage, so the pointer stored at offset 4 is returned;
	/// otherwise the address of offset 4 is returned. _Myptr applies the same rule for writing.
	/// </summary>
	public static sbyte* _Myptr_const(std.basic_string* _this)
	{
		sbyte* result;
		if (16U <= (uint)*(int*)((nint)_this + StringResOffset))
		{
			result = *(sbyte**)((nint)_this + StringBufOffset);
		}
		else
		{
			result = (sbyte*)((nint)_this + StringBufOffset);
		}
		return result;
	}
	[SpecialName]
	public static std._String_alloc* _String_alloc_ctor(std._String_alloc* _this, std.allocator* _Al)
	{
		_Allocator_ctor((std.allocator*)_this, _Al);
		return _this;
	}
	[SpecialName]
	public static std.allocator* _Allocator_ctor(std.allocator* _this)
	{
		return _this;
	}
	[SpecialName]
	public static std.allocator* _Allocator_ctor(std.allocator* _this, std.allocator* __unnamed000)
	{
		return _this;
	}
	/// <summary>
	/// Same steps as the basic_string assign, using this type's size, erase and _Grow helpers.
	/// </summary>
	public static std._DebugHeapBasicString* assign(std._DebugHeapBasicString* _this, std._DebugHeapBasicString* _Right, uint _Roff, uint _Count)
	{
		if (size(_Right) < _Roff)
		{
			_Xran((std._String_base*)_this);
		}
		uint count = size(_Right) - _Roff;
		if (_Count < count)
		{
			count = _Count;
		}
		if (_this == _Right)
		{
			erase(_this, _Roff + count, npos);
			erase(_this, 0, _Roff);
		}
		else if (_Grow(_this, count, false))
		{
			_Traits_copy(_Myptr(_this), _Myptr_const(_Right) + (int)_Roff, count);
			_Eos(_this, count);
		}
		return _this;
	}
	/// <summary>
	/// Same as the basic_string tidy_, except that the buffer is released through the debug-heap
	/// _Deallocate, which calls _Free.
	/// </summary>
	public static void tidy_(std._DebugHeapBasicString* _this, [MarshalAs(UnmanagedType.U1)] bool _Built, uint _Newsize)
	{
		if (!_Built)
		{
		}
		else if (16U <= (uint)*(int*)((nint)_this + StringResOffset))
		{
			sbyte* _Ptr = *(sbyte**)((nint)_this + StringBufOffset);
			if (0U < _Newsize)
			{
				_Traits_copy((sbyte*)((nint)_this + StringBufOffset), _Ptr, _Newsize);
			}
			_Deallocate((std._DebugHeapAllocator*)_this, _Ptr, (uint)(*(int*)((nint)_this + StringResOffset) + 1));
		}
		*(int*)((nint)_this + StringResOffset) = 15;
		_Eos(_this, _Newsize);
	}
	public static sbyte* _Myptr_const(std._DebugHeapBasicString* _this)
	{
		sbyte* result;
		if (16U <= (uint)*(int*)((nint)_this + StringResOffset))
		{
			result = *(sbyte**)((nint)_this + StringBufOffset);
		}
		else
		{
			result = (sbyte*)((nint)_this + StringBufOffset);
		}
		return result;
	}
	[SpecialName]
	public static std._DebugHeapString_alloc* _DebugHeapString_alloc_ctor(std._DebugHeapString_alloc* _this, std._DebugHeapAllocator* _Al)
	{
		_Allocator_copy_ctor((std._DebugHeapAllocator*)_this, _Al);
		return _this;
	}
	/// <summary>
	/// A stream whose buffer pointer at offset 40 is zero always has bit 4 added to the requested
	/// state before ios_base_clear is called.
	/// </summary>
	public static void basic_ios_clear(std.basic_ios* _this, int _State, [MarshalAs(UnmanagedType.U1)] bool _Except)
	{
		int st;
		if (*(int*)((nint)_this + IosStreambufOffset) == 0)
		{
			st = _State | 4;
		}
		else
		{
			st = _State;
		}
		ios_base_clear((std.ios_base*)_this, st, _Except);
	}
	public static sbyte fill(std.basic_ios* _this)
	{
		return *(sbyte*)((nint)_this + IosFillOffset);
	}
	public static void _Unlock(std.basic_streambuf* _this)
	{
		_Mutex_unlock((std._Mutex*)((nint)_this + StreambufMutexOffset));
	}
	[return: MarshalAs(UnmanagedType.U1)]
	public static bool sentry__ok(std.basic_ostream.sentry* _this)
	{
		return *(byte*)((nint)_this + SentryOkOffset) != 0;
	}
	/// <summary>
	/// Sets the first byte, which _Sentry_base__Ok reads, to 0 and stores the stream buffer at
	/// offset 4.
	/// </summary>
	[SpecialName]
	public static std._Sentry_base* sentry_ctor(std._Sentry_base* _this, std.basic_streambuf* _Sb)
	{
		*(sbyte*)_this = 0;
		*(std.basic_streambuf**)((nint)_this + SentryStreambufOffset) = _Sb;
		return _this;
	}
	[return: MarshalAs(UnmanagedType.U1)]
	public static bool _Sentry_base__Ok(std._Sentry_base* _this)
	{
		return *(byte*)_this != 0;
	}
	public static std.basic_string* assign(std.basic_string* _this, std.basic_string* _Right)
	{
		return assign(_this, _Right, 0, npos);
	}
	/// <summary>
	/// An offset past the end goes to _Xran, and a count reaching past the end is cut to the rest.
	/// For example, size 10, offset 7 and count 5 remove 3 characters. The tail is then slid left
	/// and the length reduced. A zero count changes nothing.
	/// </summary>
	public static std.basic_string* erase(std.basic_string* _this, uint _Off, uint _Count)
	{
		if (c_size(_this) < _Off)
		{
			_Xran((std._String_base*)_this);
		}
		if (c_size(_this) - _Off < _Count)
		{
			_Count = c_size(_this) - _Off;
		}
		if (0U < _Count)
		{
			_Traits_move(_Myptr(_this) + (int)_Off, _Myptr(_this) + (int)_Off + (int)_Count, c_size(_this) - _Off - _Count);
			uint newsize = c_size(_this) - _Count;
			_Eos(_this, newsize);
		}
		return _this;
	}
	/// <summary>
	/// A size above max_size goes to _Xlen. If the capacity is too small, _Copy reallocates and
	/// keeps the current length. A trim under 16 returns the string to inline storage, keeping at
	/// most _Newsize characters. A zero size only ends the string. Callers write characters only
	/// when this returns true, which happens when _Newsize is non-zero.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public static bool _Grow(std.basic_string* _this, uint _Newsize, [MarshalAs(UnmanagedType.U1)] bool _Trim)
	{
		if (max_size(_this) < _Newsize)
		{
			_Xlen((std._String_base*)_this);
		}
		if ((uint)*(int*)((nint)_this + StringResOffset) < _Newsize)
		{
			_Copy(_this, _Newsize, c_size(_this));
		}
		else if (_Trim && _Newsize < 16U)
		{
			uint len;
			if (_Newsize < c_size(_this))
			{
				len = _Newsize;
			}
			else
			{
				len = c_size(_this);
			}
			tidy_(_this, true, len);
		}
		else if (_Newsize == 0U)
		{
			_Eos(_this, 0);
		}
		return 0U < _Newsize;
	}
	public static sbyte* _Myptr(std.basic_string* _this)
	{
		sbyte* result;
		if (16U <= (uint)*(int*)((nint)_this + StringResOffset))
		{
			result = *(sbyte**)((nint)_this + StringBufOffset);
		}
		else
		{
			result = (sbyte*)((nint)_this + StringBufOffset);
		}
		return result;
	}
	public static void _Deallocate(std.allocator* _this, sbyte* _Ptr, uint __unnamed001)
	{
		delete(_Ptr);
	}
	public static std._DebugHeapBasicString* erase(std._DebugHeapBasicString* _this, uint _Off, uint _Count)
	{
		if (size(_this) < _Off)
		{
			_Xran((std._String_base*)_this);
		}
		if (size(_this) - _Off < _Count)
		{
			_Count = size(_this) - _Off;
		}
		if (0U < _Count)
		{
			_Traits_move(_Myptr(_this) + (int)_Off, _Myptr(_this) + (int)_Off + (int)_Count, size(_this) - _Off - _Count);
			uint newsize = size(_this) - _Count;
			_Eos(_this, newsize);
		}
		return _this;
	}
	public static uint size(std._DebugHeapBasicString* _this)
	{
		return (uint)*(int*)((nint)_this + StringSizeOffset);
	}
	/// <summary>
	/// Same decisions as the basic_string _Grow, using size() for the current length.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public static bool _Grow(std._DebugHeapBasicString* _this, uint _Newsize, [MarshalAs(UnmanagedType.U1)] bool _Trim)
	{
		if (max_size(_this) < _Newsize)
		{
			_Xlen((std._String_base*)_this);
		}
		if ((uint)*(int*)((nint)_this + StringResOffset) < _Newsize)
		{
			_Copy(_this, _Newsize, size(_this));
		}
		else if (_Trim && _Newsize < 16U)
		{
			uint len;
			if (_Newsize < size(_this))
			{
				len = _Newsize;
			}
			else
			{
				len = size(_this);
			}
			tidy_(_this, true, len);
		}
		else if (_Newsize == 0U)
		{
			_Eos(_this, 0);
		}
		return 0U < _Newsize;
	}
	public static sbyte* _Myptr(std._DebugHeapBasicString* _this)
	{
		sbyte* result;
		if (16U <= (uint)*(int*)((nint)_this + StringResOffset))
		{
			result = *(sbyte**)((nint)_this + StringBufOffset);
		}
		else
		{
			result = (sbyte*)((nint)_this + StringBufOffset);
		}
		return result;
	}
	public static void _Deallocate(std._DebugHeapAllocator* _this, sbyte* _Ptr, uint __unnamed001)
	{
		_Free(_Ptr);
	}
	public static std.basic_ostream* tie(std.basic_ios* _this)
	{
		return *(std.basic_ostream**)((nint)_this + IosTieOffset);
	}
	/// <summary>
	/// Locks the mutex 4 bytes into the stream buffer. Each _Lock needs a matching _Unlock on the
	/// same buffer.
	/// </summary>
	public static void _Lock(std.basic_streambuf* _this)
	{
		_Mutex_lock((std._Mutex*)((nint)_this + StreambufMutexOffset));
	}
	/// <summary>
	/// Writes a floating-point printf format into _Fmt. It starts with '%', adds '+' for flag 32
	/// and '#' for flag 16, then '.*' so the precision is passed as an argument, then any length
	/// character. The conversion comes from the 12288 bits: 8192 gives f, 4096 gives e, and
	/// anything else gives g. For example, flags 32|8192 with spec 0 give "%+.*f". _Fmt needs room
	/// for 8 bytes.
	/// </summary>
	public static sbyte* _Ffmt(std.num_put* _this, sbyte* _Fmt, sbyte _Spec, int _Flags)
	{
		sbyte* p = _Fmt;
		*p = (sbyte)'%';
		p++;
		if ((_Flags & 32) != 0)
		{
			*p = (sbyte)'+';
			p++;
		}
		if ((_Flags & 16) != 0)
		{
			*p = (sbyte)'#';
			p++;
		}
		*p = (sbyte)'.';
		p++;
		*p = (sbyte)'*';
		p++;
		if (_Spec != 0)
		{
			*p = _Spec;
			p++;
		}
		*p = (sbyte)((_Flags & 12288) == 8192 ? 'f' : (_Flags & 12288) == 4096 ? 'e' : 'g');
		p++;
		*p = (sbyte)'\0';
		return _Fmt;
	}
	/// <summary>
	/// Writes an integer format. It starts with '%', adds '+' for flag 32 and '#' for flag 8, then
	/// the length prefix _Spec[0], where 'L' becomes I64. The conversion is 'o' when the 3584 bits
	/// equal 1024, 'x' (or 'X' with flag 4) when they equal 2048, and _Spec[1] otherwise. For
	/// example, spec "ld" with 2048 gives "%lx", and "Lu" with 8|1024 gives "%#I64o".
	/// </summary>
	public static sbyte* _Ifmt(std.num_put* _this, sbyte* _Fmt, sbyte* _Spec, int _Flags)
	{
		sbyte* p = _Fmt;
		*p = (sbyte)'%';
		p++;
		if ((_Flags & 32) != 0)
		{
			*p = (sbyte)'+';
			p++;
		}
		if ((_Flags & 8) != 0)
		{
			*p = (sbyte)'#';
			p++;
		}
		if (*_Spec != (sbyte)'L')
		{
			*p = *_Spec;
			p++;
		}
		else
		{
			*p = (sbyte)'I';
			p++;
			*p = (sbyte)'6';
			p++;
			*p = (sbyte)'4';
			p++;
		}
		*p = (_Flags & 3584) == 1024 ? (sbyte)'o' : (_Flags & 3584) == 2048 ? ((_Flags & 4) == 0 ? (sbyte)'x' : (sbyte)'X') : _Spec[1];
		p++;
		*p = (sbyte)'\0';
		return _Fmt;
	}
	public static sbyte decimal_point(std.numpunct* _this)
	{
		return *(sbyte*)((nint)_this + NumpunctDecimalPointOffset);
	}
	public static sbyte thousands_sep(std.numpunct* _this)
	{
		return *(sbyte*)((nint)_this + NumpunctThousandsSepOffset);
	}
	/// <summary>
	/// Builds a fresh string in the caller's storage _Left from the C string held at the grouping
	/// offset, and returns _Left. falsename and truename do the same with their own offsets.
	/// </summary>
	public static std.basic_string* grouping(std.numpunct* _this, std.basic_string* _Left)
	{
		basic_string_ctor(_Left, *(sbyte**)((nint)_this + NumpunctGroupingOffset));
		return _Left;
	}
	public static std.basic_string* falsename(std.numpunct* _this, std.basic_string* _Left)
	{
		basic_string_ctor(_Left, *(sbyte**)((nint)_this + NumpunctFalsenameOffset));
		return _Left;
	}
	public static std.basic_string* truename(std.numpunct* _this, std.basic_string* _Left)
	{
		basic_string_ctor(_Left, *(sbyte**)((nint)_this + NumpunctTruenameOffset));
		return _Left;
	}
	/// <summary>
	/// A length that would pass the limit goes to _Xlen. Otherwise, after _Grow, _Count copies of
	/// _Ch are written after the current end. A zero count does nothing.
	/// </summary>
	public static std.basic_string* append(std.basic_string* _this, uint _Count, sbyte _Ch)
	{
		if (npos - c_size(_this) <= _Count)
		{
			_Xlen((std._String_base*)_this);
		}
		if (0U < _Count)
		{
			uint newsize = c_size(_this) + _Count;
			if (_Grow(_this, newsize, false))
			{
				_Traits_assign(_Myptr(_this) + (int)c_size(_this), _Count, _Ch);
				_Eos(_this, newsize);
			}
		}
		return _this;
	}
	/// <summary>
	/// After growing, the characters from _Off onward are moved right by _Count before the gap is
	/// filled; the ranges overlap, so memmove is used. For example, "abc" with insert(1,2,'x')
	/// becomes "axxbc".
	/// </summary>
	public static std.basic_string* insert(std.basic_string* _this, uint _Off, uint _Count, sbyte _Ch)
	{
		if (c_size(_this) < _Off)
		{
			_Xran((std._String_base*)_this);
		}
		if (npos - c_size(_this) <= _Count)
		{
			_Xlen((std._String_base*)_this);
		}
		if (0U < _Count)
		{
			uint newsize = c_size(_this) + _Count;
			if (_Grow(_this, newsize, false))
			{
				_Traits_move(_Myptr(_this) + (int)_Off + (int)_Count, _Myptr(_this) + (int)_Off, c_size(_this) - _Off);
				_Traits_assign(_Myptr(_this) + (int)_Off, _Count, _Ch);
				_Eos(_this, newsize);
			}
		}
		return _this;
	}
	/// <summary>
	/// The caller must keep _Off within the string, because no check is made here.
	/// </summary>
	public static sbyte* at(std.basic_string* _this, uint _Off)
	{
		return _Myptr(_this) + (int)_Off;
	}
	/// <summary>
	/// Returns one below the allocator's limit, with a floor of 1. Since _Alloc_max_size returns
	/// uint.MaxValue, this comes to uint.MaxValue - 1.
	/// </summary>
	public static uint max_size(std.basic_string* _this)
	{
		uint s = _Alloc_max_size((std.allocator*)_this);
		uint result;
		if (1U < s)
		{
			result = s - 1;
		}
		else
		{
			result = 1;
		}
		return result;
	}
	/// <summary>
	/// True when _Ptr points at one of the current characters, from the first up to but not
	/// including position size.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public static bool _Inside(std.basic_string* _this, sbyte* _Ptr)
	{
		bool result;
		if (_Ptr < _Myptr(_this) || _Myptr(_this) + c_size(_this) <= _Ptr)
		{
			result = false;
		}
		else
		{
			result = true;
		}
		return result;
	}
	public static uint max_size(std._DebugHeapBasicString* _this)
	{
		uint s = _Alloc_max_size((std.allocator*)_this);
		uint result;
		if (1U < s)
		{
			result = s - 1;
		}
		else
		{
			result = 1;
		}
		return result;
	}
	public static std._Sentry_base* _Sentry_ref(std._Sentry_base* _this)
	{
		return _this;
	}
	public static std._Sentry_base* _Sentry_cref(std._Sentry_base* _this)
	{
		return _this;
	}
	/// <summary>
	/// Frees the three string pointers; _Free skips any that are null.
	/// </summary>
	public static void numpunct_Tidy(std.numpunct* _this)
	{
		_Free(*(void**)((nint)_this + NumpunctGroupingOffset));
		_Free(*(void**)((nint)_this + NumpunctFalsenameOffset));
		_Free(*(void**)((nint)_this + NumpunctTruenameOffset));
	}
	/// <summary>
	/// An offset past the end of _Right goes to _Xran. The count is clipped to what follows _Roff,
	/// the length limit is checked, and the characters are then copied after the current end.
	/// </summary>
	public static std.basic_string* append(std.basic_string* _this, std.basic_string* _Right, uint _Roff, uint _Count)
	{
		if (c_size(_Right) < _Roff)
		{
			_Xran((std._String_base*)_this);
		}
		uint count = c_size(_Right) - _Roff;
		if (count < _Count)
		{
			_Count = count;
		}
		if (npos - c_size(_this) <= _Count)
		{
			_Xlen((std._String_base*)_this);
		}
		if (0U < _Count)
		{
			uint newsize = c_size(_this) + _Count;
			if (_Grow(_this, newsize, false))
			{
				_Traits_copy(_Myptr(_this) + (int)c_size(_this), _Myptr_const(_Right) + (int)_Roff, _Count);
				_Eos(_this, newsize);
			}
		}
		return _this;
	}
	public static sbyte* allocate(std.allocator* _this, uint _Count)
	{
		return _Allocate(_Count, null);
	}
	/// <summary>
	/// size is fixed at uint.MaxValue, so the fallback of 1 never applies.
	/// </summary>
	public static uint _Alloc_max_size(std.allocator* _this)
	{
		uint size = uint.MaxValue;
		uint result;
		if (0U < size)
		{
			result = size;
		}
		else
		{
			result = 1;
		}
		return result;
	}
	public static void _Free(void* _Ptr)
	{
		if (_Ptr != null)
		{
			free(_Ptr);
		}
	}
	/// <summary>
	/// Returns the byte unchanged; both other arguments are ignored.
	/// </summary>
	public static sbyte _Maklocchr(sbyte _Byte, sbyte* __unnamed001, _Cvtvec* __unnamed002)
	{
		return _Byte;
	}
	public static sbyte* _Allocate(uint _Count, sbyte* __unnamed001)
	{
		return (sbyte*)@new(_Count);
	}
	/// <summary>
	/// rec_p0 is the lower corner of the box, rec_p1 the upper corner, and p0–p1 a segment. One of
	/// four tests is chosen by the segment's direction, so each axis compares the segment's smaller
	/// end with the box's upper bound and its larger end with the lower bound. True means the
	/// segment's own bounding box misses the box. Touching the upper edge counts as disjoint;
	/// touching the lower edge does not. For example, box (0,0)–(10,10) and segment (10,2)–(12,5)
	/// give true.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public static bool _Disjoint(GeoPoint* rec_p0, GeoPoint* rec_p1, GeoPoint* p0, GeoPoint* p1)
	{
		bool result;
		if (((double*)p0)[Lat] < ((double*)p1)[Lat])
		{
			if (((double*)p0)[Long] < ((double*)p1)[Long])
			{
				if (((double*)p0)[Lat] >= ((double*)rec_p1)[Lat] || ((double*)p0)[Long] >= ((double*)rec_p1)[Long] || ((double*)p1)[Lat] < ((double*)rec_p0)[Lat] || ((double*)p1)[Long] < ((double*)rec_p0)[Long])
				{
					result = true;
				}
				else
				{
					result = false;
				}
			}
			else
			{
				if (((double*)p0)[Lat] >= ((double*)rec_p1)[Lat] || ((double*)p0)[Long] < ((double*)rec_p0)[Long] || ((double*)p1)[Lat] < ((double*)rec_p0)[Lat] || ((double*)p1)[Long] >= ((double*)rec_p1)[Long])
				{
					result = true;
				}
				else
				{
					result = false;
				}
			}
		}
		else
		{
			if (((double*)p0)[Long] < ((double*)p1)[Long])
			{
				if (((double*)p0)[Lat] < ((double*)rec_p0)[Lat] || ((double*)p0)[Long] >= ((double*)rec_p1)[Long] || ((double*)p1)[Lat] >= ((double*)rec_p1)[Lat] || ((double*)p1)[Long] < ((double*)rec_p0)[Long])
				{
					result = true;
				}
				else
				{
					result = false;
				}
			}
			else
			{
				if (((double*)p0)[Lat] < ((double*)rec_p0)[Lat] || ((double*)p0)[Long] < ((double*)rec_p0)[Long] || ((double*)p1)[Lat] >= ((double*)rec_p1)[Lat] || ((double*)p1)[Long] >= ((double*)rec_p1)[Long])
				{
					result = true;
				}
				else
				{
					result = false;
				}
			}
		}
		return result;
	}
	/// <summary>
	/// Uses the same corner convention and is true when both segment ends lie in the closed box,
	/// edges included. For example, box (0,0)–(10,10) and segment (0,0)–(10,10) give true.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public static bool _Inside(GeoPoint* rec_p0, GeoPoint* rec_p1, GeoPoint* p0, GeoPoint* p1)
	{
		bool result;
		if (((double*)p0)[Lat] < ((double*)p1)[Lat])
		{
			if (((double*)p0)[Long] < ((double*)p1)[Long])
			{
				if (((double*)p0)[Lat] >= ((double*)rec_p0)[Lat] && ((double*)p0)[Long] >= ((double*)rec_p0)[Long] && ((double*)p1)[Lat] <= ((double*)rec_p1)[Lat] && ((double*)p1)[Long] <= ((double*)rec_p1)[Long])
				{
					result = true;
				}
				else
				{
					result = false;
				}
			}
			else
			{
				if (((double*)p0)[Lat] >= ((double*)rec_p0)[Lat] && ((double*)p0)[Long] <= ((double*)rec_p1)[Long] && ((double*)p1)[Lat] <= ((double*)rec_p1)[Lat] && ((double*)p1)[Long] >= ((double*)rec_p0)[Long])
				{
					result = true;
				}
				else
				{
					result = false;
				}
			}
		}
		else
		{
			if (((double*)p0)[Long] < ((double*)p1)[Long])
			{
				if (((double*)p0)[Lat] <= ((double*)rec_p1)[Lat] && ((double*)p0)[Long] >= ((double*)rec_p0)[Long] && ((double*)p1)[Lat] >= ((double*)rec_p0)[Lat] && ((double*)p1)[Long] <= ((double*)rec_p1)[Long])
				{
					result = true;
				}
				else
				{
					result = false;
				}
			}
			else
			{
				if (((double*)p0)[Lat] <= ((double*)rec_p1)[Lat] && ((double*)p0)[Long] <= ((double*)rec_p1)[Long] && ((double*)p1)[Lat] >= ((double*)rec_p0)[Lat] && ((double*)p1)[Long] >= ((double*)rec_p0)[Long])
				{
					result = true;
				}
				else
				{
					result = false;
				}
			}
		}
		return result;
	}
	/// <summary>
	/// Returns -1 outside the closed box lp–up, 0 when the point shares a coordinate with any edge,
	/// and 1 when it is strictly inside. For example, with box (0,0)–(4,4), (5,1) gives -1, (0,2)
	/// gives 0 and (2,2) gives 1.
	/// </summary>
	public static int _Locate(GeoPoint* lp, GeoPoint* up, GeoPoint* p)
	{
		int result;
		if (((double*)p)[Lat] < ((double*)lp)[Lat] || ((double*)up)[Lat] < ((double*)p)[Lat] || ((double*)p)[Long] < ((double*)lp)[Long] || ((double*)up)[Long] < ((double*)p)[Long])
		{
			result = -1;
		}
		else
		{
			if (((double*)p)[Lat] == ((double*)lp)[Lat] || ((double*)up)[Lat] == ((double*)p)[Lat] || ((double*)p)[Long] == ((double*)lp)[Long] || ((double*)up)[Long] == ((double*)p)[Long])
			{
				result = 0;
			}
			else
			{
				result = 1;
			}
		}
		return result;
	}
	/// <summary>
	/// True when each segment's ends get different orientation signs against the other segment's
	/// line. An end within Epsilon of the line scores 0, which still differs from ±1, so touching
	/// counts as crossing. Two ends both scoring 0 give false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public static bool _Between_segments(GeoPoint* s1p1, GeoPoint* s1p2, GeoPoint* s2p1, GeoPoint* s2p2)
	{
		bool result;
		if (_Between(s1p1, s1p2, s2p1, s2p2) && _Between(s2p1, s2p2, s1p1, s1p2))
		{
			result = true;
		}
		else
		{
			result = false;
		}
		return result;
	}
	/// <summary>
	/// Intersects the two infinite lines. det is the cross product of the directions, and exactly
	/// parallel lines return false with p left unchanged. Otherwise s/det is the fraction along
	/// segment 2. For example, s1 (0,0)–(2,2) and s2 (0,2)–(2,0) give det -8 and s -4, so p is
	/// (1,1). The fraction is not limited to 0..1.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public static bool isIntersecting(GeoPoint* s1p1, GeoPoint* s1p2, GeoPoint* s2p1, GeoPoint* s2p2, GeoPoint* p)
	{
		double det;
		double s;
		double dLat1 = ((double*)s1p2)[Lat] - ((double*)s1p1)[Lat];
		double dLong2;
		double dLat2 = ((double*)s2p2)[Lat] - ((double*)s2p1)[Lat];
		double dLong1 = ((double*)s1p2)[Long] - ((double*)s1p1)[Long];
		dLong2 = ((double*)s2p2)[Long] - ((double*)s2p1)[Long];
		det = dLong2 * dLat1 - dLat2 * dLong1;
		bool result;
		if (det == 0d)
		{
			result = false;
		}
		else
		{
			s = dLong1 * (((double*)s2p1)[Lat] - ((double*)s1p1)[Lat]) - dLat1 * (((double*)s2p1)[Long] - ((double*)s1p1)[Long]);
			((double*)p)[Lat] = ((double*)s2p1)[Lat] + s * (((double*)s2p2)[Lat] - ((double*)s2p1)[Lat]) / det;
			((double*)p)[Long] = ((double*)s2p1)[Long] + s * (((double*)s2p2)[Long] - ((double*)s2p1)[Long]) / det;
			result = true;
		}
		return result;
	}
	/// <summary>
	/// Orders points by longitude, then by latitude. For example, (lat 5, long 1) precedes (lat 0,
	/// long 2), and equal points give false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public static bool _Lexcompare(GeoPoint* _Left, GeoPoint* _Right)
	{
		bool result;
		if (!(((double*)_Left)[Long] < ((double*)_Right)[Long]))
		{
			if (((double*)_Right)[Long] < ((double*)_Left)[Long] || !(((double*)_Left)[Lat] < ((double*)_Right)[Lat]))
			{
				result = false;
			}
			else
			{
				result = true;
			}
		}
		else
		{
			result = true;
		}
		return result;
	}
	/// <summary>
	/// Compares the _Ccw values of s_p1 and s_p2 against the line l_p1–l_p2, treating -1, 0 and 1
	/// as three distinct values.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public static bool _Between(GeoPoint* l_p1, GeoPoint* l_p2, GeoPoint* s_p1, GeoPoint* s_p2)
	{
		bool result;
		if (_Ccw(l_p1, l_p2, s_p1) == _Ccw(l_p1, l_p2, s_p2))
		{
			result = false;
		}
		else
		{
			result = true;
		}
		return result;
	}
	public static int _Ccw(GeoPoint* p0, GeoPoint* p1, GeoPoint* p)
	{
		return _Ccw_sign(p0, p1, p);
	}
	/// <summary>
	/// Reduces the cross product to -1, 0 or 1, treating anything within Epsilon of zero as
	/// collinear. The product grows with the square of the coordinates, so a fixed Epsilon matters
	/// less for large coordinates.
	/// </summary>
	public static int _Ccw_sign(GeoPoint* p0, GeoPoint* p1, GeoPoint* p2)
	{
		double dz = _Cross(p0, p1, p2, 0d);
		int result;
		if (dz < -Epsilon)
		{
			result = -1;
		}
		else
		{
			if (Epsilon < dz)
			{
				result = 1;
			}
			else
			{
				result = 0;
			}
		}
		return result;
	}
	/// <summary>
	/// Cross product of p0−p2 and p1−p2, with longitude as x and latitude as y; the last argument
	/// is unused. For example, p2 (0,0), p0 (lat 0, long 1) and p1 (lat 1, long 0) give 1·1 − 0·0 =
	/// 1.
	/// </summary>
	public static double _Cross(GeoPoint* p0, GeoPoint* p1, GeoPoint* p2, double __unnamed003)
	{
		return (((double*)p0)[Long] - ((double*)p2)[Long]) * (((double*)p1)[Lat] - ((double*)p2)[Lat]) - (((double*)p1)[Long] - ((double*)p2)[Long]) * (((double*)p0)[Lat] - ((double*)p2)[Lat]);
	}
}
