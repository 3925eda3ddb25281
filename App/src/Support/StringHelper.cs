/*
 * Static string helpers. DecodeBase64 supplies the literal strings used by the other files.
 */
using System;
using System.Text;

namespace Support
{
    class StringHelper
    {
		internal static extern bool IsAllowed(string name, int value);

		internal static extern bool IsPermitted(string name, int value);

		internal static extern void ShowMessage(string message);

		internal static void SetEnabledFlag(bool enabled)
		{
			return;
		}

		internal static string InvertChars(string text)
		{
			string result = "";
			for (int i = 0; i < text.Length; i++)
			{
				// The byte cast keeps only the low 8 bits, which are then subtracted from 255. For
				// example, 'A' (65) becomes (char)190.
				result += (char)(255 - (byte)text[i]);
			}
			return result;
		}

		internal static string DecodeBase64(string encoded)
		{
			byte[] bytes = Convert.FromBase64String(encoded);
			// The decoded bytes are read as UTF-16 little-endian, two bytes per character.
			return Encoding.Unicode.GetString(bytes, 0, bytes.Length);
		}

		internal static int GetDefaultCode()
		{
			return 0;
		}

		internal static object GetNullObject()
		{
			return null;
		}

		internal static void Reset()
		{
			return;
		}

	}
}
