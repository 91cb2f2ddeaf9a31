using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal unsafe partial class Module
{
	private const int Lat = 0;
	private const int Long = 1;
	private const int StringBufOffset = 4;
	private const int StringSizeOffset = 20;
	private const int StringResOffset = 24;
	private const int IosStateOffset = 8;
	private const int IosFlagsOffset = 16;
	private const int IosPrecisionOffset = 20;
	private const int IosWidthOffset = 24;
	private const int IosLocaleOffset = 36;
	private const int IosStreambufOffset = 40;
	private const int IosTieOffset = 44;
	private const int IosFillOffset = 48;
	private const int StreambufMutexOffset = 4;
	private const int SentryOkOffset = 4;
	private const int SentryStreambufOffset = 4;
	private const int NumpunctGroupingOffset = 8;
	private const int NumpunctDecimalPointOffset = 12;
	private const int NumpunctThousandsSepOffset = 13;
	private const int NumpunctFalsenameOffset = 16;
	private const int NumpunctTruenameOffset = 20;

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
		return (sbyte*)memcpy((void*)_First1, (void*)_First2, _Count);
	}
	public static sbyte* _Traits_move(sbyte* _First1, sbyte* _First2, uint _Count)
	{
		return (sbyte*)memmove((void*)_First1, (void*)_First2, _Count);
	}
	public static sbyte* _Traits_assign(sbyte* _First, uint _Count, sbyte _Ch)
	{
		return (sbyte*)memset((void*)_First, (int)_Ch, _Count);
	}
	public static int _Traits_to_int_type(sbyte* _Ch)
	{
		return (byte)(*_Ch);
	}
	[return: MarshalAs(UnmanagedType.U1)]
	public static bool _Traits_eq(int* _Left, int* _Right)
	{
		return *_Left == *_Right ? true : false;
	}
	public static int _Traits_eof()
	{
		return -1;
	}
	[SpecialName]
	public static std.c* invalid_argument_copy_ctor(std.c* _this, std.c* __unnamed000)
	{
		return _this;
	}
	[SpecialName]
	public static std._DebugHeapString* _DebugHeapString_oassign(std._DebugHeapString* _this, std._DebugHeapString* _Right)
	{
		ga((std.u*)_this, (std.u*)_Right);
		return _this;
	}
	[SpecialName]
	public static std._Timevec* _Timevec_move_ctor(std._Timevec* _this, std._Timevec* _Right)
	{
		_Timevec_ctor(_this, _Right);
		return _this;
	}
	public static std._Timevec* _Timevec_ctor(std._Timevec* _this, std._Timevec* _Right)
	{
		*(int*)_this = *(int*)_Right;
		*(int*)_Right = 0;
		std._Timevec* _Left = _this;
		return _Left;
	}
	public static lconv* _Locinfo_lconv_get(std._Locinfo* _this)
	{
		lconv* result = localeconv();
		return result;
	}
	[SpecialName]
	public static std.locale.id* id_ctor(std.locale.id* _this, uint _Val)
	{
		*(int*)_this = (int)_Val;
		return _this;
	}
	[SpecialName]
	public static std.locale* locale_copy_ctor(std.locale* _this, std.locale* _Right)
	{
		*(int*)_this = *(int*)_Right;
		fh(*(int*)_this);
		return _this;
	}
	public static void locale_dtor(std.locale* _this)
	{
		if (*(int*)_this != 0)
		{
			jj(fi(*(int*)_this));
		}
	}
	public static int ios_base_rdstate(std.ios_base* _this)
	{
		return *(int*)((nint)_this + IosStateOffset);
	}
	[return: MarshalAs(UnmanagedType.U1)]
	public static bool ios_base_good(std.ios_base* _this)
	{
		return ios_base_rdstate(_this) == 0 ? true : false;
	}
	[return: MarshalAs(UnmanagedType.U1)]
	public static bool ios_base_fail(std.ios_base* _this)
	{
		int _State_ = ios_base_rdstate(_this) & 6;
		return _State_ != 0 ? true : false;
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
	public static int ios_base_width_set(std.ios_base* _this, int _Newwidth)
	{
		int _Result = *(int*)((nint)_this + IosWidthOffset);
		*(int*)((nint)_this + IosWidthOffset) = _Newwidth;
		return _Result;
	}
	public static std.locale* ios_base_getloc(std.ios_base* _this, std.locale* _Newlocale)
	{
		locale_copy_ctor(_Newlocale, *(std.locale**)((nint)_this + IosLocaleOffset));
		std.locale* _Left = _Newlocale;
		return _Left;
	}
	public static std.m* _System_endl(std.m* _Ostr)
	{
		gc(_Ostr, 10);
		gd(_Ostr);
		std.m* _Left = _Ostr;
		return _Left;
	}
	public static void _System_string_dtor(std.d* _this)
	{
		tidy_(_this, true, 0);
	}
	public static sbyte* c_str(std.d* _this)
	{
		return _Myptr_const(_this);
	}
	public static uint c_size(std.d* _this)
	{
		return (uint)*(int*)((nint)_this + StringSizeOffset);
	}
	public static void _DebugHeapString_dtor(std.u* _this)
	{
		tidy_(_this, true, 0);
	}
	public static void ios_base_setstate(std.aa* _this, int _State, [MarshalAs(UnmanagedType.U1)] bool _Except)
	{
		if (_State != 0)
		{
			basic_ios_clear(_this, ios_base_rdstate((std.ios_base*)_this) | _State, _Except);
		}
	}
	public static std.ab* aa_rdbuf(std.aa* _this)
	{
		return *(std.ab**)((nint)_this + IosStreambufOffset);
	}
	[SpecialName]
	public static r* lconv_tv_ctor(r* _this)
	{
		((double*)_this)[Lat] = 0d;
		((double*)_this)[Long] = 0d;
		return _this;
	}
	[SpecialName]
	public static r* lconv_tv_ctor(r* p, double* a, double* b)
	{
		((double*)p)[Lat] = *a;
		((double*)p)[Long] = *b;
		return p;
	}
	[SpecialName]
	public static std.t* _Allocator_copy_ctor(std.t* _this, std.t* _Al)
	{
		_Allocator_ctor((std.s*)_this, (std.s*)_Al);
		return _this;
	}
	public static std.d* assign(std.d* _this, std.d* _Right, uint _Roff, uint _Count)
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
			erase(_this, _Roff + count, cj);
			erase(_this, 0, _Roff);
		}
		else if (_Grow(_this, count, false))
		{
			_Traits_copy(_Myptr(_this), _Myptr_const(_Right) + (int)_Roff, count);
			hi(_this, count);
		}
		return _this;
	}
	public static std.d* assign(std.d* _this, sbyte* _Ptr)
	{
		std.d* result = gi(_this, _Ptr, _Traits_length(_Ptr));
		return result;
	}
	public static void tidy_(std.d* _this, [MarshalAs(UnmanagedType.U1)] bool _Built, uint _Newsize)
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
			_Deallocate((std.s*)_this, _Ptr, (uint)(*(int*)((nint)_this + StringResOffset) + 1));
		}
		*(int*)((nint)_this + StringResOffset) = 15;
		hi(_this, _Newsize);
	}
	public static sbyte* _Myptr_const(std.d* _this)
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
	public static std.ac* _String_alloc_ctor(std.ac* _this, std.s* _Al)
	{
		_Allocator_ctor((std.s*)_this, _Al);
		return _this;
	}
	[SpecialName]
	public static std.s* _Allocator_ctor(std.s* _this)
	{
		return _this;
	}
	[SpecialName]
	public static std.s* _Allocator_ctor(std.s* _this, std.s* __unnamed000)
	{
		return _this;
	}
	public static std.u* assign(std.u* _this, std.u* _Right, uint _Roff, uint _Count)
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
			erase(_this, _Roff + count, ci);
			erase(_this, 0, _Roff);
		}
		else if (_Grow(_this, count, false))
		{
			_Traits_copy(_Myptr(_this), _Myptr_const(_Right) + (int)_Roff, count);
			hn(_this, count);
		}
		return _this;
	}
	public static void tidy_(std.u* _this, [MarshalAs(UnmanagedType.U1)] bool _Built, uint _Newsize)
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
			_Deallocate((std.t*)_this, _Ptr, (uint)(*(int*)((nint)_this + StringResOffset) + 1));
		}
		*(int*)((nint)_this + StringResOffset) = 15;
		hn(_this, _Newsize);
	}
	public static sbyte* _Myptr_const(std.u* _this)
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
	public static std.ad* _DebugHeapString_alloc_ctor(std.ad* _this, std.t* _Al)
	{
		_Allocator_copy_ctor((std.t*)_this, _Al);
		return _this;
	}
	public static void basic_ios_clear(std.aa* _this, int _State, [MarshalAs(UnmanagedType.U1)] bool _Except)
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
	public static sbyte fill(std.aa* _this)
	{
		return *(sbyte*)((nint)_this + IosFillOffset);
	}
	public static void _Unlock(std.ab* _this)
	{
		_Mutex_unlock((std._Mutex*)((nint)_this + StreambufMutexOffset));
	}
	[return: MarshalAs(UnmanagedType.U1)]
	public static bool sentry__ok(std.m.sentry* _this)
	{
		return *(byte*)((nint)_this + SentryOkOffset) != 0 ? true : false;
	}
	[SpecialName]
	public static std.y* sentry_ctor(std.y* _this, std.ab* _Sb)
	{
		*(sbyte*)_this = 0;
		*(std.ab**)((nint)_this + SentryStreambufOffset) = _Sb;
		return _this;
	}
	[return: MarshalAs(UnmanagedType.U1)]
	public static bool _Sentry_base__Ok(std.y* _this)
	{
		return *(byte*)_this != 0 ? true : false;
	}
	public static std.d* assign(std.d* _this, std.d* _Right)
	{
		std.d* result = assign(_this, _Right, 0, cj);
		return result;
	}
	public static std.d* erase(std.d* _this, uint _Off, uint _Count)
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
			hi(_this, newsize);
		}
		return _this;
	}
	[return: MarshalAs(UnmanagedType.U1)]
	public static bool _Grow(std.d* _this, uint _Newsize, [MarshalAs(UnmanagedType.U1)] bool _Trim)
	{
		if (max_size(_this) < _Newsize)
		{
			_Xlen((std._String_base*)_this);
		}
		if ((uint)*(int*)((nint)_this + StringResOffset) < _Newsize)
		{
			it(_this, _Newsize, c_size(_this));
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
			hi(_this, 0);
		}
		return 0U < _Newsize ? true : false;
	}
	public static sbyte* _Myptr(std.d* _this)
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
	public static void _Deallocate(std.s* _this, sbyte* _Ptr, uint __unnamed001)
	{
		delete(_Ptr);
	}
	public static std.u* erase(std.u* _this, uint _Off, uint _Count)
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
			hn(_this, newsize);
		}
		return _this;
	}
	public static uint size(std.u* _this)
	{
		return (uint)*(int*)((nint)_this + StringSizeOffset);
	}
	[return: MarshalAs(UnmanagedType.U1)]
	public static bool _Grow(std.u* _this, uint _Newsize, [MarshalAs(UnmanagedType.U1)] bool _Trim)
	{
		if (max_size(_this) < _Newsize)
		{
			_Xlen((std._String_base*)_this);
		}
		if ((uint)*(int*)((nint)_this + StringResOffset) < _Newsize)
		{
			iw(_this, _Newsize, size(_this));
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
			hn(_this, 0);
		}
		return 0U < _Newsize ? true : false;
	}
	public static sbyte* _Myptr(std.u* _this)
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
	public static void _Deallocate(std.t* _this, sbyte* _Ptr, uint __unnamed001)
	{
		_Free(_Ptr);
	}
	public static std.m* tie(std.aa* _this)
	{
		return *(std.m**)((nint)_this + IosTieOffset);
	}
	public static void _Lock(std.ab* _this)
	{
		_Mutex_lock((std._Mutex*)((nint)_this + StreambufMutexOffset));
	}
	public static sbyte* _Ffmt(std.z* _this, sbyte* _Fmt, sbyte _Spec, int _Flags)
	{
		sbyte* p;
		p = _Fmt;
		*p = (sbyte)'%';
		p = (sbyte*)((nint)p + 1);
		if ((_Flags & 32) != 0)
		{
			*p = (sbyte)'+';
			p = (sbyte*)((nint)p + 1);
		}
		if ((_Flags & 16) != 0)
		{
			*p = (sbyte)'#';
			p = (sbyte*)((nint)p + 1);
		}
		*p = (sbyte)'.';
		p = (sbyte*)((nint)p + 1);
		*p = (sbyte)'*';
		p = (sbyte*)((nint)p + 1);
		if (_Spec != 0)
		{
			*p = _Spec;
			p = (sbyte*)((nint)p + 1);
		}
		*p = (sbyte)((_Flags & 12288) == 8192 ? 'f' : (_Flags & 12288) == 4096 ? 'e' : 'g');
		p = (sbyte*)((nint)p + 1);
		*p = (sbyte)'\0';
		sbyte* result = _Fmt;
		return result;
	}
	public static sbyte* _Ifmt(std.z* _this, sbyte* _Fmt, sbyte* _Spec, int _Flags)
	{
		sbyte* p = _Fmt;
		*p = (sbyte)'%';
		p = (sbyte*)((nint)p + 1);
		if ((_Flags & 32) != 0)
		{
			*p = (sbyte)'+';
			p = (sbyte*)((nint)p + 1);
		}
		if ((_Flags & 8) != 0)
		{
			*p = (sbyte)'#';
			p = (sbyte*)((nint)p + 1);
		}
		if (*_Spec != (sbyte)'L')
		{
			*p = *_Spec;
			p = (sbyte*)((nint)p + 1);
		}
		else
		{
			*p = (sbyte)'I';
			p = (sbyte*)((nint)p + 1);
			*p = (sbyte)'6';
			p = (sbyte*)((nint)p + 1);
			*p = (sbyte)'4';
			p = (sbyte*)((nint)p + 1);
		}
		*p = (_Flags & 3584) == 1024 ? (sbyte)'o' : (_Flags & 3584) == 2048 ? ((_Flags & 4) == 0 ? (sbyte)'x' : (sbyte)'X') : _Spec[1];
		p = (sbyte*)((nint)p + 1);
		*p = (sbyte)'\0';
		sbyte* result = _Fmt;
		return result;
	}
	public static sbyte decimal_point(std.ae* _this)
	{
		return *(sbyte*)((nint)_this + NumpunctDecimalPointOffset);
	}
	public static sbyte thousands_sep(std.ae* _this)
	{
		return *(sbyte*)((nint)_this + NumpunctThousandsSepOffset);
	}
	public static std.d* grouping(std.ae* _this, std.d* _Left)
	{
		fw(_Left, *(sbyte**)((nint)_this + NumpunctGroupingOffset));
		std.d* result = _Left;
		return result;
	}
	public static std.d* falsename(std.ae* _this, std.d* _Left)
	{
		fw(_Left, *(sbyte**)((nint)_this + NumpunctFalsenameOffset));
		std.d* result = _Left;
		return result;
	}
	public static std.d* truename(std.ae* _this, std.d* _Left)
	{
		fw(_Left, *(sbyte**)((nint)_this + NumpunctTruenameOffset));
		std.d* result = _Left;
		return result;
	}
	public static std.d* append(std.d* _this, uint _Count, sbyte _Ch)
	{
		if (cj - c_size(_this) <= _Count)
		{
			_Xlen((std._String_base*)_this);
		}
		if (0U < _Count)
		{
			uint newsize = c_size(_this) + _Count;
			if (_Grow(_this, newsize, false))
			{
				_Traits_assign(_Myptr(_this) + (int)c_size(_this), _Count, _Ch);
				hi(_this, newsize);
			}
		}
		return _this;
	}
	public static std.d* insert(std.d* _this, uint _Off, uint _Count, sbyte _Ch)
	{
		if (c_size(_this) < _Off)
		{
			_Xran((std._String_base*)_this);
		}
		if (cj - c_size(_this) <= _Count)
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
				hi(_this, newsize);
			}
		}
		return _this;
	}
	public static sbyte* at(std.d* _this, uint _Off)
	{
		sbyte* result = _Myptr(_this) + (int)_Off;
		return result;
	}
	public static uint max_size(std.d* _this)
	{
		uint s = _Alloc_max_size((std.s*)_this);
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
	[return: MarshalAs(UnmanagedType.U1)]
	public static bool _Inside(std.d* _this, sbyte* _Ptr)
	{
		int result;
		if ((nuint)(nint)_Ptr < (nuint)(nint)_Myptr(_this) || (nuint)((nint)_Myptr(_this) + (int)c_size(_this)) <= (nuint)(nint)_Ptr)
		{
			result = 0;
		}
		else
		{
			result = 1;
		}
		return result != 0;
	}
	public static uint max_size(std.u* _this)
	{
		uint s = _Alloc_max_size((std.s*)_this);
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
	public static std.y* _Sentry_ref(std.y* _this)
	{
		return _this;
	}
	public static std.y* _Sentry_cref(std.y* _this)
	{
		return _this;
	}
	public static void numpunct_Tidy(std.ae* _this)
	{
		_Free(*(void**)((nint)_this + NumpunctGroupingOffset));
		_Free(*(void**)((nint)_this + NumpunctFalsenameOffset));
		_Free(*(void**)((nint)_this + NumpunctTruenameOffset));
	}
	public static std.d* append(std.d* _this, std.d* _Right, uint _Roff, uint _Count)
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
		if (cj - c_size(_this) <= _Count)
		{
			_Xlen((std._String_base*)_this);
		}
		if (0U < _Count)
		{
			uint newsize = c_size(_this) + _Count;
			if (_Grow(_this, newsize, false))
			{
				_Traits_copy(_Myptr(_this) + (int)c_size(_this), _Myptr_const(_Right) + (int)_Roff, _Count);
				hi(_this, newsize);
			}
		}
		return _this;
	}
	public static sbyte* allocate(std.s* _this, uint _Count)
	{
		return _Allocate(_Count, null);
	}
	public static uint _Alloc_max_size(std.s* _this)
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
	public static sbyte _Maklocchr(sbyte _Byte, sbyte* __unnamed001, _Cvtvec* __unnamed002)
	{
		return _Byte;
	}
	public static sbyte* _Allocate(uint _Count, sbyte* __unnamed001)
	{
		return (sbyte*)@new(_Count);
	}
	[return: MarshalAs(UnmanagedType.U1)]
	public static bool _Disjoint(r* rec_p0, r* rec_p1, r* p0, r* p1)
	{
		int result;
		if (((double*)p0)[Lat] < ((double*)p1)[Lat])
		{
			if (((double*)p0)[Long] < ((double*)p1)[Long])
			{
				if (((double*)p0)[Lat] >= ((double*)rec_p1)[Lat] || ((double*)p0)[Long] >= ((double*)rec_p1)[Long] || ((double*)p1)[Lat] < ((double*)rec_p0)[Lat] || ((double*)p1)[Long] < ((double*)rec_p0)[Long])
				{
					result = 1;
				}
				else
				{
					result = 0;
				}
			}
			else
			{
				if (((double*)p0)[Lat] >= ((double*)rec_p1)[Lat] || ((double*)p0)[Long] < ((double*)rec_p0)[Long] || ((double*)p1)[Lat] < ((double*)rec_p0)[Lat] || ((double*)p1)[Long] >= ((double*)rec_p1)[Long])
				{
					result = 1;
				}
				else
				{
					result = 0;
				}
			}
		}
		else
		{
			if (((double*)p0)[Long] < ((double*)p1)[Long])
			{
				if (((double*)p0)[Lat] < ((double*)rec_p0)[Lat] || ((double*)p0)[Long] >= ((double*)rec_p1)[Long] || ((double*)p1)[Lat] >= ((double*)rec_p1)[Lat] || ((double*)p1)[Long] < ((double*)rec_p0)[Long])
				{
					result = 1;
				}
				else
				{
					result = 0;
				}
			}
			else
			{
				if (((double*)p0)[Lat] < ((double*)rec_p0)[Lat] || ((double*)p0)[Long] < ((double*)rec_p0)[Long] || ((double*)p1)[Lat] >= ((double*)rec_p1)[Lat] || ((double*)p1)[Long] >= ((double*)rec_p1)[Long])
				{
					result = 1;
				}
				else
				{
					result = 0;
				}
			}
		}
		return result != 0;
	}
	[return: MarshalAs(UnmanagedType.U1)]
	public static bool _Inside(r* rec_p0, r* rec_p1, r* p0, r* p1)
	{
		int result;
		if (((double*)p0)[Lat] < ((double*)p1)[Lat])
		{
			if (((double*)p0)[Long] < ((double*)p1)[Long])
			{
				if (((double*)p0)[Lat] >= ((double*)rec_p0)[Lat] && ((double*)p0)[Long] >= ((double*)rec_p0)[Long] && ((double*)p1)[Lat] <= ((double*)rec_p1)[Lat] && ((double*)p1)[Long] <= ((double*)rec_p1)[Long])
				{
					result = 1;
				}
				else
				{
					result = 0;
				}
			}
			else
			{
				if (((double*)p0)[Lat] >= ((double*)rec_p0)[Lat] && ((double*)p0)[Long] <= ((double*)rec_p1)[Long] && ((double*)p1)[Lat] <= ((double*)rec_p1)[Lat] && ((double*)p1)[Long] >= ((double*)rec_p0)[Long])
				{
					result = 1;
				}
				else
				{
					result = 0;
				}
			}
		}
		else
		{
			if (((double*)p0)[Long] < ((double*)p1)[Long])
			{
				if (((double*)p0)[Lat] <= ((double*)rec_p1)[Lat] && ((double*)p0)[Long] >= ((double*)rec_p0)[Long] && ((double*)p1)[Lat] >= ((double*)rec_p0)[Lat] && ((double*)p1)[Long] <= ((double*)rec_p1)[Long])
				{
					result = 1;
				}
				else
				{
					result = 0;
				}
			}
			else
			{
				if (((double*)p0)[Lat] <= ((double*)rec_p1)[Lat] && ((double*)p0)[Long] <= ((double*)rec_p1)[Long] && ((double*)p1)[Lat] >= ((double*)rec_p0)[Lat] && ((double*)p1)[Long] >= ((double*)rec_p0)[Long])
				{
					result = 1;
				}
				else
				{
					result = 0;
				}
			}
		}
		return result != 0;
	}
	public static int _Locate(r* lp, r* up, r* p)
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
	[return: MarshalAs(UnmanagedType.U1)]
	public static bool _Between_segments(r* s1p1, r* s1p2, r* s2p1, r* s2p2)
	{
		int result;
		if (_Between(s1p1, s1p2, s2p1, s2p2) && _Between(s2p1, s2p2, s1p1, s1p2))
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		return result != 0;
	}
	[return: MarshalAs(UnmanagedType.U1)]
	public static bool isIntersecting(r* s1p1, r* s1p2, r* s2p1, r* s2p2, r* p)
	{
		double det;
		double s;
		double dLat1 = ((double*)s1p2)[Lat] - ((double*)s1p1)[Lat];
		double dLong2;
		double dLat2 = ((double*)s2p2)[Lat] - ((double*)s2p1)[Lat];
		double dLong1 = ((double*)s1p2)[Long] - ((double*)s1p1)[Long];
		dLong2 = ((double*)s2p2)[Long] - ((double*)s2p1)[Long];
		det = dLong2 * dLat1 - dLat2 * dLong1;
		int result;
		if (det == 0d)
		{
			result = 0;
		}
		else
		{
			s = dLong1 * (((double*)s2p1)[Lat] - ((double*)s1p1)[Lat]) - dLat1 * (((double*)s2p1)[Long] - ((double*)s1p1)[Long]);
			((double*)p)[Lat] = ((double*)s2p1)[Lat] + s * (((double*)s2p2)[Lat] - ((double*)s2p1)[Lat]) / det;
			((double*)p)[Long] = ((double*)s2p1)[Long] + s * (((double*)s2p2)[Long] - ((double*)s2p1)[Long]) / det;
			result = 1;
		}
		return result != 0;
	}
	[return: MarshalAs(UnmanagedType.U1)]
	public static bool _Lexcompare(r* _Left, r* _Right)
	{
		int result;
		if (!(((double*)_Left)[Long] < ((double*)_Right)[Long]))
		{
			if (((double*)_Right)[Long] < ((double*)_Left)[Long] || !(((double*)_Left)[Lat] < ((double*)_Right)[Lat]))
			{
				result = 0;
			}
			else
			{
				result = 1;
			}
		}
		else
		{
			result = 1;
		}
		return result != 0;
	}
	[return: MarshalAs(UnmanagedType.U1)]
	public static bool _Between(r* l_p1, r* l_p2, r* s_p1, r* s_p2)
	{
		int result;
		if (_Ccw(l_p1, l_p2, s_p1) == _Ccw(l_p1, l_p2, s_p2))
		{
			result = 0;
		}
		else
		{
			result = 1;
		}
		return result != 0;
	}
	public static int _Ccw(r* p0, r* p1, r* p)
	{
		int result = _Ccw_sign(p0, p1, p);
		return result;
	}
	public static int _Ccw_sign(r* p0, r* p1, r* p2)
	{
		double dz = _Cross(p0, p1, p2, 0d);
		int result;
		if (dz < -ck)
		{
			result = -1;
		}
		else
		{
			if (ck < dz)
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
	public static double _Cross(r* p0, r* p1, r* p2, double __unnamed003)
	{
		double relation = (((double*)p0)[Long] - ((double*)p2)[Long]) * (((double*)p1)[Lat] - ((double*)p2)[Lat]) - (((double*)p1)[Long] - ((double*)p2)[Long]) * (((double*)p0)[Lat] - ((double*)p2)[Lat]);
		return relation;
	}
}
