// Stand-ins for the Windows and C runtime functions that the module imports, which don't exist
// here: each does the work of the function it replaces, with the .NET runtime.
using System;
using System.Runtime.InteropServices;
using System.Text;

internal partial class Module1
{
	// Multibyte to UTF-16 conversion, count only: how many UTF-16 units length bytes of source
	// decode to in the thread's code page.
	internal unsafe static int fz(uint codePage, uint flags, sbyte* source, int length, long destination, int size)
	{
		return Encoding.Default.GetCharCount(new ReadOnlySpan<byte>(source, length));
	}

	// Frees a block of module memory.
	internal unsafe static void fy(void* block, ulong size)
	{
		Marshal.FreeHGlobal(new IntPtr(block));
	}

	// Frees the block at that address.
	internal static void mRBcS1OqrkIZ6g8vyhKseJY(long address)
	{
		Marshal.FreeHGlobal(new IntPtr(address));
	}

	// Pointer encoding: nothing in the module decodes, so the pointer stays as it is.
	internal unsafe static void* fh(void* pointer)
	{
		return pointer;
	}

	// The C runtime's exit processing: flushes standard output and standard error.
	internal static void hm()
	{
		Console.Out.Flush();
		Console.Error.Flush();
	}
}
