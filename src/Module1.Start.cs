using System;
using System.Runtime.InteropServices;
using ZxDHjnysGcJuBRYSfcbczN9cdx5yv0mOuPJwkNR5Hnev;

internal partial class Module1
{
	// How many loads are active.
	internal static int bc;
	// The exit registration is active.
	internal static int hyuOTJ3PtC0lzKgIQ__Gi0zILpHZwMF_Qg_2X37tPjhQPw2NcwQ0LsOPlb8ZQS1tfrk6k7ceeYOtEF7qnEiIt_E;
	// The exit flag.
	internal static int at;
	// Per-load state that the initializers reset.
	internal static bool be;
	internal static ZagXiqXacsgAysJvXR4shS8 bf;
	internal static ZagXiqXacsgAysJvXR4shS8 av;
	internal static ZagXiqXacsgAysJvXR4shS8 bg;
	internal static ZagXiqXacsgAysJvXR4shS8 ay;
	// Entered.
	internal static bool az;
	// Per-process start done.
	internal static bool bb;
	// Native start done, and done by this module's start.
	internal static bool koCT5DCrKlb2wDK0wMJvCCpxB9Pq4wFeyXjap7Vhn5rQHH_dFuDDIoJ2EhbresVr0aWt71_pumLqlNrtIoerKJwuQIiKFL0XXPg0P7hw9C1I;
	internal static bool bd;
	internal static uL6uQf7rTXwEI8bxHiJtUeK3AVVL376T0389RvOw5jfq rj6WSRqDtWOpbW_yfVZWDWrdgXRH6ZZso2qQp8yA9XLLDfmKoFyqP22T90YGThCu6w;
	internal static uint FYIxGYdmEYHPLsO23Jp1xswsYLWEx6vnJIwLfAYfUtwU;
	// GCHandle value of the stored lock object, null when none, and its references.
	internal unsafe static void* bv;
	internal static int bw;
	// The process exit-callback table: first slot, end slot, slots.
	internal unsafe static delegate*<void>* UGTuZu0ZGTJP53yMjdt70kMvPwCz76r2Ar56IOAliqTT;
	internal unsafe static delegate*<void>* wksSD0SzrC1b8aWi8xLwid0eA5Wm8INm6suEnUhLl4vZ;
	internal static ulong bu;
	// The load's own exit-callback table.
	internal unsafe static delegate*<void>* bz;
	internal unsafe static delegate*<void>* o8iv3yYl0BqOFECZyp99XK0uo8WNfFzTQnY4WHViWDom;
	internal static ulong bx;

	unsafe static Module1()
	{
		aa scope;
		Construct(&scope);
		try
		{
			Enter(&scope);
		}
		finally
		{
			Destruct(&scope);
		}
	}

	internal unsafe static void eh(aa* scope)
	{
		az = true;
		AssignNameAndReset(scope);
		koCT5DCrKlb2wDK0wMJvCCpxB9Pq4wFeyXjap7Vhn5rQHH_dFuDDIoJ2EhbresVr0aWt71_pumLqlNrtIoerKJwuQIiKFL0XXPg0P7hw9C1I = true;
		if (rj6WSRqDtWOpbW_yfVZWDWrdgXRH6ZZso2qQp8yA9XLLDfmKoFyqP22T90YGThCu6w == default(uL6uQf7rTXwEI8bxHiJtUeK3AVVL376T0389RvOw5jfq))
		{
			rj6WSRqDtWOpbW_yfVZWDWrdgXRH6ZZso2qQp8yA9XLLDfmKoFyqP22T90YGThCu6w = uL6uQf7rTXwEI8bxHiJtUeK3AVVL376T0389RvOw5jfq.Started;
			bd = true;
		}
		InitializeCallbackTable();
		bb = true;
		InitializeSecondaryCallbackTable();
		hyuOTJ3PtC0lzKgIQ__Gi0zILpHZwMF_Qg_2X37tPjhQPw2NcwQ0LsOPlb8ZQS1tfrk6k7ceeYOtEF7qnEiIt_E = 1;
		AssignNameAndRegister(scope);
	}

	internal static void dt()
	{
		ResetExitRegistration();
		ResetExitFlag();
		ClearFlag();
		ResetFirstState();
		ResetSecondState();
		ResetThirdState();
		ResetFourthState();
	}

	internal static bool dr()
	{
		return true;
	}

	internal static bool Xb55S2_c1dA9xy44sLBLjMVhzp3Zb_jypklsWx4eN84IVmOdZl_MiOokkO8pTgXaBMdCIDorS2LCrPgN_vQIzxk()
	{
		return true;
	}

	internal unsafe static void fg()
	{
		RunExitCallbacks(ref bz, ref o8iv3yYl0BqOFECZyp99XK0uo8WNfFzTQnY4WHViWDom);
	}

	internal unsafe static void ff()
	{
		RunExitCallbacks(ref UGTuZu0ZGTJP53yMjdt70kMvPwCz76r2Ar56IOAliqTT, ref wksSD0SzrC1b8aWi8xLwid0eA5Wm8INm6suEnUhLl4vZ);
	}

	// Calls a table's callbacks from the end slot back to the first, each taken off before it
	// runs, then frees the table and drops the reference that it held.
	internal unsafe static void RunExitCallbacks(ref delegate*<void>* first, ref delegate*<void>* end)
	{
		if (first != null)
		{
			while (end > first)
			{
				end--;
				if (*end != null)
				{
					(*end)();
				}
			}
			Marshal.FreeHGlobal(new IntPtr(first));
			first = null;
			end = null;
			DropReference();
		}
	}

	internal unsafe static void ek()
	{
		if (IsInitialized())
		{
			ResetState(null);
		}
	}

	internal unsafe static void ex(object value)
	{
		if (bv == null)
		{
			bv = GCHandle.ToIntPtr(GCHandle.Alloc(value)).ToPointer();
		}
		else
		{
			GCHandle handle = GCHandle.FromIntPtr(new IntPtr(bv));
			handle.Target = value;
		}
	}

	internal static object ey()
	{
		ValueType handle = GetStoredHandle();
		return handle != null ? ((GCHandle)handle).Target : null;
	}

	internal unsafe static void ez()
	{
		GCHandle.FromIntPtr(new IntPtr(bv)).Free();
		bv = null;
	}

	// The 128-byte object owns nothing, so its destructor has nothing to do.
	internal unsafe static void hg(a.z4n7JBItCGHBev6WYBAWHnQ* instance)
	{
	}

	// The module's hidden strings stay hidden: none is decoded, and each gives default(T).
	internal static T ib<T>(uint id)
	{
		return default(T);
	}

	internal static T uCo4qCo4uCo48Go4qCo4sCo47Go4MCo49Go4uCo4sCo48Go49Go4NCo4KCo4_Go4qCo4sCo4qCo47Go4uCo4sCo4rCo4OCo4MCo48Go46Go48Go4rCo49Go4OCo4qCo49Go4uCo4KCo4LCo4rCo46Go4OCo4OCo4KCo4<T>(uint id)
	{
		return default(T);
	}

	internal static T ic<T>(uint id)
	{
		return default(T);
	}

	internal static T id<T>(uint id)
	{
		return default(T);
	}
}
