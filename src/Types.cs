using System;
using System.Runtime.InteropServices;

namespace c
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct q
	{
	}
}

namespace a
{
	[StructLayout(LayoutKind.Sequential, Size = 128)]
	internal struct z4n7JBItCGHBev6WYBAWHnQ
	{
	}
}

namespace y5NMfFclceYGJsgDQr1LqYs
{
	internal struct s
	{
	}

	internal struct i61O6RUacZAJkSSOSSkbqsEzhbxd2gz8TH1IQ02a6r6GE8vWpaC08anPGDlSsNtcm9Cp1Zx6SSFB4dlkJquYZY4
	{
	}

	namespace GA8mfy6j0niHvdoiiphhG5snR7KGnfnzoERfMn9m5ZDNa2tlqTzhRt0VrdrhYcRZyQ
	{
		internal struct EgGOwEER0h9xe5zr7prQ09I
		{
		}
	}
}

// The text holder: its 8 bytes hold a GCHandle value.
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct EgASsUhPG5TMmhUfC8Dskr39rr7LqBjBnQiN_2qDYtSF
{
}

// The native start-up state.
internal enum uL6uQf7rTXwEI8bxHiJtUeK3AVVL376T0389RvOw5jfq
{
	NotStarted,
	Started
}

namespace ZxDHjnysGcJuBRYSfcbczN9cdx5yv0mOuPJwkNR5Hnev
{
	// The load scope: its first 8 bytes are the text holder.
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct aa
	{
	}

	internal class ac
	{
	}

	internal struct ZagXiqXacsgAysJvXR4shS8
	{
	}

	// The load exception.
	internal class x : Exception
	{
		internal x(string message) : base(message)
		{
		}

		internal x(string message, Exception inner) : base(message, inner)
		{
		}
	}

	// A load exception that keeps two exceptions: the first as its inner exception, the second
	// in SecondException.
	internal class y : Exception
	{
		internal y(string message, Exception first, Exception second) : base(message, first)
		{
			SecondException = second;
		}

		internal Exception SecondException { get; }
	}

	namespace Fc_7GoqXUsAffOU1pbvPePpUpuiFzz9DEL2fM9v4_UgL
	{
		internal static class Wvnf14R3o24KyNiiPpCNvfT2khSvn9rr2VkEY2nN3Svk
		{
			// Runs the handler when the process exits.
			internal static void mo(EventHandler handler)
			{
				AppDomain.CurrentDomain.ProcessExit += handler;
			}
		}
	}
}
