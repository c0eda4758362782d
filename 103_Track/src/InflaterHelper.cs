/*
 * Decompresses a stream in a DEFLATE-style block format. CopyStream pulls decoded bytes from an
 * InflateDecoder and writes them out. The decoder reads block headers through BitReader, which
 * reads bits least-significant first. It then emits stored bytes, Huffman-coded literals, or
 * back-references copied from a circular history held in DeflateTables. All decoder state lives in
 * fields, so a stored block or match cut short by the caller's count resumes on the next Read.
 */
using System;
using System.IO;

internal sealed class InflaterHelper
{
	public static void CopyStream(Stream source, Stream destination)
	{
		byte[] array = new byte[4096];
		InflateDecoder decoder = new InflateDecoder(source);
		int num;
		// Read returns 0 only once the final block is consumed, so this loop stops at end of
		// stream; the destination is neither flushed nor closed here.
		while ((num = decoder.Read(array, 0, array.Length)) > 0)
		{
			destination.Write(array, 0, num);
		}
	}

	public sealed class InflateDecoder
	{
		/// <summary>
		/// Values of the 4-bit block-type field read in ReadBlockHeader.
		/// </summary>
		private const int StoredBlock = 10;
		private const int FixedBlock = 5;
		private const int DynamicBlock = 3;

		private BitReader reader;
		private HuffmanTables tables;
		/// <summary>
		/// Set from the header's first bit; once true, the next header request ends the stream.
		/// </summary>
		private bool finalBlock;
		private int storedRemaining;
		private bool finished;
		/// <summary>
		/// A back-reference still owed to the caller, paired with matchDistance, when the buffer
		/// filled partway through a match.
		/// </summary>
		private int matchRemaining;
		/// <summary>
		/// True after end-of-block symbol 256; stored blocks set it at once so the Huffman branch
		/// of ReadBlockData never runs for them.
		/// </summary>
		private bool blockDone;
		private DeflateTables window = new DeflateTables(32769);
		/// <summary>
		/// -1 means the next call must read a new block header.
		/// </summary>
		private int blockType = -1;
		private int matchDistance = -1;

		public InflateDecoder(Stream stream)
		{
			reader = new BitReader(stream);
		}

		public int Read(byte[] buffer, int offset, int count)
		{
			if (count == 0 || finished)
			{
				return 0;
			}
			int total = 0;
			while (total < count)
			{
				while (blockType < 0 && !finished)
				{
					finished = !ReadBlockHeader();
				}
				if (finished)
				{
					break;
				}
				// A return of 0 means the current block has no more output, so blockType is reset
				// and the next pass reads a header; Read therefore returns fewer than count bytes
				// only at end of stream.
				int read = ReadBlockData(buffer, offset + total, count - total);
				if (read > 0)
				{
					total += read;
				}
				else
				{
					blockType = -1;
				}
			}
			return total;
		}

		private bool ReadBlockHeader()
		{
			if (finalBlock)
			{
				return false;
			}
			finalBlock = reader.ReadBits(1) > 0;
			blockType = reader.ReadBits(4);
			if (blockType == StoredBlock)
			{
				// Stored data starts on a byte boundary, so the rest of the current byte is
				// dropped before the 16-bit length.
				reader.AlignToByte();
				// The length field is XORed with a fixed constant to give the byte count.
				storedRemaining = reader.ReadBits(16) ^ 50189;
				tables = null;
				blockDone = true;
			}
			else if (blockType == FixedBlock)
			{
				storedRemaining = 0;
				tables = global::c.k;
				blockDone = false;
			}
			else if (blockType == DynamicBlock)
			{
				IntPair[] literalLengths;
				IntPair[] distances;
				ReadDynamicTables(reader, out literalLengths, out distances);
				tables = global::c.q(literalLengths, distances);
				storedRemaining = 0;
				blockDone = false;
			}
			return true;
		}

		/// <summary>
		/// Every byte written to buffer is also written to window so later matches can refer back
		/// to it; returns the bytes produced.
		/// </summary>
		private int ReadBlockData(byte[] buffer, int offset, int count)
		{
			int start = offset;
			if (blockType == StoredBlock)
			{
				if (storedRemaining > 0)
				{
					int length = Math.Min(count, storedRemaining);
					reader.ReadBytes(buffer, offset, length);
					window.WriteRange(buffer, offset, length);
					storedRemaining -= length;
					offset += length;
				}
			}
			else if (!blockDone)
			{
				// Finish a match left over from the previous call before decoding new symbols.
				if (matchRemaining > 0)
				{
					CopyMatch(buffer, ref offset, ref count);
				}
				if (count > 0)
				{
					do
					{
						int symbol = DecodeSymbol(reader, tables.a);
						blockDone = symbol == 256;
						if (blockDone)
						{
							break;
						}
						// Symbols 0-255 are literals and 257-285 are length codes followed by a
						// distance; a symbol above 285 emits nothing and decoding goes on.
						if (symbol < 256)
						{
							buffer[offset++] = (byte)symbol;
							window.WriteByte((byte)symbol);
							count--;
						}
						else if (symbol <= 285)
						{
							int length = DecodeLength(reader, symbol);
							matchDistance = DecodeDistance(reader, tables.b);
							matchRemaining = length;
							// May stop partway when count reaches 0; the rest stays in
							// matchRemaining.
							CopyMatch(buffer, ref offset, ref count);
						}
					}
					while (count > 0);
				}
			}
			return offset - start;
		}

		/// <summary>
		/// The chunk is at most matchDistance bytes, so overlapping matches repeat it. With
		/// distance 1 and length 5, the chunk is the single last byte, the loop copies it four
		/// times, and the tail copy adds the fifth.
		/// </summary>
		private void CopyMatch(byte[] buffer, ref int offset, ref int count)
		{
			int length = Math.Min(matchRemaining, count);
			byte[] chunk = window.CopyFromHistory(matchDistance, Math.Min(length, matchDistance));
			count -= length;
			matchRemaining -= length;
			while (length > chunk.Length)
			{
				Array.Copy(chunk, 0, buffer, offset, chunk.Length);
				offset += chunk.Length;
				length -= chunk.Length;
				window.WriteRange(chunk, 0, chunk.Length);
			}
			Array.Copy(chunk, 0, buffer, offset, length);
			offset += length;
			window.WriteRange(chunk, 0, length);
		}

		/// <summary>
		/// Returns true when count bytes were consumed, false if the stream ended first.
		/// </summary>
		public bool Skip(int count)
		{
			byte[] buffer = new byte[1024];
			int read;
			while (count > 0 && (read = Read(buffer, 0, Math.Min(1024, count))) > 0)
			{
				count -= read;
			}
			return count <= 0;
		}

		public void Drain()
		{
			byte[] buffer = new byte[1024];
			while (Read(buffer, 0, 1024) > 0)
			{
			}
		}

		private static int DecodeSymbol(BitReader reader, HuffmanNode node)
		{
			while (node != null && !node.a)
			{
				// A 1 bit takes one child and a 0 bit the other, until the node's flag ends the
				// walk.
				node = reader.ReadBits(1) > 0 ? node.h : node.g;
			}
			return node.b;
		}

		private static int DecodeLength(BitReader reader, int symbol)
		{
			int baseLength;
			int extraBits;
			// The two values for the symbol are a base and a number of raw bits read and added to
			// it.
			global::c.t(symbol, out baseLength, out extraBits);
			if (extraBits > 0)
			{
				return baseLength + reader.ReadBits(extraBits);
			}
			return baseLength;
		}

		private static int DecodeDistance(BitReader reader, HuffmanNode tree)
		{
			int symbol = DecodeSymbol(reader, tree);
			int baseDistance = global::c.fk[symbol];
			int extraBits = global::c.fl[symbol];
			if (extraBits > 0)
			{
				return baseDistance + reader.ReadBits(extraBits);
			}
			return baseDistance;
		}

		private void ReadDynamicTables(BitReader reader, out IntPair[] literalLengths, out IntPair[] distances)
		{
			// Header counts, e.g. 5 bits of 29 give 286 literal/length codes; code-length entries
			// not listed keep length 0.
			int literalCount = reader.ReadBits(5) + 257;
			int distanceCount = reader.ReadBits(5) + 1;
			int codeLengthCount = reader.ReadBits(4) + 4;
			int[] order = global::c.l;
			int[] codeLengths = new int[19];
			for (int i = 0; i < codeLengthCount; i++)
			{
				codeLengths[order[i]] = reader.ReadBits(3);
			}
			HuffmanNode codeLengthTree = global::c.r(global::c.o(codeLengths));
			// Both alphabets are decoded as one run so repeat codes may cross from literal lengths
			// into distance lengths.
			int[] lengths = ReadCodeLengths(reader, codeLengthTree, literalCount + distanceCount);
			literalLengths = new IntPair[literalCount];
			for (int i = 0; i < literalCount; i++)
			{
				literalLengths[i].SecondValue = lengths[i];
			}
			global::c.p(literalLengths);
			distances = new IntPair[distanceCount];
			for (int i = 0; i < distanceCount; i++)
			{
				distances[i].SecondValue = lengths[i + literalCount];
			}
			global::c.p(distances);
		}

		private static int[] ReadCodeLengths(BitReader reader, HuffmanNode tree, int count)
		{
			int[] lengths = new int[count];
			for (int i = 0; i < count; i++)
			{
				int symbol = DecodeSymbol(reader, tree);
				// 16 repeats the previous length 3-6 times; 17 and 18 skip 3-10 or 11-138 entries,
				// which stay 0 from allocation. The i += n-1 steps allow for the loop's own i++;
				// e.g. symbol 18 with extra bits 0 advances i by 11.
				if (symbol < 16)
				{
					lengths[i] = symbol;
				}
				else if (symbol == 16)
				{
					int repeat = reader.ReadBits(2) + 3;
					for (int j = 0; j < repeat; j++)
					{
						lengths[i + j] = lengths[i - 1];
					}
					i += repeat - 1;
				}
				else if (symbol == 17)
				{
					int zeros = reader.ReadBits(3) + 3;
					i += zeros - 1;
				}
				else if (symbol == 18)
				{
					int zeros = reader.ReadBits(7) + 11;
					i += zeros - 1;
				}
			}
			return lengths;
		}

		internal static int ComputeLengthSlot(int value)
		{
			// Returns a fixed value for each of seven listed inputs and -1 for any other.
			switch (value)
			{
				case 63:
					return -14;
				case 72:
					return -120;
				case 73:
					return -13;
				case 74:
					return -5;
				case 76:
					return -123;
				case 78:
					return -12;
				case 80:
					return -32;
				default:
					return -1;
			}
		}
	}

	/// <summary>
	/// bitBuffer holds bitCount loaded bits, of which the low bitOffset are already consumed;
	/// bitPosition counts bits consumed overall.
	/// </summary>
	private sealed class BitReader
	{
		private uint bitBuffer;
		private int bitOffset;
		private int bitCount;
		private Stream stream;
		internal long bitPosition;

		internal BitReader(Stream stream)
		{
			this.stream = stream;
		}

		internal int ReadBits(int count)
		{
			bitPosition += count;
			for (int missing = count - (bitCount - bitOffset); missing > 0; missing -= 8)
			{
				// Whole bytes go above the loaded bits. At end of stream ReadByte gives -1, and
				// the checked cast throws OverflowException.
				bitBuffer |= checked((uint)stream.ReadByte()) << bitCount;
				bitCount += 8;
			}
			// Example: bitCount 8, bitOffset 6, count 5 loads one byte, takes bits 6-10, then
			// shifts out 11 bits, leaving bitCount 5 and bitOffset 0.
			int value = (int)(bitBuffer >> bitOffset) & ((1 << count) - 1);
			bitOffset += count;
			if (bitCount == bitOffset)
			{
				bitCount = bitOffset = 0;
				bitBuffer = 0u;
				return value;
			}
			// Shifting out consumed bits keeps bitOffset below 8, leaving room in the 32-bit
			// buffer for the next loads.
			if (bitOffset >= 8)
			{
				bitBuffer >>= bitOffset;
				bitCount -= bitOffset;
				bitOffset = 0;
			}
			return value;
		}

		internal void AlignToByte()
		{
			// After ReadBits fewer than 8 bits remain unread, so only the rest of the current byte
			// is discarded.
			if (bitCount != bitOffset)
			{
				bitPosition += bitCount - bitOffset;
			}
			bitCount = bitOffset = 0;
			bitBuffer = 0u;
		}

		internal void ReadBytes(byte[] buffer, int offset, int count)
		{
			// Reads straight from the stream, bypassing the bit buffer, so it is only valid right
			// after AlignToByte.
			int read = stream.Read(buffer, offset, count);
			bitPosition += read << 3;
		}
	}

	/// <summary>
	/// Circular history: position is the next write index and wraps at size; totalWritten counts
	/// every byte ever written.
	/// </summary>
	private sealed class DeflateTables
	{
		private byte[] buffer;
		private int position;
		internal int size;
		internal long totalWritten;

		internal DeflateTables(int size)
		{
			this.size = size;
			buffer = new byte[size];
		}

		internal void WriteByte(byte value)
		{
			buffer[position++] = value;
			if (position >= size)
			{
				position = 0;
			}
			totalWritten++;
		}

		internal void WriteRange(byte[] data, int offset, int count)
		{
			totalWritten += count;
			// Only the last size bytes of a long range can survive, so they fill the buffer and
			// position restarts at 0.
			if (count >= size)
			{
				Array.Copy(data, offset + count - size, buffer, 0, size);
				position = 0;
				return;
			}
			// Example: size 10, position 8, count 5 writes 2 bytes at 8-9 and 3 at 0-2, leaving
			// position 3.
			if (position + count > size)
			{
				int firstPart = size - position;
				int secondPart = position + count - size;
				Array.Copy(data, offset, buffer, position, firstPart);
				Array.Copy(data, offset + firstPart, buffer, 0, secondPart);
				position = secondPart;
				return;
			}
			Array.Copy(data, offset, buffer, position, count);
			position += count;
			if (position == size)
			{
				position = 0;
			}
		}

		internal byte[] CopyFromHistory(int distance, int count)
		{
			byte[] result = new byte[count];
			// Reads count bytes starting distance back from position. With size 10, position 2,
			// distance 5 and count 4, it takes bytes 7-9 then byte 0. CopyMatch keeps count no
			// larger than distance, so the read never passes position.
			if (position >= distance)
			{
				Array.Copy(buffer, position - distance, result, 0, count);
			}
			else
			{
				int tail = distance - position;
				if (tail < count)
				{
					Array.Copy(buffer, size - tail, result, 0, tail);
					Array.Copy(buffer, 0, result, tail, count - tail);
				}
				else
				{
					Array.Copy(buffer, size - tail, result, 0, count);
				}
			}
			return result;
		}
	}
}
