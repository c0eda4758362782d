/*
 * Converts between text and numbers for angles, distances and plain values, and parses doubles
 * with invariant culture so that '.' is always the decimal point. ConvertToAngle trims its input,
 * splits it at spaces or commas with SplitLineTextAtSpacesOrCommas, checks each part with
 * isvaliddouble and reads it with getdouble to produce decimal degrees. DisplayAngle works the
 * other way, using SolvarixUnits to split degrees into parts before formatting them.
 * DisplayDistance formats a metre value in another unit, and ReadTextListFromFile loads a file as
 * trimmed lines under the shared TextFileConstants flags. The smaller helpers parse doubles and
 * ints either leniently with a default or strictly with a success flag.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Globalization;
using Brimeto.Solvarix.Storage.Core.Types;
using Brimeto.Solvarix.Mathematics;
using Brimeto.Solvarix.StringExtension.Type;
using Brimeto.Solvarix.StringExtension.Constants;

namespace  Brimeto.Solvarix.StringExtension
{
	public static class SolvarixStringExtension
	{
		/// <summary>
		/// Writes decimal degrees into angle and returns true. On invalid input or an unhandled
		/// angtype it returns false and leaves angle unchanged, because angle is assigned only just
		/// before each true return.
		/// </summary>
		public static bool ConvertToAngle(ref double angle, string text, displayangleunittype angtype)
		{
            double deg = 0.0;
            double min = 0.0;
            double sec = 0.0;
            bool negative = false;

            // text must not be null, since Trim is called on it. Trimming first stops a leading or
            // trailing space from producing an empty part.
            text = text.Trim();

            var PU = new List<string>();

            // For example, "12 30 15.5" gives PU = {"12","30","15.5"}. A double space adds an
            // empty part, which then fails isvaliddouble.
            SplitLineTextAtSpacesOrCommas( text, ref PU);

            deg = 0.0;
            min = 0.0;
            sec = 0.0;

            switch (angtype)
            {
                // Missing parts default to 0, so "12" alone gives 12 degrees and 0 minutes. Any
                // fourth part is ignored in this case.
                case displayangleunittype.DMS:

                    if( PU.Count > 0 )
				    {
					    if (!isvaliddouble(PU[0]))
						    return false;

					    deg = getdouble(PU[0]);
				    }

                    if( PU.Count > 1 )
				    {
					    if (!isvaliddouble(PU[1]))
						    return false;

					    min = getdouble(PU[1]);
				    }

                    if( PU.Count > 2 )
				    {
					    if (!isvaliddouble(PU[2]))
						    return false;

					    sec = getdouble(PU[2]);
				    }


                    // Degrees must lie strictly between -360 and 360 and minutes in [0,60).
                    // Seconds may be anywhere in [0,60], so exactly 60 passes.
                    if( deg <= -360 || deg >= 360 || min < 0.0 || min >= 60.0 || sec < 0.0 || sec > 60.0 )
					    return false;

                    // SolvarixUnits.DegreePartsToDegrees combines the three checked parts into a
                    // single degree value.
                    angle = SolvarixUnits.DegreePartsToDegrees(deg, min, sec);

				    return true;

                // The whole trimmed text must parse as one number, and then PU[0] is read. There
                // is no range check; the value is wrapped instead.
                case displayangleunittype.DECIMALDEGREE:

                    if (!isvaliddouble(text))
                        return false;

                    deg = getdouble(PU[0]);
            
                    // Wraps into [-360, 360] by whole turns. For example, 725 becomes 365 and then
                    // 5, -400 becomes -40, and exactly 360 stays 360.
                    while(deg < -360.0)
                    {
                        deg += 360.0;
                    }

                    while(deg > 360.0)
                    {
                        deg -= 360.0;
                    }
		
	                angle = deg;

                    return true;

                case displayangleunittype.GONS:

                    if (!isvaliddouble(text))
                        return false;

                    deg = getdouble(PU[0]);
		
	                // 400 gons make a full turn, so 100 gon becomes 90 degrees before wrapping.
	                deg =  360.0*deg/400.0;

                    while(deg < -360.0)
                    {
                        deg += 360.0;
                    }

                    while(deg > 360.0)
                    {
                        deg -= 360.0;
                    }
		
	                angle = deg;

                    return true;

                case displayangleunittype.MILS:

                    if (!isvaliddouble(text))
                        return false;

                    deg = getdouble(PU[0]);
		
	                // 6400 mils make a full turn, so 1600 mil becomes 90 degrees before wrapping.
	                deg =  360.0*deg/6400.0;

                    while(deg < -360.0)
                    {
                        deg += 360.0;
                    }

                    while(deg > 360.0)
                    {
                        deg -= 360.0;
                    }
		
	                angle = deg;

                    return true;


                

                // This uses the same three numeric parts as DMS plus an optional hemisphere
                // letter. That layout matches the space-separated LONGITUDE and LATITUDE text that
                // DisplayAngle writes.
                case displayangleunittype.LONGITUDE:
                case displayangleunittype.LATITUDE:


                    if( PU.Count > 0 )
				    {
					    if (!isvaliddouble(PU[0]))
						    return false;

					    deg = getdouble(PU[0]);
				    }

                    if( PU.Count > 1 )
				    {
					    if (!isvaliddouble(PU[1]))
						    return false;

					    min = getdouble(PU[1]);
				    }

                    if( PU.Count > 2 )
				    {
					    if (!isvaliddouble(PU[2]))
						    return false;

					    sec = getdouble(PU[2]);
				    }

                    // W or S, in either case, makes the result negative; any other letter leaves
                    // it positive. The range limits are checked only when this fourth part is
                    // present.
                    if( PU.Count > 3 )
				    {
					    if( String.Equals(PU[3].ToUpper(), "W") || String.Equals(PU[3].ToUpper(), "S") )
                            negative = true;

                        if( deg <= -360.0 || deg >= 360.0 || min < 0.0 || min >= 60.0 || sec < 0.0 || sec > 60.0)
						    return false;
				    }

                    angle = SolvarixUnits.DegreePartsToDegrees( deg, min, sec );
				


                    // Negation happens after the parts are combined, so "33 52 0 S" gives minus
                    // the value of "33 52 0".
                    if( negative )
                        angle = -angle;
                    
			        return true;
                

                // Every other member, including NONE, RADIANS and the pretty, spaced, _HIGH, xp
                // and deg forms, returns false.
                default:
                    return false;


            }
		}

        /// <summary>
        /// Lenient parse. Null or blank text gives 0.0, and text that fails to parse gives 0.01
        /// rather than an error, so ConvertToAngle calls isvaliddouble first to tell bad input
        /// apart.
        /// </summary>
        public static double getdouble(string test)
        { 
	        double dval;

	        if( test == null ) 
		        return 0.0;

	        test = test.Trim();

	        try
	        {
		        // Invariant info accepts ',' as a thousands separator, so "1,5" reads as 15, not
		        // 1.5.
		        dval = double.Parse(test, NumberFormatInfo.InvariantInfo);
	        }
	        catch
	        { 
		        if( test.Length < 1 ) 
			        return 0.0;

		        // This is reached for any non-blank text that fails to parse, for example "abc".
		        return 0.01;
	        }

	        return dval;
        }

        /// <summary>
        /// Returns true only when the trimmed text is non-empty and double.Parse with invariant
        /// info succeeds. Null, empty and whitespace-only text return false.
        /// </summary>
        public static bool isvaliddouble(string test)
        { 

	        if( test == null ) 
		        return false;

	        test = test.Trim();
	        if( test == "" ) 
		        return false;

	        try
	        {
                double.Parse(test, NumberFormatInfo.InvariantInfo);
	        }
	        catch
	        { 
		        return false;
	        }

 	        return true;
        }

        /// <summary>
        /// Formats with invariant culture, so 1234.5 with "F2" gives "1234.50" everywhere. A null
        /// or empty format uses the default ToString.
        /// </summary>
        public static string ConvertToString(this double value, string format  )
        {
            if ( string.IsNullOrEmpty(format))
                return value.ToString(CultureInfo.InvariantCulture);

            return value.ToString(format, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Calls the ref overload and returns an empty list when the file is missing or reading
        /// fails, so callers cannot tell those cases from an empty file.
        /// </summary>
        public static List<string> ReadTextListFromFile(this string fname)
		{
            var result = new List<string>();
            var list = new List<string>();

            if (ReadTextListFromFile(fname, ref list))
            {
                foreach (var entry in list)
                {
                    if (entry != null)
                        result.Add(entry);
                }
            }

            return result;
		}


        /// <summary>
        /// list must be non-null because it is cleared before the existence check. A missing file
        /// leaves it empty, and an exception during reading returns false with the lines read so
        /// far still in the list.
        /// </summary>
        public static bool ReadTextListFromFile(string fname, ref List<string> list)
        {
            list.Clear();
            
            string fullname = fname;
			
			if( !File.Exists(fullname) )
			{
				return false;
			}
			
			try
			{			
				using (StreamReader sr = new StreamReader(fullname))
				{
				string line; 
							
							
								
				// first makes the marker check run on the first line only. It is cleared even when
				// marker removal is switched off.
				bool first = true;
				while ((line = sr.ReadLine()) != null)
				{
					if( first )
					{
						if( TextFileConstants.AllowReadTextBOMremoval )
						{
							// Removed the BOM that most applications add to asci and unicode text files, because its ISO version resolves to 'ï»¿'. 
							// Because text files are read as the encoding type UTF8 by default (see docs for StreamReader), 
							// Brimeto text file contents cannot start with this character, and it can be harmlessly removed to aid compatibility.

							// modified to check for length[1-2-3] or more than three characters and substring accordingly
							if( (line.StartsWith("Ï»¿") || line.StartsWith("ï»¿")))
							{
								// Keeps whatever follows the three marker characters; a line that
								// holds only the marker becomes empty.
								if( line.Length > 3 )
								{
									line = line.Substring( 3 );
								}
								else
								{
									line = "";
								}
								
							}
						}
						first = false;
					}
					
					// Every stored line is trimmed, so leading and trailing whitespace never
					// reaches the caller.
					line = line.Trim();
					
					// With IgnoreEmptyLines set, lines that are blank after trimming are dropped.
					// Otherwise they are kept as "", so each list index matches a file line.
					if( TextFileConstants.IgnoreEmptyLines && line == "" )
					{
					}
					else
					{
						list.Add(line);
					}
				}
				
				sr.Close();
				}
			}
			catch (Exception)
			{
				return false;

			}

			return true;
		}
        /// <summary>
        /// Appends to PU without clearing it; PU and textline must be non-null, and empty text adds
        /// nothing. Each space or comma ends a part, so ",a" gives "" and "a", while a trailing
        /// separator adds no empty part. A part that opens with a quote runs to the next quote of
        /// either kind: "'a b',c" gives "a b" and "c".
        /// </summary>
        public static void SplitLineTextAtSpacesOrCommas(string textline , ref List<string> PU  )
		{
			string text;
			
			int n0 = 0;
			int n1 = 0;
			int n2 = 0;

			var len = textline.Length;

			if( len > 0 )
			{
				do
				{
					// The opening quote is skipped and the closing quote is excluded. An unclosed
					// quote runs to the end of the line.
					if( IsApostrophe( textline[ n0 ]))
					{
						n0++;
						n1 = n0;

						while( n1 < len && !IsApostrophe( textline[ n1 ]))
						{
							n1++;
						}

						n2 = n1;

						// Moves from the closing quote to the next separator. Any characters in
						// between are dropped because n2 already marks the end of the part.
						while( n1 < len && !IsSpaceOrComma( textline[ n1 ]))
						{
							n1++;
						}
					}
					else
					{
						n1 = n0;
						while( n1 < len && !IsSpaceOrComma( textline[ n1 ]))
						{
							n1++;
						}
						
						n2 = n1;
					}
					
					text = textline.Substring(n0, n2 - n0 );
                    text = text.Trim();
					PU.Add( text );
				 

					// Steps over the separator. When none was found, n1 equals len, so n0 becomes
					// len + 1 and the loop ends.
					n1++;
					n0 = n1;

				} while( n0 < len );
			}
		}	

        /// <summary>
        /// Scans the same way as SplitLineTextAtSpacesOrCommas, but only sep ends a part, so inner
        /// spaces are kept. For example, with ';', "a; b;;c" gives "a", "b", "" and "c".
        /// </summary>
        public static void SplitLineTextAtChar(this string textline , ref List<string> PU, char sep )
		{
			string text;
			
			int n0 = 0;
			int n1 = 0;
			int n2 = 0;

			var len = textline.Length;

			if( len > 0 )
			{
				do
				{
					if( IsApostrophe( textline[ n0 ]))
					{
						n0++;
						n1 = n0;

						while( n1 < len && !IsApostrophe( textline[ n1 ]))
						{
							n1++;
						}

						n2 = n1;

						while( n1 < len && textline[ n1 ] != sep )
						{
							n1++;
						}
					}
					else
					{
						n1 = n0;
						while( n1 < len && textline[ n1 ] != sep )
						{
							n1++;
						}
						
						n2 = n1;
					}
					
					text = textline.Substring(n0, n2 - n0 );
                    text = text.Trim();
					PU.Add( text );
				 

					n1++;
					n0 = n1;

				} while( n0 < len );
			}
		}

        /// <summary>
        /// Only space and comma count, so tabs and other whitespace do not split a line.
        /// </summary>
        public static bool IsSpaceOrComma( char p )
		{
			if( p == ' ' || p == ',' )
				return true;
			
			return false;
		}

        /// <summary>
        /// Either quote character closes a quoted part, whichever one opened it.
        /// </summary>
        public static bool IsApostrophe( char p )
		{
			if( p == '\"' || p == '\'' )
				return true;
			
			return false;
		}

        /// <summary>
        /// Strict variant of getdouble. Blank text counts as 0 and returns true, while invalid text
        /// returns false with val set to 0. test must not be null.
        /// </summary>
        public static bool getdouble(string test, ref double val)
		{ 
			val = 0.0;

			test = test.Trim();

			if( test == "" )
			{
				test = "0.0";
			}

			if( !isvaliddouble(test) )
				return false;

            val = double.Parse(test, NumberFormatInfo.InvariantInfo);

			return true;
		}


        /// <summary>
        /// Writes the text for angle into display and always returns true. NONE and RADIANS have no
        /// case, so they leave display as "".
        /// </summary>
        public static bool DisplayAngle(double angle, out string display, displayangleunittype angtype)
        {
			double deg = 0.0, min = 0.0, sec = 0.0;

            double value = angle;
            if (angle < 0.0)
                value = -angle;

            display = "";

            switch (angtype)
            {
                case displayangleunittype.PRETTYDMS:
                    
                    bool neg = false;
                    // DegreesToDegreeParts splits the angle and reports its sign in neg. Degrees
                    // and minutes are then truncated to whole numbers.
                    SolvarixUnits.DegreesToDegreeParts(angle, ref deg, ref min, ref sec, ref neg);

                    int ideg = (int)deg;
                    int imin = (int)min;

                    // Carries an exact 60 seconds into minutes, and 60 minutes into degrees. For
                    // example, parts 10, 59, 60 become 11° 00' 0".
                    if (sec == 60)
                    {
                        sec = 0;
                        imin++;
                    }

                    if (imin == 60)
                    {
                        imin = 0;
                        ideg++;
                    }


                    string _deg = ideg.ToString();
                    string _min = imin.ToString("D2");
                    string _sec = sec.ToString("F0", NumberFormatInfo.InvariantInfo);

                    // For example, parts 12, 30, 15.4 give "12° 30' 15"", with seconds rounded to
                    // whole numbers.
                    display = _deg.Trim() + "° " + _min.Trim() + "\' " + _sec.Trim() + "\"";

                    if (neg)
                        display = "-" + display;

                    break;

                case displayangleunittype.SPACEDDMS:

                    bool neg2 = false;
                    SolvarixUnits.DegreesToDegreeParts(angle, ref deg, ref min, ref sec, ref neg2);

                    int ideg2 = (int)deg;
                    int imin2 = (int)min;

                    if (sec == 60)
                    {
                        sec = 0;
                        imin2++;
                    }

                    if (imin2 == 60)
                    {
                        imin2 = 0;
                        ideg2++;
                    }


                    string _deg2 = ideg2.ToString();

                    while (_deg2.Length < 3)
                    {
                        _deg2 = " " + _deg2;
                    }

                    string _min2 = imin2.ToString("D2");

                    while (_min2.Length < 2)
                    {
                        _min2 = " " + _min2;
                    }

                    string _sec2 = sec.ToString("F0", NumberFormatInfo.InvariantInfo);

                    // For example, parts 5, 7, 9.6 give "5 07 10", and a negative angle adds a
                    // leading "-".
                    display = _deg2.Trim() + " " + _min2.Trim() + " " + _sec2.Trim();

                    if (neg2)
                        display = "-" + display;

                    break;
                

                case displayangleunittype.DMS:
                case displayangleunittype.DMS_HIGH:
                    
                    bool neg3 = false;
                    SolvarixUnits.DegreesToDegreeParts(angle, ref deg, ref min, ref sec, ref neg3);

                    int ideg3 = (int)deg;
                    int imin3 = (int)min;

                    if (sec == 60)
                    {
                        sec = 0;
                        imin3++;
                    }

                    if (imin3 == 60)
                    {
                        imin3 = 0;
                        ideg3++;
                    }


                    string _deg3 = ideg3.ToString();
                    string _min3 = imin3.ToString("D2");
                    string _sec3 = "";

                    if (angtype == displayangleunittype.DMS_HIGH)
                    {
                        _sec3 = sec.ToString("F4", NumberFormatInfo.InvariantInfo);
                    }
                    else
                    {
                        _sec3 = sec.ToString("F3", NumberFormatInfo.InvariantInfo);
                    }

                    // For example, parts 12, 30, 15.25 give "12°30'15.250" for DMS and
                    // "12°30'15.2500" for DMS_HIGH.
                    display = _deg3.Trim() + "°" + _min3.Trim() + "\'" + _sec3.Trim() + "\"";

                    if (neg3)
                        display = "-" + display;

                    break;

                case displayangleunittype.DECIMALDEGREE:
                    // The decimal forms keep the sign of angle itself and do not wrap it.
                    display = angle.ToString("F3", NumberFormatInfo.InvariantInfo);
                    break;

                case displayangleunittype.DECIMALDEGREE_HIGH:
                    display = angle.ToString("F4", NumberFormatInfo.InvariantInfo);
                    break;

                case displayangleunittype.GONS:
                    // 90 degrees is shown as "100.000".
                    angle = 400.0 * angle / 360.0;
                    display = angle.ToString("F3", NumberFormatInfo.InvariantInfo);
                    break;

                case displayangleunittype.GONS_HIGH:
                    angle = 400.0 * angle / 360.0;
                    display = angle.ToString("F4", NumberFormatInfo.InvariantInfo);
                    break;

                case displayangleunittype.MILS:
                    // 90 degrees is shown as "1600.0000".
                    angle = 6400.0 * angle / 360.0;
                    display = angle.ToString("F4", NumberFormatInfo.InvariantInfo);
                    break;

                case displayangleunittype.MILS_HIGH:
                    angle = 6400.0 * angle / 360.0;
                    display = angle.ToString("F5", NumberFormatInfo.InvariantInfo);
                    break;

                
                case displayangleunittype.PRETTYLON:

                    bool west;

                    // ideg and imin are the locals declared in the PRETTYDMS case; all switch
                    // sections share one scope in C#. ConvertToDMS fills them directly, so no
                    // 60-second carry is applied here, and its bool output picks W over E.
                    SolvarixUnits.ConvertToDMS(out ideg, out imin, out sec, out west, angle);


                    string _ew = "E"; if (west) _ew = "W";
                    string _d = ideg.ToString();
                    string _m = imin.ToString("D2");
                    string _s = sec.ToString("F4", NumberFormatInfo.InvariantInfo);

                    display = _d.Trim() + "° " + _m.Trim() + "\' " + _s.Trim() + "\" " + _ew;

                    break;

                case displayangleunittype.PRETTYLAT:

                    bool south;

                    SolvarixUnits.ConvertToDMS(out ideg, out imin, out sec, out south, angle);

                    string _ns = "N"; if (south) _ns = "S";
                    string _d2 = ideg.ToString();
                    string _m2 = imin.ToString("D2");
                    string _s2 = sec.ToString("F4", NumberFormatInfo.InvariantInfo);

                    display = _d2.Trim() + "° " + _m2.Trim() + "\' " + _s2.Trim() + "\" " + _ns;

                    break;

                case displayangleunittype.LONGITUDE:


                    bool west2;

                    SolvarixUnits.ConvertToDMS(out ideg, out imin, out sec, out west2, angle);


                    string _ew2 = "E"; if (west2) _ew2 = "W";
                    string _d3 = ideg.ToString();
                    // Minutes use plain ToString, so 5 shows as "5" rather than "05". For example,
                    // parts 151, 12, 30.5 with W give "151 12 30.50000 W".
                    string _m3 = imin.ToString();
                    string _s3 = sec.ToString("F5", NumberFormatInfo.InvariantInfo);

                    display = _d3.Trim() + " " + _m3.Trim() + " " + _s3.Trim() + " " + _ew2;

                    break;

                case displayangleunittype.LATITUDE:

                    bool south2;

                    SolvarixUnits.ConvertToDMS(out ideg, out imin, out sec, out south2, angle);

                    string _ns2 = "N"; if (south2) _ns2 = "S";
                    string _d4 = ideg.ToString();
                    string _m4 = imin.ToString();
                    string _s4 = sec.ToString("F5", NumberFormatInfo.InvariantInfo);

                    display = _d4.Trim() + " " + _m4.Trim() + " " + _s4.Trim() + " " + _ns2;
                    break;

                case displayangleunittype.LONGITUDExp:


                    bool west3;

                    SolvarixUnits.ConvertToDMS(out ideg, out imin, out sec, out west3, angle);


                    string _ew3 = "E"; if (west3) _ew3 = "W";
                    string _d5 = ideg.ToString();
                    string _m5 = imin.ToString();
                    string _s5 = sec.ToString("F6", NumberFormatInfo.InvariantInfo);

                    display = _d5.Trim() + " " + _m5.Trim() + " " + _s5.Trim() + " " + _ew3;

                    break;

                case displayangleunittype.LATITUDExp:

                    bool south3;

                    SolvarixUnits.ConvertToDMS(out ideg, out imin, out sec, out south3, angle);

                    string _ns3 = "N"; if (south3) _ns3 = "S";
                    string _d6 = ideg.ToString();
                    string _m6 = imin.ToString();
                    string _s6 = sec.ToString("F6", NumberFormatInfo.InvariantInfo);

                    display = _d6.Trim() + " " + _m6.Trim() + " " + _s6.Trim() + " " + _ns3;
                    break;


                case displayangleunittype.LONGITUDEdeg:
                    // Shows signed degrees to 8 decimals, with no hemisphere letter.
                    display = angle.ToString("F8", NumberFormatInfo.InvariantInfo);
                    break;

                case displayangleunittype.LATITUDEdeg:
                    display = angle.ToString("F8", NumberFormatInfo.InvariantInfo);
                    break;

				
			}


            return true;
		}


        /// <summary>
        /// The input is always metres. INCH and USINCH show the total in inches, not
        /// feet and inches. MM shows the value times 1000 to one decimal. Any other unit shows
        /// plain metres to 3 decimals.
        /// </summary>
        public static bool DisplayDistance(double distInMetres, out string display, DistUnitType disttype )
        {
            // Always returns true, and the text is the number only, with no unit suffix.
            display = "";

            switch (disttype)
            {
                case DistUnitType.FEET:
                    display = (SolvarixUnits.METRES_TO_FEET * distInMetres).ToString("F3", NumberFormatInfo.InvariantInfo);
                    break;

                case DistUnitType.INCH:
                    // Inches are the feet value times 12, so INCH and USINCH differ only by the
                    // metres-to-feet factor used.
                    display = ((SolvarixUnits.METRES_TO_FEET * distInMetres * 12.0)).ToString("F3", NumberFormatInfo.InvariantInfo);
                    break;

                case DistUnitType.USFEET:
                    display = ((SolvarixUnits.METRES_TO_USFEET * distInMetres)).ToString("F3", NumberFormatInfo.InvariantInfo);
                    break;

                case DistUnitType.USINCH:
                    display = ((SolvarixUnits.METRES_TO_USFEET * distInMetres * 12.0)).ToString("F3", NumberFormatInfo.InvariantInfo);
                    break;

                case DistUnitType.MM:
                    // For example, 1.23456 m gives "1234.6".
                    display = ((distInMetres * 1000.0)).ToString("F1", NumberFormatInfo.InvariantInfo);
                    break;

                default:
                
                    display = (distInMetres).ToString("F3", NumberFormatInfo.InvariantInfo);
                    break;
            }

            return true;
		}

        /// <summary>
        /// Keeps only the ASCII digits 0 to 9, so signs and decimal points are dropped too: "-12.5
        /// m" becomes "125". A null input throws in the foreach.
        /// </summary>
        public static string RemoveNonNumeric(this string anystring)
        {
            string result = "";

            foreach (char c in anystring)
            {
                switch (c)

                {
                    case '0':
                    case '1':
                    case '2':
                    case '3':
                    case '4':
                    case '5':
                    case '6':
                    case '7':
                    case '8':
                    case '9':
                        result = result + c.ToString();
                        break;
                }
            }

            return result;
		}


        /// <summary>
        /// Returns defaultValue whenever parsing fails, so "abc".ConvertToDouble(-1) is -1.
        /// </summary>
        public static double ConvertToDouble(this string value, double defaultValue)
        {
            double result;

            var checkValue = ConvertToDouble(value, out result);
            return checkValue ? result : defaultValue;

        }

        /// <summary>
        /// Every comma becomes a point, so "1,5" gives 1.5, but "1,234.5" becomes "1.234.5" and
        /// fails. NumberStyles.Number allows surrounding whitespace and a sign, but not exponents
        /// such as "1e5".
        /// </summary>
        public static bool ConvertToDouble(this string value, out double result)
        {
            // metric files can contain commas as decimal seperators
            result = 0;
            if (string.IsNullOrEmpty(value))
                return false;

            return double.TryParse(value.Replace(",", "."), NumberStyles.Number, CultureInfo.InvariantCulture, out result);
        }


        /// <summary>
        /// Returns defaultval for null, blank or non-integer text, and for values outside the int
        /// range such as "3000000000". Parsing uses the current culture.
        /// </summary>
        public static int getint(this string test, int defaultval)
        {
            int ival;

            if (test == null)
                return defaultval;

            test = test.Trim();

            if (!isvalidint(test))
                return defaultval;

            ival = int.Parse(test);

            return ival;
        }

        /// <summary>
        /// Uses the same int.Parse call as getint, so any text that passes here also parses there.
        /// </summary>
        public static bool isvalidint(string test)
        {
            if (test == null)
                return false;

            test = test.Trim();
            if (test == "")
                return false;

            try
            {
                int.Parse(test);
            }
            catch
            {
                return false;
            }

            return true;
        }



	}
}
