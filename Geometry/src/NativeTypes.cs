// Opaque stand-ins for the native C++ runtime types that Module.cs only points to.
namespace std
{
	/// <summary>
	/// Each struct in this namespace has no fields, so code may only hold pointers to it; its
	/// managed size of 1 byte says nothing about the native object.
	/// </summary>
	internal struct _Lockit {}
	internal struct _String_base {}
	internal struct _DebugHeapTag_t {}
	internal struct ios_base {}
	internal struct _Mutex {}
	/// <summary>
	/// The nested structs mirror the C++ nesting, so a pointer is written std.locale.facet*.
	/// </summary>
	internal struct locale
	{
		internal struct facet {}
		internal struct id {}
	}
	internal struct _Locinfo {}
	internal struct invalid_argument {}
	internal struct _DebugHeapString {}
	internal struct _DebugHeapBasicString {}
	internal struct _Timevec {}
	internal struct basic_ostream
	{
		internal struct sentry {}
	}
	internal struct basic_string {}
	internal struct basic_ios {}
	internal struct basic_streambuf {}
	internal struct _DebugHeapAllocator {}
	internal struct allocator {}
	internal struct _String_alloc {}
	internal struct _DebugHeapString_alloc {}
	internal struct _Sentry_base {}
	internal struct num_put {}
	internal struct numpunct {}
}

internal struct bad_cast {}
internal struct lconv {}
internal struct _Cvtvec {}
internal struct _s__ThrowInfo {}

// A point: latitude, then longitude (Module.Lat, Module.Long).
internal struct GeoPoint
{
	/// <summary>
	/// Sequential layout keeps field order: lat sits at offset 0 and lng at offset 8.
	/// </summary>
	public double lat;
	public double lng;
}
