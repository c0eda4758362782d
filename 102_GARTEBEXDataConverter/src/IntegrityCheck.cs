/*
 * Hashes the 32-bit words of two of the loaded module's own PE sections and ends the process
 * through FailFast if the result differs from a value stored at the end of one of them. Verify
 * finds the PE headers from the module base and walks the section table. It picks sections by the
 * product of the two words of their names, feeds their words into a four-word running hash, and
 * compares the final word with the stored value.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;

internal class IntegrityCheck
{
	internal unsafe static void Verify()
	{
		Module module = typeof(IntegrityCheck).Module;
		byte* imageBase = (byte*)Marshal.GetHINSTANCE(module).ToPointer();
		// A handle of -1 means the module has no image base, and then the check is skipped.
		if ((IntPtr)imageBase == new IntPtr(-1))
		{
			return;
		}

		string moduleName = module.FullyQualifiedName;
		// A module name starting with '<' selects raw file offsets (PointerToRawData) instead of
		// virtual addresses for locating section data.
		bool isLoadedFromBytes = moduleName.Length > 0 && moduleName[0] == '<';

		// The offset at 60 leads to the NT headers. Offsets 6 and 20 within them hold the section
		// count and the optional-header size, and the section table follows 24 bytes after the
		// signature plus that size.
		byte* ntHeaders = imageBase + *(uint*)(imageBase + 60);
		ushort sectionCount = *(ushort*)(ntHeaders + 6);
		ushort optionalHeaderSize = *(ushort*)(ntHeaders + 20);
		uint* section = (uint*)(ntHeaders + 24 + optionalHeaderSize);

		uint hash0 = 2121640649u;
		uint hash1 = 1790363219u;
		uint hash2 = 170192062u;
		uint hash3 = 117916211u;
		uint expected = 0u;

		for (int index = 0; index < sectionCount; index++)
		{
			uint nameKey = section[0] * section[1];
			section += 2;
			if (nameKey == 2381882584u || nameKey == 1118119882u)
			{
				// Word count is the section's virtual size divided by 4. For the section that
				// holds the stored value, the first two words and the last 59 words are left out
				// of the hash.
				uint wordCount = *section >> 2;
				uint* data = (uint*)(imageBase + (isLoadedFromBytes ? section[3] : section[1]));
				if (nameKey == 2381882584u)
				{
					data += 2;
					wordCount -= 2u;
					wordCount -= 59u;
				}
				for (uint i = 0u; i < wordCount; i++)
				{
					uint word = *data++;
					// Each word shifts the state one place, with the new last word being (h0 ^
					// word) + (h1 + h2) + h3. Only hash3 is compared at the end.
					uint next = (hash0 ^ word) + (hash1 + hash2) + hash3;
					hash0 = hash1;
					hash1 = hash2;
					hash2 = hash3;
					hash3 = next;
				}
				if (nameKey == 2381882584u)
				{
					for (uint i = 0u; i < 59u; i++)
					{
						// Walks the 59 trailing words, and the last one read becomes the expected
						// value.
						expected = *data++;
					}
				}
			}
			// Together with the earlier advance of two words, this moves ten words, which is one
			// 40-byte section header.
			section += 8;
		}

		if (expected != hash3)
		{
			Fail();
		}
	}

	internal static void Fail()
	{
		Environment.FailFast(null);
	}
}
