/*
 * Tests Module1's shared load state: what touching Module1 sets up, how process exit unloads it
 * and a new scope loads it again, which exceptions a failed load keeps, the results of
 * GetConvertedLength and DeriveKey, when native blocks are freed, and the text holder and lock
 * reference count. Load repeats the static constructor's steps, so a test that unloads can reload
 * before other tests read the same fields.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using Xunit;
using ZxDHjnysGcJuBRYSfcbczN9cdx5yv0mOuPJwkNR5Hnev;

// Module1's state is process-wide: its tests stay in one class and never run in parallel.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public unsafe class ModuleTests
{
	// Loads the module again as its start does: a new scope's Construct, Enter and Destruct.
	static void Load()
	{
		aa scope;
		Module1.Construct(&scope);
		try
		{
			Module1.Enter(&scope);
		}
		finally
		{
			// Destruct sits in finally, as in the static constructor, so the scope is torn down
			// even when Enter throws.
			Module1.Destruct(&scope);
		}
	}

	static void Fail()
	{
		throw new InvalidOperationException();
	}

	[Fact]
	public void TouchingModule1LoadsIt()
	{
		// Both exit-callback tables are expected to have 32 slots after loading.
		Assert.Equal(32uL, Module1.bu);
		Assert.Equal(32uL, Module1.bx);
		Assert.True(Module1.UGTuZu0ZGTJP53yMjdt70kMvPwCz76r2Ar56IOAliqTT != null);
		// The first slot equal to the end slot means the table is allocated but holds no callbacks
		// yet.
		Assert.True(Module1.UGTuZu0ZGTJP53yMjdt70kMvPwCz76r2Ar56IOAliqTT == Module1.wksSD0SzrC1b8aWi8xLwid0eA5Wm8INm6suEnUhLl4vZ);
		Assert.True(Module1.bz != null);
		Assert.True(Module1.bz == Module1.o8iv3yYl0BqOFECZyp99XK0uo8WNfFzTQnY4WHViWDom);
		Assert.True(Module1.HasObject());
		// Loading leaves two references on the lock object; each table's RunExitCallbacks drops
		// one when it frees the table, which is why HasObject is false after exit.
		Assert.Equal(2, Module1.bw);
		Assert.True(Module1.IsInitialized());
		Assert.False(Module1.CanRunManagedCode());
	}

	[Fact]
	public void ProcessExitUnloadsOnceAndANewScopeLoadsAgain()
	{
		Module1.OnProcessExit(null, EventArgs.Empty);
		Assert.True(Module1.bz == null);
		Assert.True(Module1.UGTuZu0ZGTJP53yMjdt70kMvPwCz76r2Ar56IOAliqTT == null);
		Assert.False(Module1.HasObject());
		Assert.False(Module1.bb);
		Assert.False(Module1.bd);
		Assert.False(Module1.koCT5DCrKlb2wDK0wMJvCCpxB9Pq4wFeyXjap7Vhn5rQHH_dFuDDIoJ2EhbresVr0aWt71_pumLqlNrtIoerKJwuQIiKFL0XXPg0P7hw9C1I);
		Assert.Equal(default(uL6uQf7rTXwEI8bxHiJtUeK3AVVL376T0389RvOw5jfq), Module1.rj6WSRqDtWOpbW_yfVZWDWrdgXRH6ZZso2qQp8yA9XLLDfmKoFyqP22T90YGThCu6w);
		// A second exit must find nothing left to unload and leave the load count at zero.
		Module1.OnProcessExit(null, EventArgs.Empty);
		Assert.Equal(0, Module1.bc);
		Load();
		Assert.Equal(1, Module1.bc);
		Assert.True(Module1.bz != null && Module1.UGTuZu0ZGTJP53yMjdt70kMvPwCz76r2Ar56IOAliqTT != null);
		Assert.Equal(2, Module1.bw);
		Assert.True(Module1.bb);
		Assert.True(Module1.bd);
	}

	[Fact]
	public void LoadFailuresKeepTheirExceptions()
	{
		*Module1.o8iv3yYl0BqOFECZyp99XK0uo8WNfFzTQnY4WHViWDom++ = &Fail;
		Exception inner = new Exception();
		// Fail, pushed into the load table above, throws while Leave runs that table; y keeps the
		// given exception as InnerException and Fail's exception as SecondException.
		y error = Assert.Throws<y>(() => Module1.Leave(null, inner));
		Assert.Same(inner, error.InnerException);
		Assert.IsType<InvalidOperationException>(error.SecondException);
		// The failed unload left the load table; finish it and load again.
		Module1.Uninitialize();
		Module1.ek();
		Load();
		x load = Assert.Throws<x>(() => Module1.ThrowLoadException("load", inner));
		Assert.Same(inner, load.InnerException);
	}

	[Fact]
	public void GetConvertedLengthCountsUnitsPlusOne()
	{
		byte[] text = Encoding.UTF8.GetBytes("héllo");
		fixed (byte* bytes = text)
		{
			// "héllo" is 6 UTF-8 bytes that decode to 5 UTF-16 units, plus one gives 6; zero bytes
			// gives just the 1.
			Assert.Equal(6uL, Module1.GetConvertedLength((sbyte*)bytes, (ulong)text.Length));
			Assert.Equal(1uL, Module1.GetConvertedLength((sbyte*)bytes, 0));
		}
		// 2147483648 is one past int.MaxValue, so the length is rejected before the null source is
		// read.
		Assert.Throws<ArgumentOutOfRangeException>(() => Module1.GetConvertedLength(null, 2147483648uL));
	}

	[Fact]
	public void DeriveKeyGivesA32ByteKeyOfItsInput()
	{
		byte[] salt = Encoding.UTF8.GetBytes("saltsalt");
		byte[] key = Module1.DeriveKey("password", salt, 10);
		Assert.Equal(32, key.Length);
		Assert.Equal(key, Module1.DeriveKey("password", salt, 10));
		Assert.NotEqual(key, Module1.DeriveKey("password", Encoding.UTF8.GetBytes("saltsal2"), 10));
		// A count of zero iterations is rejected.
		Assert.Throws<ArgumentOutOfRangeException>(() => Module1.DeriveKey("password", salt, 0));
	}

	// A freed block is the next one that an allocation of its size gets back on this thread.
	[Fact]
	public void NativeObjectsAreFreedOnlyWhenAsked()
	{
		IntPtr block = Marshal.AllocHGlobal(128);
		// Flag 0 runs the destructor but keeps the block, so the next allocation gets a different
		// one; flag 1 frees it, and it comes back.
		Module1.DeletingDestructor((a.z4n7JBItCGHBev6WYBAWHnQ*)block, 0);
		IntPtr other = Marshal.AllocHGlobal(128);
		Assert.NotEqual(block, other);
		Module1.DeletingDestructor((a.z4n7JBItCGHBev6WYBAWHnQ*)block, 1);
		Assert.Equal(block, Marshal.AllocHGlobal(128));
		long entry = (long)block;
		// Release frees the block whose address the entry holds.
		Module1.Release((c.q*)&entry);
		Assert.Equal(block, Marshal.AllocHGlobal(128));
		Marshal.FreeHGlobal(block);
		Marshal.FreeHGlobal(other);
	}

	[Fact]
	public void TextHolderAndLockReferences()
	{
		EgASsUhPG5TMmhUfC8Dskr39rr7LqBjBnQiN_2qDYtSF holder;
		Module1.AllocateHandle(&holder);
		Module1.SetHandleText(&holder, "loading");
		Assert.Equal("loading", Module1.GetHandleText(&holder));
		Module1.FreeHandle(&holder);
		Assert.Equal(0L, *(long*)&holder);

		object held = Module1.ey();
		// Acquiring raises the count from two to three, so two drops leave one and the object is
		// still held; the third drop releases it.
		Assert.True(Module1.AcquireReference());
		Module1.DropReference();
		Module1.DropReference();
		Assert.Same(held, Module1.ey());
		Module1.DropReference();
		Assert.False(Module1.HasObject());
		Module1.AcquireReference();
		Module1.AcquireReference();
	}
}
