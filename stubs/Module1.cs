// Stand-in for the C runtime and C++ string calls that ActivationForm.GetValletraComponentID makes:
// std.ba plays std::string (it copies the text it is given), Module1 its members and atoi.
using System;
using System.Runtime.InteropServices;

namespace std
{
	/// <summary>
	/// An ANSI string that owns a NUL-terminated copy of its text in unmanaged memory.
	/// </summary>
	public unsafe struct ba
	{
		internal sbyte* data;
		internal uint size;
	}
}

public static unsafe class Module1
{
	/// <summary>
	/// Copies the NUL-terminated text into the string, freeing what it held before.
	/// </summary>
	public static std.ba* std_ba_assign_from_char_x(std.ba* str, sbyte* text)
	{
		uint size = 0;
		while ( text[size] != 0 )
		{
			size++;
		}
		sbyte* copy = (sbyte*)Marshal.AllocHGlobal((int)size + 1).ToPointer();
		Buffer.MemoryCopy(text, copy, size + 1, size + 1);
		if ( str->data != null )
		{
			Marshal.FreeHGlobal(new IntPtr(str->data));
		}
		str->data = copy;
		str->size = size;
		return str;
	}

	public static uint std_ba_size(std.ba* str)
	{
		return str->size;
	}

	public static sbyte* std_ba_cstr(std.ba* str)
	{
		return str->data;
	}

	/// <summary>
	/// As the C function: leading white space, an optional sign, then decimal digits up to the
	/// first other character; 0 when there are none.
	/// </summary>
	public static int atoi(sbyte* text)
	{
		while ( *text == ' ' || ( *text >= '\t' && *text <= '\r' ) )
		{
			text++;
		}
		int sign = 1;
		if ( *text == '-' || *text == '+' )
		{
			sign = *text == '-' ? -1 : 1;
			text++;
		}
		int value = 0;
		while ( *text >= '0' && *text <= '9' )
		{
			value = unchecked(value * 10 + ( *text - '0' ));
			text++;
		}
		return sign * value;
	}
}
