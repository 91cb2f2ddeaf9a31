// Opaque stand-ins for the native C++ runtime types that Module.cs only points to.
namespace std
{
	internal struct _Lockit {}
	internal struct _String_base {}
	internal struct _DebugHeapTag_t {}
	internal struct ios_base {}
	internal struct _Mutex {}
	internal struct locale
	{
		internal struct facet {}
		internal struct id {}
	}
	internal struct _Locinfo {}
	internal struct c {}
	internal struct _DebugHeapString {}
	internal struct u {}
	internal struct _Timevec {}
	internal struct m
	{
		internal struct sentry {}
	}
	internal struct d {}
	internal struct aa {}
	internal struct ab {}
	internal struct t {}
	internal struct s {}
	internal struct ac {}
	internal struct ad {}
	internal struct y {}
	internal struct z {}
	internal struct ae {}
}

internal struct bad_cast {}
internal struct lconv {}
internal struct _Cvtvec {}
internal struct _s__ThrowInfo {}

// A point: latitude, then longitude (Module.Lat, Module.Long).
internal struct r
{
	public double lat;
	public double lng;
}
