/*
 * Reads binary navigation files into NavRecord or RmsRecord lists. Parse by filename loads the
 * whole file and hands the bytes to the byte overload, which picks ParseNav or ParseRms by parse
 * type. Each record is a fixed run of doubles read with BinaryReader, and object initializers run
 * in written order, so the order of the fields must match the file layout. Failures come back as
 * an unsuccessful ParseResult instead of an exception.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using MXDbSharedCode.SharedCode.Obnofen;

namespace MXDbSharedCode.SharedCode.Parser
{
	public class PosParser : Parser
	{
		public override ParseResult Parse(byte[] content, Encoding encoding, string parseType)
		{
			switch (parseType)
			{
				case ParseTypeNavigationNav:
					return ParseNav(content);
				case ParseTypeNavigationRms:
					return ParseRms(content);

				default:
					return new ParseResult {Message = "Invalid parsetype " + parseType, Success = false};
			}
		}

		public override ParseResult Parse(string filename, string parseType)
		{
			try
			{
				// Only errors from reading the file are caught here; ParseNav and ParseRms catch
				// their own.
				var content = File.ReadAllBytes(filename);

				// The encoding is passed on, but ParseNav and ParseRms take only the bytes.
				return Parse(content, Encoding.Default, parseType);
			}
			catch (Exception ex)
			{
				return new ParseResult {Message = ex.GetBaseException().Message, Success = false};
			}
		}

		private ParseResult ParseNav(byte[] bytes)
		{
			var res = new ParseResult {Message = String.Empty, Value = new List<NavRecord>()};

			try
			{
				using (var stream = new MemoryStream(bytes))
				using (var br = new BinaryReader(stream))
				{
					// Reading continues while at least two bytes remain. Each NavRecord takes 17
					// doubles, or 136 bytes, so a shorter tail makes ReadDouble throw; the catch
					// then returns Success false with the records read so far.
					while (br.BaseStream.Length > br.BaseStream.Position + 1)
					{
						((List<NavRecord>) res.Value).Add(
							new NavRecord
							{
								Time = br.ReadDouble(),
								Lati = br.ReadDouble(),
								Long = br.ReadDouble(),
								Alti = br.ReadDouble(),
								Xwav = br.ReadDouble(),
								Ywav = br.ReadDouble(),
								Zwav = br.ReadDouble(),
								Roll = br.ReadDouble(),
								Ptch = br.ReadDouble(),
								Head = br.ReadDouble(),
								Wand = br.ReadDouble(),
								Xbsf = br.ReadDouble(),
								Ybsf = br.ReadDouble(),
								Zbsf = br.ReadDouble(),
								Xbar = br.ReadDouble(),
								Ybar = br.ReadDouble(),
								Zbar = br.ReadDouble(),
							}
						);
					}
				}

				res.Success = true;
				return res;
			}
			catch (Exception ex)
			{
				res.Message = ex.GetBaseException().Message;
				res.Success = false;
				return res;
			}
		}

		private ParseResult ParseRms(byte[] bytes)
		{
			var res = new ParseResult {Message = String.Empty, Value = new List<RmsRecord>()};

			try
			{
				using (var stream = new MemoryStream(bytes))
				using (var br = new BinaryReader(stream))
				{
					// An RmsRecord takes 10 doubles, or 80 bytes; the loop and the handling of a
					// short tail match ParseNav.
					while (br.BaseStream.Length > br.BaseStream.Position + 1)
					{
						((List<RmsRecord>)res.Value).Add(
							new RmsRecord
							{
								Time = br.ReadDouble(),
								PosNorthRMS = br.ReadDouble(),
								PosEastRMS = br.ReadDouble(),
								PosDownRMS = br.ReadDouble(),	
								VelNorthRMS = br.ReadDouble(),
								VelEastRMS = br.ReadDouble(),
								VelDownRMS = br.ReadDouble(),				
								RollRMS = br.ReadDouble(),
								PtchRMS = br.ReadDouble(),
								HeadRMS = br.ReadDouble()
							}
						);
					}
				}

				res.Success = true;
				return res;
			}
			catch (Exception ex)
			{
				res.Message = ex.GetBaseException().Message;
				res.Success = false;
				return res;
			}
		}
	}
}
