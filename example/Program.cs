using System;
using System.Text;

// The host's part: touching Module1 loads the module; it unloads when the process exits.
byte[] text = Encoding.UTF8.GetBytes("héllo wörld");
unsafe
{
	fixed (byte* bytes = text)
	{
		Console.WriteLine("GetConvertedLength(\"héllo wörld\"): " + Module1.GetConvertedLength((sbyte*)bytes, (ulong)text.Length));
	}
}
byte[] key = Module1.DeriveKey("password", Encoding.UTF8.GetBytes("saltsalt"), 1000);
Console.WriteLine("DeriveKey(\"password\", \"saltsalt\", 1000): " + Convert.ToHexString(key));
Console.WriteLine("IsInitialized(): " + Module1.IsInitialized());
