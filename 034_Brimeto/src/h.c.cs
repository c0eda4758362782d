/*
 * Decodes a bitstream made of blocks, each opening with a last-block flag and a 3-bit type: type 2
 * holds raw bytes, type 5 uses the trees from c.k and type 4 reads its own trees. Read drives the
 * work, reading a header whenever blockType is negative, then filling the caller's buffer through
 * ReadBlockData until the block yields nothing more. BitReader hands out bits low end first and
 * counts position in bits. Every output byte also goes into HistoryWindow so back-references can
 * copy earlier output, and a match cut short by a full buffer is finished on the next Read.
 */
using System;
using System.IO;
using System.Text;

internal sealed partial class Inflater
{
	public sealed class BlockDecoder
	{
		private BitReader input;

		private g trees;

		/// <summary>
		/// Once set, the next header read reports end of stream instead of reading.
		/// </summary>
		private bool lastBlock;

		private int storedRemaining;

		/// <summary>
		/// Both positions are bit counts taken from BitReader.position.
		/// </summary>
		private long blockStartPosition;

		private long position;

		private bool endOfStream;

		/// <summary>
		/// Bytes of the current match still to copy after the caller's buffer filled; paired with
		/// distance.
		/// </summary>
		private int pendingLength;

		private bool blockEnded;

		private HistoryWindow history = new HistoryWindow(32769);

		/// <summary>
		/// Negative means no block is open, so Read reads a header before decoding.
		/// </summary>
		private int blockType = -1;

		private int distance = -1;

		public BlockDecoder(Stream stream)
		{
			input = new BitReader(stream);
		}

		public int Read(byte[] buffer, int offset, int count)
		{
			if (count == 0 || endOfStream)
			{
				return 0;
			}
			int total = 0;
			while (total < count)
			{
				// ReadBlockHeader returns false only after the last block, so later calls return 0
				// at once.
				while (blockType < 0 && !endOfStream)
				{
					endOfStream = !ReadBlockHeader();
				}
				if (endOfStream)
				{
					break;
				}
				int read = ReadBlockData(buffer, offset + total, count - total);
				if (read > 0)
				{
					total += read;
				}
				else
				{
					// Zero output means the block is exhausted; clearing blockType makes the loop
					// read the next header.
					blockType = -1;
				}
			}
			return total;
		}

		private bool ReadBlockHeader()
		{
			if (lastBlock)
			{
				return false;
			}
			blockStartPosition = input.position;
			lastBlock = (input.ReadBits(1) > 0);
			blockType = input.ReadBits(3);
			if (blockType == 2)
			{
				// Stored data starts on a byte boundary, so the rest of the current byte is
				// dropped before the 16-bit length.
				input.AlignToByte();
				int length = input.ReadBits(16) ^ 0x7D2C;
				storedRemaining = length;
				trees = null;
				// Setting blockEnded keeps the symbol branch from running; storedRemaining tracks
				// these bytes instead.
				blockEnded = true;
			}
			else if (blockType == 5)
			{
				storedRemaining = 0;
				trees = global::c.k;
				blockEnded = false;
			}
			else if (blockType == 4)
			{
				e[] literalLengths;
				e[] distances;
				ReadDynamicTrees(input, out literalLengths, out distances);
				storedRemaining = 0;
				trees = global::c.q(literalLengths, distances);
				blockEnded = false;
			}
			position = input.position;
			return true;
		}

		private int ReadBlockData(byte[] buffer, int offset, int count)
		{
			int start = offset;
			if (blockType == 2)
			{
				if (storedRemaining > 0)
				{
					int length = Math.Min(count, storedRemaining);
					input.ReadBytes(buffer, offset, length);
					// Raw bytes still enter history so later blocks can refer back to them.
					history.Write(buffer, offset, length);
					storedRemaining -= length;
					count -= length;
					offset += length;
				}
			}
			else if (!blockEnded)
			{
				if (pendingLength > 0)
				{
					// A match left from the previous call is finished before any new symbol.
					CopyMatch(buffer, ref offset, ref count);
				}
				if (count > 0)
				{
					do
					{
						int symbol = DecodeSymbol(input, trees.a);
						// Symbol 256 ends the block; this call returns what it has and the next
						// returns 0.
						blockEnded = (symbol == 256);
						if (blockEnded)
						{
							break;
						}
						if (symbol < 256)
						{
							buffer[offset++] = (byte)symbol;
							history.WriteByte((byte)symbol);
							count--;
							continue;
						}
						if (symbol <= 285)
						{
							int length = DecodeLength(input, symbol);
							int matchDistance = DecodeDistance(input, trees.b);
							if (matchDistance <= 0 || matchDistance > history.size)
							{
								throw new InvalidDataException();
							}
							distance = matchDistance;
							pendingLength = length;
							CopyMatch(buffer, ref offset, ref count);
						}
					}
					while (count > 0);
				}
			}
			position = input.position;
			return offset - start;
		}

		private void CopyMatch(byte[] buffer, ref int offset, ref int count)
		{
			// Only min(length, distance) bytes are fetched because a match closer than its length
			// repeats with that period: distance 1 and length 4 fetches one byte and copies it
			// three times in the loop and once after. Each copy also goes to history.
			int length = Math.Min(pendingLength, count);
			byte[] array = history.GetBytes(distance, Math.Min(length, distance));
			count -= length;
			pendingLength -= length;
			while (length > array.Length)
			{
				Array.Copy(array, 0, buffer, offset, array.Length);
				offset += array.Length;
				length -= array.Length;
				history.Write(array, 0, array.Length);
			}
			Array.Copy(array, 0, buffer, offset, length);
			offset += length;
			history.Write(array, 0, length);
		}

		public bool Skip(int count)
		{
			byte[] array = new byte[1024];
			int read;
			while (count > 0 && (read = Read(array, 0, Math.Min(1024, count))) > 0)
			{
				count -= read;
			}
			// True when every requested byte was consumed, false when the stream ended first.
			return count <= 0;
		}

		public void SkipToEnd()
		{
			byte[] array = new byte[1024];
			while (Read(array, 0, 1024) > 0)
			{
			}
		}

		private static int DecodeSymbol(BitReader reader, f node)
		{
			// Takes h on a 1 bit and g on a 0 bit until a node whose a is set, then returns its b;
			// a null child means the bits match no code.
			while (node != null && !node.a)
			{
				node = ((reader.ReadBits(1) > 0) ? node.h : node.g);
			}
			if (node == null)
			{
				throw new InvalidDataException();
			}
			return node.b;
		}

		private static int DecodeLength(BitReader reader, int symbol)
		{
			global::c.t(symbol, out int baseLength, out int extraBits);
			if (extraBits > 0)
			{
				return baseLength + reader.ReadBits(extraBits);
			}
			return baseLength;
		}

		private static int DecodeDistance(BitReader reader, f tree)
		{
			int symbol = DecodeSymbol(reader, tree);
			// The symbol indexes both c.jk and c.jl, so it must fit inside each.
			if (symbol < 0 || symbol >= global::c.jk.Length || symbol >= global::c.jl.Length)
			{
				throw new InvalidDataException();
			}
			int baseDistance = global::c.jk[symbol];
			int extraBits = global::c.jl[symbol];
			if (extraBits > 0)
			{
				return baseDistance + reader.ReadBits(extraBits);
			}
			return baseDistance;
		}

		private void ReadDynamicTrees(BitReader reader, out e[] literalLengths, out e[] distances)
		{
			// Fields carry offsets, so all-zero fields give 257 literal/length lengths, 1 distance
			// length and 4 code-length entries.
			int literalCount = reader.ReadBits(5) + 257;
			int distanceCount = reader.ReadBits(5) + 1;
			int codeLengthCount = reader.ReadBits(4) + 4;
			int[] order = global::c.l;
			int[] codeLengths = new int[19];
			for (int i = 0; i < codeLengthCount; i++)
			{
				// Each 3-bit value goes to the slot c.l lists for step i; slots not read stay
				// zero.
				codeLengths[order[i]] = reader.ReadBits(3);
			}
			f codeLengthTree = global::c.r(global::c.o(codeLengths));
			// Both tables come from one sequence, so a repeat run may cross from the
			// literal/length part into the distance part.
			int[] lengths = ReadCodeLengths(reader, codeLengthTree, literalCount + distanceCount);
			literalLengths = new e[literalCount];
			for (int j = 0; j < literalCount; j++)
			{
				literalLengths[j].b = lengths[j];
			}
			global::c.p(literalLengths);
			distances = new e[distanceCount];
			for (int k = 0; k < distanceCount; k++)
			{
				distances[k].b = lengths[k + literalCount];
			}
			global::c.p(distances);
		}

		private static int[] ReadCodeLengths(BitReader reader, f tree, int count)
		{
			int[] lengths = new int[count];
			for (int i = 0; i < count; i++)
			{
				int symbol = DecodeSymbol(reader, tree);
				if (symbol < 16)
				{
					lengths[i] = symbol;
				}
				else if (symbol == 16)
				{
					// Symbol 16 copies the previous length 3 to 6 times, so it cannot come first;
					// i += repeat - 1 plus the loop increment steps past the run.
					int repeat = reader.ReadBits(2) + 3;
					if (i == 0 || i + repeat > count)
					{
						throw new InvalidDataException();
					}
					for (int j = 0; j < repeat; j++)
					{
						lengths[i + j] = lengths[i - 1];
					}
					i += repeat - 1;
				}
				else if (symbol == 17)
				{
					// Symbols 17 and 18 skip 3 to 10 and 11 to 138 entries, which stay zero
					// because the array starts zeroed.
					int zeros = reader.ReadBits(3) + 3;
					if (i + zeros > count)
					{
						throw new InvalidDataException();
					}
					i += zeros - 1;
				}
				else if (symbol == 18)
				{
					int zeros = reader.ReadBits(7) + 11;
					if (i + zeros > count)
					{
						throw new InvalidDataException();
					}
					i += zeros - 1;
				}
			}
			return lengths;
		}
	}

	private sealed class BitReader
	{
		private uint buffer;

		/// <summary>
		/// consumed counts bits used from the low end of buffer; available counts bits loaded into
		/// it.
		/// </summary>
		private int consumed;

		private int available;

		private Stream stream;

		internal long position;

		internal BitReader(Stream stream)
		{
			this.stream = stream;
		}

		internal int ReadBits(int count)
		{
			position += count;
			for (int missing = count - (available - consumed); missing > 0; missing -= 8)
			{
				// A ReadByte of -1 at end of stream fails the checked conversion with
				// OverflowException.
				buffer |= checked((uint)stream.ReadByte()) << available;
				available += 8;
			}
			// Example: available 8, consumed 6, count 3 loads one byte (available 16) and returns
			// bits 6 to 8; consumed 9 then shifts buffer right by 9, leaving available 7 and
			// consumed 0.
			int value = (int)(buffer >> consumed) & ((1 << count) - 1);
			consumed += count;
			if (available == consumed)
			{
				available = (consumed = 0);
				buffer = 0u;
				return value;
			}
			if (consumed >= 8)
			{
				buffer >>= consumed;
				available -= consumed;
				consumed = 0;
			}
			return value;
		}

		internal void AlignToByte()
		{
			if (available != consumed)
			{
				// The dropped bits still count toward position.
				position += available - consumed;
			}
			available = (consumed = 0);
			buffer = 0u;
		}

		internal void ReadBytes(byte[] target, int offset, int count)
		{
			// Reads bypass the bit buffer, which the stored path has emptied: AlignToByte and a
			// whole 16-bit read leave no bits pending.
			while (count > 0)
			{
				int read = stream.Read(target, offset, count);
				if (read <= 0)
				{
					throw new EndOfStreamException();
				}
				position += read << 3;
				offset += read;
				count -= read;
			}
		}
	}

	private sealed class HistoryWindow
	{
		private byte[] buffer;

		/// <summary>
		/// Next write slot, wrapping to 0 at size; total counts every byte ever written.
		/// </summary>
		private int index;

		internal int size;

		internal long total;

		internal HistoryWindow(int size)
		{
			this.size = size;
			buffer = new byte[size];
		}

		internal void WriteByte(byte value)
		{
			buffer[index++] = value;
			if (index >= size)
			{
				index = 0;
			}
			total++;
		}

		internal void Write(byte[] data, int offset, int count)
		{
			total += count;
			// An input at least as large as the window replaces the whole buffer with its last
			// size bytes.
			if (count >= size)
			{
				Array.Copy(data, offset + count - size, buffer, 0, size);
				index = 0;
				return;
			}
			if (index + count > size)
			{
				// A write crossing the end is split: the first part fills up to size, the rest
				// restarts at 0.
				int firstPart = size - index;
				int secondPart = index + count - size;
				Array.Copy(data, offset, buffer, index, firstPart);
				Array.Copy(data, offset + firstPart, buffer, 0, secondPart);
				index = secondPart;
				return;
			}
			Array.Copy(data, offset, buffer, index, count);
			index += count;
			if (index == size)
			{
				index = 0;
			}
		}

		internal byte[] GetBytes(int distance, int length)
		{
			// Copies from distance bytes before index. Example: size 10, index 3, distance 5,
			// length 4 gives wrapped 2, returning slots 8 and 9, then 0 and 1.
			byte[] array = new byte[length];
			if (index >= distance)
			{
				Array.Copy(buffer, index - distance, array, 0, length);
			}
			else
			{
				int wrapped = distance - index;
				if (wrapped < length)
				{
					Array.Copy(buffer, size - wrapped, array, 0, wrapped);
					Array.Copy(buffer, 0, array, wrapped, length - wrapped);
				}
				else
				{
					Array.Copy(buffer, size - wrapped, array, 0, length);
				}
			}
			return array;
		}
	}
}
