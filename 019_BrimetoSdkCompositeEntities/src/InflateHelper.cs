/*
 * Decompresses a DEFLATE-style bit stream into a destination stream. CopyInflated pulls fixed-size
 * chunks from an Inflater, which parses block headers and Huffman-coded symbols through a
 * BitReader that takes bits least significant first. The Inflater keeps the last 32769 output
 * bytes in a DeflateTables ring buffer so back-references can be copied. Read can stop partway
 * through a block or a match and resume on the next call, because the block type, the remaining
 * stored length and the pending copy length and distance live in fields. Headers carry a 3-bit
 * type: 3 is a stored block, 2 uses the fixed table and 1 reads dynamic tables.
 */
using System;
using System.IO;

internal sealed class InflateHelper {
   /// <summary>
   /// Copies until Read returns 0, which happens only once a header is sought after the final
   /// block; input that ends early surfaces as EndOfStreamException from the bit reader.
   /// </summary>
   public static void CopyInflated(System.IO.Stream source, System.IO.Stream destination) {
      byte[] buffer = new byte[4096];
      var inflater = new Inflater(source);
      int read;
      while ((read = inflater.Read(buffer, 0, buffer.Length)) > 0) {
         destination.Write(buffer, 0, read);
      }
   }

   public sealed class Inflater {
      private InflateHelper.BitReader reader;
      private HuffmanTable table;
      private bool isLastBlock;
      /// <summary>
      /// Bytes still to copy verbatim from the current stored (type 3) block.
      /// </summary>
      private int storedRemaining;
      private long blockStart;
      private long position;
      private bool finished;
      /// <summary>
      /// Bytes still owed from a match that did not fit the caller's buffer; the next InflateBlock
      /// finishes these before decoding more symbols.
      /// </summary>
      private int copyLength;
      /// <summary>
      /// Set once symbol 256 is decoded; stored blocks set it at the header so the Huffman path is
      /// skipped for them.
      /// </summary>
      private bool endOfBlock;
      /// <summary>
      /// History for back-references; a match is rejected if its distance exceeds this size or the
      /// number of bytes produced so far.
      /// </summary>
      private InflateHelper.DeflateTables window = new InflateHelper.DeflateTables(32769);
      /// <summary>
      /// -1 means no block is open, so the next Read parses a header first.
      /// </summary>
      private int blockType = -1;
      private int copyDistance = -1;
      public Inflater(System.IO.Stream input) {
         this.reader = new InflateHelper.BitReader(input);
      }

      public int Read(byte[] buffer, int offset, int count) {
         if (count == 0 || finished) {
            return 0;
         }
         int total = 0;
         while (total < count) {
            // Reads headers until one opens a block or the previous block was final;
            // ReadBlockHeader returns false only in the latter case.
            while (blockType < 0 && !finished) {
               finished = !ReadBlockHeader();
            }
            if (finished) {
               break;
            }
            int read = InflateBlock(buffer, offset + total, count - total);
            // Zero bytes means the current block is used up (stored length spent or symbol 256
            // already seen), so the next pass reads a new header.
            if (read <= 0) {
               blockType = -1;
            } else {
               total = total + read;
            }
         }
         return total;
      }
      private bool ReadBlockHeader() {
         if (isLastBlock) {
            return false;
         }
         // Bit offsets of the header start and of the data start are taken from the reader's
         // running count.
         blockStart = reader.bitPosition;
         // One final-block flag bit, then a 3-bit type, both least significant bit first.
         isLastBlock = reader.ReadBits(1) > 0;
         blockType = reader.ReadBits(3);
         if (blockType == 3) {
            // Stored data begins on a byte boundary: the rest of the current byte is dropped and
            // the 16-bit length is XORed with a fixed constant.
            reader.AlignToByte();
            storedRemaining = reader.ReadBits(16) ^ 42765;
            table = null;
            endOfBlock = true;
         } else if (blockType == 2) {
            storedRemaining = 0;
            table = HuffmanCodes.FixedTable;
            endOfBlock = false;
         } else if (blockType == 1) {
            IndexPair[] literalCodes;
            IndexPair[] distanceCodes;
            ReadDynamicTables(reader, out literalCodes, out distanceCodes);
            storedRemaining = 0;
            table = HuffmanCodes.BuildTable(literalCodes, distanceCodes);
            endOfBlock = false;
         }
         position = reader.bitPosition;
         return true;
      }
      private int InflateBlock(byte[] buffer, int offset, int count) {
         int start = offset;
         if (blockType == 3) {
            if (storedRemaining > 0) {
               // Stored bytes go both to the caller and into the window, so later blocks can refer
               // back into them.
               int length = System.Math.Min(count, storedRemaining);
               reader.ReadRawBytes(buffer, offset, length);
               window.WriteBytes(buffer, offset, length);
               storedRemaining -= length;
               count -= length;
               offset = offset + length;
            }
         } else if (!endOfBlock) {
            // A match left from the previous call is finished first with the same distance; the
            // window already holds the bytes copied so far, so the continuation lines up.
            if (copyLength > 0) {
               CopyMatch(buffer, ref offset, ref count);
            }
            while (count > 0) {
               int symbol = DecodeSymbol(reader, table.LiteralTree);
               endOfBlock = symbol == 256;
               if (endOfBlock) {
                  break;
               }
               if (symbol < 256) {
                  buffer[offset] = (byte)symbol;
                  offset++;
                  window.WriteByte((byte)symbol);
                  count--;
               } else if (symbol <= 285) {
                  int length = DecodeLength(reader, symbol);
                  copyDistance = DecodeDistance(reader, table.DistanceTree);
                  if (copyDistance <= 0 || copyDistance > window.windowSize || copyDistance > window.totalWritten) {
                     throw new InvalidDataException("Invalid distance in compressed data.");
                  }
                  copyLength = length;
                  CopyMatch(buffer, ref offset, ref count);
               }
            }
         }
         position = reader.bitPosition;
         return offset - start;
      }
      /// <summary>
      /// Takes at most count bytes now and leaves the rest in copyLength. When the distance is
      /// shorter than the length the source overlaps the output, so the last distance bytes are
      /// repeated: distance 2, length 5 after ...AB fetches AB and writes AB, AB, then A, giving
      /// ABABA.
      /// </summary>
      private void CopyMatch(byte[] buffer, ref int offset, ref int count) {
         int remaining = System.Math.Min(copyLength, count);
         count -= remaining;
         copyLength -= remaining;
         byte[] recent = window.GetRecentBytes(copyDistance, System.Math.Min(remaining, copyDistance));
         while (remaining > recent.Length) {
            System.Array.Copy(recent, 0, buffer, offset, recent.Length);
            offset = offset + recent.Length;
            remaining = remaining - recent.Length;
            window.WriteBytes(recent, 0, recent.Length);
         }
         System.Array.Copy(recent, 0, buffer, offset, remaining);
         window.WriteBytes(recent, 0, remaining);
         offset = offset + remaining;
      }
      /// <summary>
      /// Discards up to count bytes in reads of at most 1024; returns true only if all were skipped
      /// before the data ended.
      /// </summary>
      public bool Skip(int count) {
         byte[] buffer = new byte[1024];
         int read;
         while (count > 0 && (read = Read(buffer, 0, System.Math.Min(1024, count))) > 0) {
            count -= read;
         }
         return count <= 0;
      }
      /// <summary>
      /// Decodes and discards everything until Read returns 0.
      /// </summary>
      public void Drain() {
         byte[] buffer = new byte[1024];
         while (Read(buffer, 0, 1024) > 0) {
         }
      }
      /// <summary>
      /// Walks the code tree one bit per level, 1 going right, until a leaf; reaching a null branch
      /// means the bits match no code.
      /// </summary>
      private static int DecodeSymbol(InflateHelper.BitReader reader, HuffmanNode node) {
         while (node != null && !node.IsLeaf) {
            node = reader.ReadBits(1) > 0 ? node.Right : node.Left;
         }
         if (node == null) {
            throw new InvalidDataException("Invalid code in compressed data.");
         }
         return node.Value;
      }
      /// <summary>
      /// A symbol with base b and e extra bits yields b to b + 2^e - 1, the extra bits read as an
      /// unsigned number.
      /// </summary>
      private static int DecodeLength(InflateHelper.BitReader reader, int symbol) {
         int baseLength;
         int extraBits;
         HuffmanCodes.GetLengthBase(symbol, out baseLength, out extraBits);
         if (extraBits > 0) {
            return baseLength + reader.ReadBits(extraBits);
         }
         return baseLength;
      }
      /// <summary>
      /// Same scheme as lengths, but base and extra-bit count are indexed directly by the decoded
      /// distance symbol.
      /// </summary>
      private static int DecodeDistance(InflateHelper.BitReader reader, HuffmanNode tree) {
         int symbol = DecodeSymbol(reader, tree);
         int baseDistance = HuffmanCodes.DistanceBase[symbol];
         int extraBits = HuffmanCodes.DistanceExtraBits[symbol];
         if (extraBits <= 0) {
            return baseDistance;
         }
         int extra = reader.ReadBits(extraBits);
         return baseDistance + extra;
      }
      /// <summary>
      /// Dynamic header: literal/length count 257-288, distance count 1-32, then 4-19 code-length
      /// code lengths of 3 bits each in CodeLengthOrder order; entries not sent stay 0.
      /// </summary>
      private void ReadDynamicTables(InflateHelper.BitReader reader, out IndexPair[] literalCodes, out IndexPair[] distanceCodes) {
         int literalCount = reader.ReadBits(5) + 257;
         int distanceCount = reader.ReadBits(5) + 1;
         int codeLengthCount = reader.ReadBits(4) + 4;
         int[] order = HuffmanCodes.CodeLengthOrder;
         int[] codeLengths = new int[19];
         for (int i = 0; i < codeLengthCount; i++) {
            codeLengths[order[i]] = reader.ReadBits(3);
         }
         HuffmanNode tree = HuffmanCodes.BuildTree(HuffmanCodes.CreateCodes(codeLengths));
         // Both length lists are decoded as one sequence, so a repeat run may cross from the
         // literal part into the distance part.
         int[] lengths = ReadCodeLengths(reader, tree, literalCount + distanceCount);
         literalCodes = new IndexPair[literalCount];
         for (int i = 0; i < literalCount; i++) {
            literalCodes[i].Second = lengths[i];
         }
         HuffmanCodes.AssignCodes(literalCodes);
         distanceCodes = new IndexPair[distanceCount];
         for (int i = 0; i < distanceCount; i++) {
            distanceCodes[i].Second = lengths[i + literalCount];
         }
         HuffmanCodes.AssignCodes(distanceCodes);
      }
      /// <summary>
      /// Symbols 0-15 are lengths as they stand; 16 repeats the previous length 3-6 times, 17 and
      /// 18 give 3-10 and 11-138 zeros, which only advance i since the array starts zeroed. Runs
      /// that would pass count are rejected.
      /// </summary>
      private static int[] ReadCodeLengths(InflateHelper.BitReader reader, HuffmanNode tree, int count) {
         int[] lengths = new int[count];
         int i = 0;
         while (i < count) {
            int symbol = DecodeSymbol(reader, tree);
            if (symbol < 16) {
               lengths[i] = symbol;
            } else if (symbol == 16) {
               int repeat = reader.ReadBits(2) + 3;
               if (i == 0 || i + repeat > count) {
                  throw new InvalidDataException("Invalid code lengths in compressed data.");
               }
               for (int j = 0; j < repeat; j++) {
                  lengths[i + j] = lengths[i - 1];
               }
               // Advance by one less than the run because the i++ below adds the last step; at i =
               // 5 a run of 4 fills 5..8 and the next entry is 9.
               i = i + (repeat - 1);
            } else if (symbol == 17) {
               int zeros = reader.ReadBits(3) + 3;
               if (i + zeros > count) {
                  throw new InvalidDataException("Invalid code lengths in compressed data.");
               }
               i = i + (zeros - 1);
            } else if (symbol == 18) {
               int zeros = reader.ReadBits(7) + 11;
               if (i + zeros > count) {
                  throw new InvalidDataException("Invalid code lengths in compressed data.");
               }
               i = i + (zeros - 1);
            }
            i++;
         }
         return lengths;
      }
   }
   /// <summary>
   ///  * This class reads bits, starting at the lsb.
   ///  */
   private sealed class BitReader {
      /// <summary>
      /// Loaded bits; bitOffset counts consumed bits at the bottom, bitCount the bits loaded.
      /// </summary>
      private uint buffer;
      private int bitOffset;
      private int bitCount;
      private System.IO.Stream stream;
      /// <summary>
      /// Running total of bits consumed, including bits dropped by AlignToByte and bytes read raw.
      /// </summary>
      internal long bitPosition;
      /// <summary>
      ///      * This class is general purpose class for reading bits from
      ///      * a byte stream.
      ///      *
      ///      * @param in the underlying input stream
      ///      */
      internal BitReader(System.IO.Stream input) {
         this.stream = input;
      }

      /// <summary>
      /// Loads whole bytes above the buffered bits until count are available, then masks them off
      /// the bottom. Between calls fewer than 8 unread bits remain, which with count up to 16 keeps
      /// the 32-bit buffer from overflowing. On an empty buffer ReadBits(3) loads one byte and
      /// returns its low 3 bits, leaving 5.
      /// </summary>
      internal int ReadBits(int count) {
         bitPosition += count;
         for (int i = count - (this.bitCount - bitOffset); i > 0; i -= 8) {
            int next = this.stream.ReadByte();
            if (next < 0) {
               throw new EndOfStreamException();
            }
            this.buffer |= (uint)next << this.bitCount;
            this.bitCount += 8;
         }
         int value = (int)(this.buffer >> bitOffset) & (1 << count) - 1;
         bitOffset += count;
         if (this.bitCount == bitOffset) {
            this.bitCount = bitOffset = 0;
            this.buffer = 0U;
            return value;
         }
         // Once a whole byte has been consumed it is shifted out so the offsets stay small.
         if (bitOffset >= 8) {
            this.buffer >>= bitOffset;
            this.bitCount -= bitOffset;
            bitOffset = 0;
         }
         return value;
      }

      /// <summary>
      /// Drops the unread bits of the partial byte (always fewer than 8), counting them in
      /// bitPosition, so the next read starts at the stream's next byte.
      /// </summary>
      internal void AlignToByte() {
         if (this.bitCount != bitOffset) {
            this.bitPosition += this.bitCount - bitOffset;
         }
         this.bitCount = bitOffset = 0;
         this.buffer = 0U;
      }
      /// <summary>
      ///      * Copies the given number of bytes from the input to the buffer at
      ///      * the current input position.
      ///      *
      ///      * @param buf the outputbuffer.
      ///      * @param offset the offset in the buffer of the first byte.
      ///      * @param count the number of bytes.
      ///      */
      internal void ReadRawBytes(byte[] target, int offset, int count) {
         // Reads straight from the stream, bypassing the bit buffer, so it is only correct right
         // after AlignToByte; short reads are repeated until count bytes have come, and input
         // that ends first throws.
         while (count > 0) {
            int read = this.stream.Read(target, offset, count);
            if (read <= 0) {
               throw new EndOfStreamException();
            }
            // Bytes converted to bits for the running count.
            this.bitPosition += read << 3;
            offset += read;
            count -= read;
         }
      }
   }
   /// <summary>
   ///  * OutputWindow as types.h in the original zlib.
   ///  *
   ///  */
   private sealed class DeflateTables {
      /// <summary>
      /// Circular history; position is where the next byte goes and wraps to 0 at windowSize.
      /// </summary>
      private byte[] window;
      private int position;
      internal int windowSize;
      internal long totalWritten;
      internal DeflateTables(int size) {
         this.windowSize = size;
         this.window = new byte[size];
      }
      internal void WriteByte(byte value) {
         this.window[this.position++] = value;
         if (this.position >= this.windowSize) {
            this.position = 0;
         }
         this.totalWritten += 1;
      }
      /// <summary>
      /// A write at least as long as the window keeps only its last windowSize bytes; otherwise a
      /// write past the end is split in two. With size 10, position 8, count 5: 2 bytes go to 8-9,
      /// 3 to 0-2, and position becomes 3.
      /// </summary>
      internal void WriteBytes(byte[] buffer, int offset, int count) {
         this.totalWritten += count;
         if (count >= this.windowSize) {
            System.Array.Copy(buffer, offset + count - this.windowSize, this.window, 0, this.windowSize);
            this.position = 0;
            return;
         }
         if (this.position + count > this.windowSize) {
            int first = this.windowSize - this.position;
            int length = this.position + count - this.windowSize;
            System.Array.Copy(buffer, offset, this.window, this.position, first);
            System.Array.Copy(buffer, offset + first, this.window, 0, length);
            this.position = length;
            return;
         }
         System.Array.Copy(buffer, offset, this.window, this.position, count);
         this.position += count;
         if (this.position == this.windowSize) {
            this.position = 0;
         }
      }
      /// <summary>
      /// Returns length bytes starting distance back from position; callers keep length at or below
      /// distance. If the start falls before index 0 it wraps to the end: size 10, position 3,
      /// distance 5, length 4 gives wrapped 2, so indices 8-9 then 0-1.
      /// </summary>
      internal byte[] GetRecentBytes(int distance, int length) {
         byte[] result = new byte[length];
         if (this.position >= distance) {
            System.Array.Copy(this.window, this.position - distance, result, 0, length);
         } else {
            int wrapped = distance - this.position;
            if (wrapped < length) {
               System.Array.Copy(this.window, this.windowSize - wrapped, result, 0, wrapped);
               System.Array.Copy(this.window, 0, result, wrapped, length - wrapped);
            } else {
               System.Array.Copy(this.window, this.windowSize - wrapped, result, 0, length);
            }
         }
         return result;
      }
   }
}
