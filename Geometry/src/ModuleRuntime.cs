/*
 * Declares native routines as extern static members of the partial Module class, so Module code
 * calls them like managed methods while each call runs outside the runtime. They act only on raw
 * pointers to the empty std structs, so callers need an unsafe context and a valid native object,
 * and managed code never sees those objects' layout.
 */
using System.Runtime.CompilerServices;
using System.Security;

// The C++ runtime's string, locale and stream routines that Module.cs calls.
internal unsafe partial class Module
{
	/// <summary>
	/// Equals (uint)-1, the value the C++ string routines use for no position.
	/// </summary>
	private const uint npos = uint.MaxValue;
	private const double Epsilon = 1e-10;

	/// <summary>
	/// PreserveSig keeps the signature exactly as written, and SuppressUnmanagedCodeSecurity skips
	/// the security stack walk on each call; every declaration here repeats both.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void _Incref(int _Ptr);
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void* _Decref(int _Ptr);
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void put(std.basic_ostream* _Ostr, sbyte _Ch);
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void flush(std.basic_ostream* _Ostr);
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void _Eos(std.basic_string* _this, uint _Newsize);
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void _Eos(std._DebugHeapBasicString* _this, uint _Newsize);
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void _Copy(std.basic_string* _this, uint _Newsize, uint _Oldlen);
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void _Copy(std._DebugHeapBasicString* _this, uint _Newsize, uint _Oldlen);
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern std.basic_string* assign(std.basic_string* _this, sbyte* _Ptr, uint _Count);
	/// <summary>
	/// Unlike assign, this takes no count, so the text at _Ptr must carry its own end.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void basic_string_ctor(std.basic_string* _this, sbyte* _Ptr);
}
