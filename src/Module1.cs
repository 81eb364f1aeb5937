/*
 * Keeps a process-wide count of entered scopes and tears down shared state when that count returns
 * to zero, either through Leave or on process exit. Each scope starts with an 8-byte slot holding
 * a GCHandle as a long: Construct must fill it before Enter or the naming helpers read it, and
 * Destruct frees it. Enter stores text in that handle, increments bc, then calls eh; if anything
 * throws, it undoes the increment through Leave and rethrows with the handle's current text. A
 * second counter, bw, gates two 256-byte callback-table allocations, and the file also holds a
 * PBKDF2 key helper and a length helper.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Cryptography;
using System.Threading;

internal partial class Module1
{
	/// <summary>
	/// Returns fz's count plus one, so a reported count of 5 gives 6; a zero count for non-empty
	/// input is treated as failure and throws.
	/// </summary>
	internal unsafe static ulong GetConvertedLength(sbyte* source, ulong length)
	{
		if (length > int.MaxValue)
		{
			throw new ArgumentOutOfRangeException(ib<string>(3705211851u));
		}
		// The cast to int is exact only because lengths above int.MaxValue were rejected just
		// above.
		ulong count = (ulong)fz(3u, 0u, source, (int)length, 0L, 0);
		if (count == 0 && length != 0)
		{
			throw new ArgumentException(uCo4qCo4uCo48Go4qCo4sCo47Go4MCo49Go4uCo4sCo48Go49Go4NCo4KCo4_Go4qCo4sCo4qCo47Go4uCo4sCo4rCo4OCo4MCo48Go46Go48Go4rCo49Go4OCo4qCo49Go4uCo4KCo4LCo4rCo46Go4OCo4OCo4KCo4<string>(1787827200u));
		}
		return count + 1;
	}

	internal unsafe static void Release(c.q* entry)
	{
		// Reads the entry's first 8 bytes as a long and passes that value on.
		mRBcS1OqrkIZ6g8vyhKseJY(*(long*)entry);
	}

	internal unsafe static void DestructPair(y5NMfFclceYGJsgDQr1LqYs.GA8mfy6j0niHvdoiiphhG5snR7KGnfnzoERfMn9m5ZDNa2tlqTzhRt0VrdrhYcRZyQ.EgGOwEER0h9xe5zr7prQ09I* pair)
	{
	}

	internal unsafe static void DestructEntry(y5NMfFclceYGJsgDQr1LqYs.s* entry)
	{
	}

	/// <summary>
	/// Always calls hg; only when bit 0 of flags is set does it also pass the instance with size
	/// 128 to fy. Flags 1 runs both, flags 0 runs only hg, and the same pointer is returned either
	/// way.
	/// </summary>
	internal unsafe static void* DeletingDestructor(a.z4n7JBItCGHBev6WYBAWHnQ* instance, uint flags)
	{
		hg(instance);
		if ((flags & 1) != 0)
		{
			fy(instance, 128uL);
		}
		return instance;
	}

	internal static byte[] DeriveKey(string password, byte[] salt, int iterations)
	{
		// The same password, salt and iteration count always yield the same 32 bytes; the using
		// block disposes the deriver once the bytes are read.
		using (Rfc2898DeriveBytes rfc2898DeriveBytes = new Rfc2898DeriveBytes(password, salt, iterations))
		{
			// Returns 32 bytes (256 bits). Rfc2898DeriveBytes throws if iterations is not positive;
			// a salt shorter than 8 bytes is accepted.
			return rfc2898DeriveBytes.GetBytes(32);
		}
	}

	/// <summary>
	/// Ignores the container and always reports long.MaxValue.
	/// </summary>
	internal unsafe static ulong GetMaxSize(y5NMfFclceYGJsgDQr1LqYs.i61O6RUacZAJkSSOSSkbqsEzhbxd2gz8TH1IQ02a6r6GE8vWpaC08anPGDlSsNtcm9Cp1Zx6SSFB4dlkJquYZY4* container)
	{
		return long.MaxValue;
	}

	internal static void ThrowUnloadException(Exception first, Exception second)
	{
		// Leave passes the original failure first and the teardown failure second.
		throw new ZxDHjnysGcJuBRYSfcbczN9cdx5yv0mOuPJwkNR5Hnev.y(uCo4qCo4uCo48Go4qCo4sCo47Go4MCo49Go4uCo4sCo48Go49Go4NCo4KCo4_Go4qCo4sCo4qCo47Go4uCo4sCo4rCo4OCo4MCo48Go46Go48Go4rCo49Go4OCo4qCo49Go4uCo4KCo4LCo4rCo46Go4OCo4OCo4KCo4<string>(1230763098u), first, second);
	}

	internal static void ThrowLoadException(string message)
	{
		throw new ZxDHjnysGcJuBRYSfcbczN9cdx5yv0mOuPJwkNR5Hnev.x(message);
	}

	internal static void ThrowLoadException(string message, Exception inner)
	{
		throw new ZxDHjnysGcJuBRYSfcbczN9cdx5yv0mOuPJwkNR5Hnev.x(message, inner);
	}

	internal static void RegisterExitHandler(EventHandler handler)
	{
		ZxDHjnysGcJuBRYSfcbczN9cdx5yv0mOuPJwkNR5Hnev.Fc_7GoqXUsAffOU1pbvPePpUpuiFzz9DEL2fM9v4_UgL.Wvnf14R3o24KyNiiPpCNvfT2khSvn9rr2VkEY2nN3Svk.mo(handler);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsCountGreaterThanOne()
	{
		// The field is unsigned, so 0 and 1 both give false.
		return FYIxGYdmEYHPLsO23Jp1xswsYLWEx6vnJIwLfAYfUtwU > 1u;
	}

	[SecuritySafeCritical]
	internal unsafe static int KeepAliveStub(void* unused)
	{
		// The argument is ignored and the result is always 0.
		GC.KeepAlive(int.MaxValue);
		return 0;
	}

	[SecuritySafeCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool CanRunManagedCode()
	{
		// When dr() is true, only bb decides the result. After ResetState has run, bb is false
		// here, the second field below is false and the third equals its default, so the fallback
		// branch then depends only on the first call.
		if (dr())
		{
			return !bb;
		}
		return Xb55S2_c1dA9xy44sLBLjMVhzp3Zb_jypklsWx4eN84IVmOdZl_MiOokkO8pTgXaBMdCIDorS2LCrPgN_vQIzxk()
			&& !koCT5DCrKlb2wDK0wMJvCCpxB9Pq4wFeyXjap7Vhn5rQHH_dFuDDIoJ2EhbresVr0aWt71_pumLqlNrtIoerKJwuQIiKFL0XXPg0P7hw9C1I
			&& rj6WSRqDtWOpbW_yfVZWDWrdgXRH6ZZso2qQp8yA9XLLDfmKoFyqP22T90YGThCu6w == default(uL6uQf7rTXwEI8bxHiJtUeK3AVVL376T0389RvOw5jfq);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsInitialized()
	{
		return az;
	}

	internal static void ResetExitRegistration()
	{
		// While this field is zero, OnProcessExit does nothing.
		hyuOTJ3PtC0lzKgIQ__Gi0zILpHZwMF_Qg_2X37tPjhQPw2NcwQ0LsOPlb8ZQS1tfrk6k7ceeYOtEF7qnEiIt_E = 0;
	}

	internal static void ResetExitFlag()
	{
		// Clearing at lets a later OnProcessExit run teardown again.
		at = 0;
	}

	internal static void ClearFlag()
	{
		be = false;
	}

	internal static void ResetFirstState()
	{
		bf = default(ZxDHjnysGcJuBRYSfcbczN9cdx5yv0mOuPJwkNR5Hnev.ZagXiqXacsgAysJvXR4shS8);
	}

	internal static void ResetSecondState()
	{
		av = default(ZxDHjnysGcJuBRYSfcbczN9cdx5yv0mOuPJwkNR5Hnev.ZagXiqXacsgAysJvXR4shS8);
	}

	internal static void ResetThirdState()
	{
		bg = default(ZxDHjnysGcJuBRYSfcbczN9cdx5yv0mOuPJwkNR5Hnev.ZagXiqXacsgAysJvXR4shS8);
	}

	internal static void ResetFourthState()
	{
		ay = default(ZxDHjnysGcJuBRYSfcbczN9cdx5yv0mOuPJwkNR5Hnev.ZagXiqXacsgAysJvXR4shS8);
	}

	[SecuritySafeCritical]
	internal unsafe static void AssignNameAndReset(ZxDHjnysGcJuBRYSfcbczN9cdx5yv0mOuPJwkNR5Hnev.aa* scope)
	{
		// The scope's handle must already exist (see Construct), because SetHandleText
		// dereferences it.
		SetHandleText((EgASsUhPG5TMmhUfC8Dskr39rr7LqBjBnQiN_2qDYtSF*)scope, uCo4qCo4uCo48Go4qCo4sCo47Go4MCo49Go4uCo4sCo48Go49Go4NCo4KCo4_Go4qCo4sCo4qCo47Go4uCo4sCo4rCo4OCo4MCo48Go46Go48Go4rCo49Go4OCo4qCo49Go4uCo4KCo4LCo4rCo46Go4OCo4OCo4KCo4<string>(1207913924u));
		dt();
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void AssignNameAndRegister(ZxDHjnysGcJuBRYSfcbczN9cdx5yv0mOuPJwkNR5Hnev.aa* scope)
	{
		SetHandleText((EgASsUhPG5TMmhUfC8Dskr39rr7LqBjBnQiN_2qDYtSF*)scope, ic<string>(170372431u));
		// Registering OnProcessExit makes the shared counter drop on process exit even if Leave is
		// never called.
		RegisterExitHandler(OnProcessExit);
	}

	[SecurityCritical]
	internal static void Uninitialize()
	{
		fg();
	}

	[SecurityCritical]
	internal unsafe static int ResetState(void* unused)
	{
		ff();
		bb = false;
		// hm and the field reset run only while bd is set; bd is then cleared, so a second call
		// skips them.
		if (bd)
		{
			hm();
			rj6WSRqDtWOpbW_yfVZWDWrdgXRH6ZZso2qQp8yA9XLLDfmKoFyqP22T90YGThCu6w = default(uL6uQf7rTXwEI8bxHiJtUeK3AVVL376T0389RvOw5jfq);
			bd = false;
		}
		koCT5DCrKlb2wDK0wMJvCCpxB9Pq4wFeyXjap7Vhn5rQHH_dFuDDIoJ2EhbresVr0aWt71_pumLqlNrtIoerKJwuQIiKFL0XXPg0P7hw9C1I = false;
		return 0;
	}

	[SecurityCritical]
	[PrePrepareMethod]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal static void OnProcessExit(object sender, EventArgs e)
	{
		// Both the registration field and the exchange on at must allow it, so concurrent exit
		// events run teardown at most once until ResetExitFlag clears at.
		if (hyuOTJ3PtC0lzKgIQ__Gi0zILpHZwMF_Qg_2X37tPjhQPw2NcwQ0LsOPlb8ZQS1tfrk6k7ceeYOtEF7qnEiIt_E != 0 && Interlocked.Exchange(ref at, 1) == 0)
		{
			// The decrement result is taken before Uninitialize, so only the caller that brought
			// bc to zero calls ek. For example, with two scopes entered, the first exit leaves 1
			// and skips ek.
			bool last = Interlocked.Decrement(ref bc) == 0;
			Uninitialize();
			if (last)
			{
				ek();
			}
		}
	}

	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void Leave(ZxDHjnysGcJuBRYSfcbczN9cdx5yv0mOuPJwkNR5Hnev.aa* scope, Exception inner)
	{
		try
		{
			// Runs the same teardown as OnProcessExit, but without its guards; any teardown
			// failure is combined with inner and thrown.
			bool last = Interlocked.Decrement(ref bc) == 0;
			Uninitialize();
			if (last)
			{
				ek();
			}
		}
		catch (Exception ex)
		{
			ThrowUnloadException(inner, ex);
		}
	}

	[SecurityCritical]
	internal unsafe static ZxDHjnysGcJuBRYSfcbczN9cdx5yv0mOuPJwkNR5Hnev.aa* Construct(ZxDHjnysGcJuBRYSfcbczN9cdx5yv0mOuPJwkNR5Hnev.aa* scope)
	{
		// Fills the scope's first 8 bytes with a fresh handle whose target is null.
		AllocateHandle((EgASsUhPG5TMmhUfC8Dskr39rr7LqBjBnQiN_2qDYtSF*)scope);
		return scope;
	}

	[SecurityCritical]
	internal unsafe static void Destruct(ZxDHjnysGcJuBRYSfcbczN9cdx5yv0mOuPJwkNR5Hnev.aa* scope)
	{
		FreeHandle((EgASsUhPG5TMmhUfC8Dskr39rr7LqBjBnQiN_2qDYtSF*)scope);
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal unsafe static void Enter(ZxDHjnysGcJuBRYSfcbczN9cdx5yv0mOuPJwkNR5Hnev.aa* scope)
	{
		bool entered = false;
		// The empty try with a work-carrying finally makes the increment and the flag set happen
		// together, so the catch can tell whether bc must be undone.
		RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			SetHandleText((EgASsUhPG5TMmhUfC8Dskr39rr7LqBjBnQiN_2qDYtSF*)scope, id<string>(3108688271u));
			RuntimeHelpers.PrepareConstrainedRegions();
			try
			{
			}
			finally
			{
				Interlocked.Increment(ref bc);
				entered = true;
			}
			eh(scope);
		}
		catch (Exception ex)
		{
			// If SetHandleText threw, bc was never incremented, so Leave is skipped. If eh threw,
			// the increment is undone.
			if (entered)
			{
				Leave(scope, ex);
			}
			// The message is whatever text the scope's handle holds at the moment of failure.
			ThrowLoadException(GetHandleText((EgASsUhPG5TMmhUfC8Dskr39rr7LqBjBnQiN_2qDYtSF*)scope), ex);
		}
	}

	[SecuritySafeCritical]
	internal unsafe static string GetHandleText(EgASsUhPG5TMmhUfC8Dskr39rr7LqBjBnQiN_2qDYtSF* holder)
	{
		// Target is cast to string, so a handle holding any other object type makes this throw
		// InvalidCastException.
		return (string)GCHandle.FromIntPtr(new IntPtr(*(long*)holder)).Target;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static EgASsUhPG5TMmhUfC8Dskr39rr7LqBjBnQiN_2qDYtSF* SetHandleText(EgASsUhPG5TMmhUfC8Dskr39rr7LqBjBnQiN_2qDYtSF* holder, string text)
	{
		// Only the handle's target changes; the long stored in holder stays the same.
		GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(long*)holder));
		handle.Target = text;
		return holder;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void FreeHandle(EgASsUhPG5TMmhUfC8Dskr39rr7LqBjBnQiN_2qDYtSF* holder)
	{
		// The slot is zeroed after Free so it no longer holds the value of a freed handle.
		GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(long*)holder));
		handle.Free();
		*(long*)holder = 0L;
	}

	/// <summary>
	/// Allocates a handle with a null target; SetHandleText fills it later.
	/// </summary>
	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal unsafe static EgASsUhPG5TMmhUfC8Dskr39rr7LqBjBnQiN_2qDYtSF* AllocateHandle(EgASsUhPG5TMmhUfC8Dskr39rr7LqBjBnQiN_2qDYtSF* holder)
	{
		*(long*)holder = GCHandle.ToIntPtr(GCHandle.Alloc(null)).ToInt64();
		return holder;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static ValueType GetStoredHandle()
	{
		// Returns null when bv is null; otherwise returns the GCHandle rebuilt from bv as a boxed
		// value.
		if (bv != null)
		{
			return GCHandle.FromIntPtr(new IntPtr(bv));
		}
		return null;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void StoreObject(object value)
	{
		// bv is cleared before ex runs.
		bv = null;
		ex(value);
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool HasObject()
	{
		return ey() != null;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void AddReference()
	{
		// When no object is present, a fresh one is stored and the count restarts at 0, so this
		// call leaves bw at 1.
		if (!HasObject())
		{
			StoreObject(new object());
			bw = 0;
		}
		bw = bw + 1;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void RemoveReference()
	{
		bw = bw - 1;
		// ez runs only on the decrement that brings bw exactly to zero.
		if (bw == 0)
		{
			ez();
		}
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool AcquireReference()
	{
		AddReference();
		return HasObject();
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void DropReference()
	{
		RemoveReference();
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static int InitializeCallbackTable()
	{
		int result = 0;
		// Returns 1 only when the reference was acquired, and 0 otherwise.
		if (AcquireReference())
		{
			// 256 bytes hold 32 eight-byte entries, matching the count stored in bu.
			IntPtr memory = Marshal.AllocHGlobal(256);
			UGTuZu0ZGTJP53yMjdt70kMvPwCz76r2Ar56IOAliqTT = (delegate*<void>*)fh(memory.ToPointer());
			// Both fields start out pointing at the same table start returned by fh.
			wksSD0SzrC1b8aWi8xLwid0eA5Wm8INm6suEnUhLl4vZ = UGTuZu0ZGTJP53yMjdt70kMvPwCz76r2Ar56IOAliqTT;
			bu = 32uL;
			result = 1;
		}
		return result;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static int InitializeSecondaryCallbackTable()
	{
		// Unlike InitializeCallbackTable, this returns 1 even when no reference was acquired and
		// nothing was allocated.
		if (AcquireReference())
		{
			IntPtr memory = Marshal.AllocHGlobal(256);
			bz = (delegate*<void>*)fh(memory.ToPointer());
			o8iv3yYl0BqOFECZyp99XK0uo8WNfFzTQnY4WHViWDom = bz;
			bx = 32uL;
		}
		return 1;
	}

	[DebuggerStepThrough]
	internal static ModuleHandle GetModuleHandle()
	{
		// Resolves the module handle of whichever module defines the nested type ac.
		return typeof(ZxDHjnysGcJuBRYSfcbczN9cdx5yv0mOuPJwkNR5Hnev.ac).Module.ModuleHandle;
	}
}
