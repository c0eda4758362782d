/*
 * Reads a project whose main file is XML that names its companion files by a type attribute, and
 * turns them into alignment, geo line and terrain section data on an LmdReader. Fill runs three
 * steps in a fixed order. FillHorAli reads a comma-separated horizontal alignment file and its
 * vertical companion into one MivatixInputLine. FillAnyLine walks a semicolon-separated file of
 * nested sections, objects and lines into point containers. FillTerrainSection then asks the
 * reader for polysegs of the alignment and geo lines, which the first two steps have just handed
 * to it, and cuts them at a list of stations. Problems are mostly gathered as text in the public
 * error and warning lists rather than thrown, though some malformed headers still throw out of
 * Fill.
 */
namespace Brimeto.Vce.Data.MIVATIX
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Xml;

    using Brimeto.Vce.Geometry;
    using Brimeto.Vce.Geometry.PolySeg;
    using Brimeto.Vce.Geometry.PolySeg.Segment;

    /// <summary>
    /// The reader is passed into each step and not kept. The point and hor fields are working
    /// storage for a single parse, while the message lists and the file name persist across calls
    /// on the same instance.
    /// </summary>
    internal class LoaderLmdModel
    {
        #region Fields

        /// <summary>
        /// Only the decimal separator is set, so every number in the companion files and the
        /// project XML must use a point whatever the machine culture. Together with
        /// NumberStyles.Float this accepts signs and exponents but no group separators.
        /// </summary>
        private static NumberFormatInfo numberFormat = new NumberFormatInfo() { NumberDecimalSeparator = "." };
        /// <summary>
        /// Scratch values for the point being parsed in FillAnyLine. They are overwritten for each
        /// point record, and the elevation falls back to 0.0 when the fourth comma field is missing
        /// or does not parse.
        /// </summary>
        private double pointNorthing;
        private double pointEasting;
        private double pointElevation;

        /// <summary>
        /// The element that is still open in FillHorAli. Start point, station, code and parameters
        /// come from one record, and the end fields are filled from the next record just before the
        /// element is emitted.
        /// </summary>
        private double horElementCode;
        private double horStartNorthing;
        private double horStartEasting;
        private double horStartStation;
        private double horParameterA;
        private double horParameterB;
        private double horParameterC;
        private double horEndEasting;
        private double horEndNorthing;
        private double horEndStation;

        private int openOk;
        /// <summary>
        /// Project file name without extension, set by Fill and used to build names for unnamed
        /// points in FillAnyLine.
        /// </summary>
        private string filename = "";
        /// <summary>
        /// Both lists are public, only appended to and never cleared, so messages from every Fill
        /// on one instance pile up. Horizontal alignment problems go to the error list, while
        /// vertical alignment and line file problems go to warnings.
        /// </summary>
        public List<string> errormessages = new List<string>();
        public List<string> warningmessages = new List<string>();

        #endregion

        #region Constructors and Destructors

        public LoaderLmdModel()
        {
        }

        #endregion

        #region Public Properties

        public int OpenOk
        {
            get
            {
                return this.openOk;
            }
        }

        /// <summary>
        /// Always 0.0; Fill copies it onto the reader after the three steps.
        /// </summary>
        public double ReferenceSurface
        {
            get
            {
                return 0.0;
            }
        }

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// The extension is stripped with string.Replace, so every occurrence of the extension text
        /// in the name is removed; for example, road.xml becomes road. Each step reopens and parses
        /// strModProjectName through Combine, so it must be a readable XML file. FillTerrainSection
        /// runs last because it reads back from the reader the alignment and geo lines that the two
        /// earlier steps add.
        /// </summary>
        public void Fill(string strModProjectName, LmdReader liAccessRef)
        {
            FileInfo fiFileProject = new FileInfo(strModProjectName);
            this.filename = fiFileProject.Name.Replace(fiFileProject.Extension, string.Empty);
            this.openOk = 0;
            this.FillHorAli(strModProjectName, liAccessRef);
            this.FillAnyLine(strModProjectName, liAccessRef);
            this.FillTerrainSection(strModProjectName, liAccessRef);
            liAccessRef.ReferenceSurface = this.ReferenceSurface;
        }

        #endregion

        #region Methods

        private void AddErrorMessage(string message)
        {
            this.errormessages.Add(message);
        }

        private void AddWarningMessage(string message)
        {
            this.warningmessages.Add(message);
        }

        /// <summary>
        /// Parses the line file as a state machine over semicolon-separated records whose first
        /// field is the record type. LmdBlockStart opens a section. LmdObjectHeader followed by an
        /// ALH record opens an object, with the name taken from header field 1 and the layer from
        /// field 3. A further ALH opens a line into a new PointContainer, and sPXD records add
        /// points to it. Each sLIA closes the innermost open level: line, then object, then
        /// section. Each finished line goes to the reader with the object's name and layer.
        /// </summary>
        private void FillAnyLine(string strModProjectName, LmdReader liLmd)
        {
            FileInfo fiFile = null;
            // Combine returns an empty string when the project lists no file of this type, and
            // File.Exists is false for that, so the else branch below stays silent in that case.
            string filename = this.Combine(strModProjectName, Resources.A080006);
            bool blOk = File.Exists(filename) == true;
            string strErrorReading = string.Empty;
            if (blOk == true)
            {
                fiFile = new FileInfo(filename);
                // The companion file is registered with the reader under its lowercased name
                // before it is parsed, even if parsing later fails.
                liLmd.AddFilenames(fiFile.Name.ToLower());
                string strName = string.Empty;
                string strLayer = string.Empty;
                bool blSection = false;
                bool blObject = false;
                bool blLine = false;
                bool blBreak = false;
                string strType = string.Empty;
                // Counts every line read, including the one before the loop, and is used only in
                // warning texts.
                int regelNr = 0;
                StreamReader srRead = new StreamReader(filename);
                string line = srRead.ReadLine();
                regelNr++;
                // polGeoLine is the open line, dArc carries an arc value from one point to the
                // next, and iCounter numbers points without a name of their own across all lines
                // of the file.
                PointContainer polGeoLine = null;
                double dArc = 0.0;
                int iCounter = 0;
                string[] words;
                // An empty line stops reading just as the end of the file does. Each pass tests
                // the type taken from the line read at the end of the previous pass. The line read
                // before the loop therefore starts with an empty type and is passed over.
                while (line != null && line != string.Empty)
                {
                    try
                    {
                        if (blSection == true)
                        {
                            if (blObject == true)
                            {
                                if (blLine == true)
                                {
                                    string[] lineWords = line.Split(new char[] { ';' });
                                    if (strType == Resources.sPXD)
                                    {
                                        // surrounding point
                                        if (lineWords.Length > 2)
                                        {
                                            // Field 2 of a point record holds comma-separated
                                            // coordinates: index 1 is northing, 2 is easting and
                                            // the optional 3 is elevation, while index 0 is not
                                            // read. Point3D takes easting first, so X is easting
                                            // and Y is northing.
                                            string[] strWords = lineWords[2].Split(new char[] { ',' });
                                            if (strWords.Length > 2)
                                            {
                                                string strCom = lineWords[1];
                                                string strLayerCom = strLayer;
                                                double dNorthing;
                                                double dEasting;
                                                // A point whose northing or easting does not parse
                                                // is skipped without a warning, and the arc value
                                                // carried from the previous point is kept for the
                                                // next one.
                                                if (double.TryParse(strWords[1], NumberStyles.Float, numberFormat, out dNorthing) == true
                                                    && double.TryParse(strWords[2], NumberStyles.Float, numberFormat, out dEasting) == true)
                                                {
                                                    this.pointNorthing = dNorthing;
                                                    this.pointEasting = dEasting;
                                                    this.pointElevation = 0.0;
                                                    if (strWords.Length > 3)
                                                    {
                                                        double dElevation;
                                                        if (double.TryParse(strWords[3], NumberStyles.Float, numberFormat, out dElevation) == true)
                                                        {
                                                            this.pointElevation = dElevation;
                                                        }
                                                    }

                                                    Point3D pCenter = new Point3D(this.pointEasting, this.pointNorthing, this.pointElevation);

                                                    // An unnamed point gets the file name, a resource
                                                    // separator and a running number; for example, the
                                                    // third unnamed point in road becomes road, the
                                                    // separator and 3.
                                                    if (strCom == string.Empty)
                                                    {
                                                        iCounter = iCounter + 1;
                                                        strCom = this.filename + Resources.A160001 + iCounter.ToString();
                                                    }

                                                    // An arc value is read only when the record has more
                                                    // than seven fields, field 5 equals sSIG and field 7
                                                    // is not empty. Otherwise, or when the parse fails,
                                                    // the next point gets 0.0.
                                                    double dNextArc = 0.0;
                                                    if (lineWords.Length > 7)
                                                    {
                                                        if (lineWords[5] == Resources.sSIG)
                                                        {
                                                            if (lineWords[7] != string.Empty)
                                                            {
                                                                double.TryParse(lineWords[7], NumberStyles.Float, numberFormat, out dNextArc);
                                                            }
                                                        }
                                                    }

                                                    // The value read on the previous point decides this
                                                    // point's type. For example, if point A carries 5.0
                                                    // in field 7, A itself becomes a KofPoint and the
                                                    // following point B becomes a KofArc with 5.0.
                                                    if (dArc == 0.0)//it's a pointline
                                                    {
                                                        KofPoint newKofPoint = new KofPoint(pCenter, strCom, strLayerCom);
                                                        polGeoLine.Add(newKofPoint);
                                                    }
                                                    else
                                                    {//it's an arc or a circle
                                                        KofArc newKofArc = new KofArc(pCenter, strCom, strLayerCom, dArc);
                                                        polGeoLine.Add(newKofArc);
                                                        dArc = 0.0;
                                                    }

                                                    dArc = dNextArc;
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // An sLIA closes the line unless a nested ALH is pending.
                                        // In that case it only clears the flag, and points keep
                                        // going into the same container.
                                        if (strType == Resources.sLIA)
                                        {
                                            if (blBreak == true)
                                            {
                                                blBreak = false;
                                            }
                                            else
                                            {
                                                blLine = false;
                                                // Name and layer come from the object header, so
                                                // every line of one object shares them.
                                                polGeoLine.Name = strName;
                                                polGeoLine.LayerName = strLayer;
                                                liLmd.AddGeoLine(polGeoLine);
                                                polGeoLine = null;
                                            }
                                        }
                                        else
                                        {
                                            // A nested ALH does not start a new container; it only
                                            // marks that its closing sLIA must not end the line.
                                            if (strType == Resources.ALH)
                                            {
                                                blBreak = true;
                                            }
                                        }
                                    }

                                    // Clearing the type keeps the section-level checks further
                                    // down from acting on the same record.
                                    strType = string.Empty;
                                }
                                else
                                {
                                    // Between lines of an object, LmdNextRecord makes the code
                                    // read one more line, and a line opens right away if that
                                    // record is an ALH.
                                    if (strType == Resources.LmdNextRecord)
                                    {
                                        line = srRead.ReadLine();
                                        regelNr++;
                                        // At the end of the file ReadLine returns null and Split
                                        // throws; the general catch turns that into a warning, and
                                        // the loop then ends on the null line.
                                        words = line.Split(new char[] { ';' });
                                        if (words.Length != 0)
                                        {
                                            strType = words[0].Trim();
                                            if (strType == Resources.ALH)
                                            {
                                                blLine = true;
                                                polGeoLine = new PointContainer();
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // With no line open, an sLIA closes the object while the
                                        // section stays open.
                                        if (strType == Resources.sLIA)
                                        {
                                            if (blObject == true && blLine == false)
                                            {
                                                blObject = false;
                                            }
                                        }
                                        else
                                        {
                                            // An ALH at object level opens a new line directly.
                                            if (strType == Resources.ALH)
                                            {
                                                blObject = true;
                                                blLine = true;
                                                polGeoLine = new PointContainer();
                                            }
                                        }
                                    }

                                    // Clearing the type means a record handled at object level is
                                    // not also tested as an object header or section end in the
                                    // same pass.
                                    strType = string.Empty;
                                }
                            }

                            // Reached with a live type only when no object is open. The header is
                            // kept while the next line is read, and only an ALH there opens the
                            // object. Name and layer are taken only if the header has more than
                            // three fields; otherwise the previous object's values stay.
                            if (strType == Resources.LmdObjectHeader)
                            {
                                string[] headerWords = line.Split(new char[] { ';' });
                                line = srRead.ReadLine();
                                regelNr++;
                                words = line.Split(new char[] { ';' });
                                if (words.Length != 0)
                                {
                                    strType = words[0].Trim();
                                    if (strType == Resources.ALH)
                                    {
                                        if (headerWords.Length > 3)
                                        {
                                            strName = headerWords[1];
                                            strLayer = headerWords[3];
                                        }

                                        blObject = true;
                                        blLine = false;
                                    }
                                }
                            }
                            else
                            {
                                // An sLIA with no object open ends the section, and later records
                                // are ignored until another LmdBlockStart.
                                if (strType == Resources.sLIA)
                                {
                                    if (blSection == true && blObject == false)
                                    {
                                        blSection = false;
                                    }
                                }
                            }

                            strType = string.Empty;
                        }

                        // Tested after the section logic, so an LmdBlockStart seen outside a
                        // section opens it and the next record is handled inside.
                        if (strType == Resources.LmdBlockStart)
                        {
                            blSection = true;
                        }

                        // Reads the record for the next pass; its type is the trimmed first
                        // semicolon field.
                        line = srRead.ReadLine();
                        regelNr++;
                        if (line != null)
                        {
                            words = line.Split(new char[] { ';' });
                            if (words.Length != 0)
                            {
                                strType = words[0].Trim();
                            }
                        }
                    }
                    catch (FormatException)
                    {
                        // Both handlers record the line count and move on by reading another line,
                        // so one bad record does not stop the file.
                        strErrorReading = string.Format(StrongTypedStringTable.NumberCouldNotBeConvertedCorrectly, regelNr);
                        this.AddWarningMessage(Resources.v020004 + fiFile.Name.ToLower() + Resources.v010001 + strErrorReading);
                        line = srRead.ReadLine();
                        regelNr++;
                    }
                    catch (Exception)
                    {
                        strErrorReading = string.Format(StrongTypedStringTable.LineWasNotHandledCorrectly, regelNr);
                        this.AddWarningMessage(Resources.v020004 + fiFile.Name.ToLower() + Resources.v010001 + strErrorReading);
                        line = srRead.ReadLine();
                        regelNr++;
                    } // try
                } // while (line != null && line != string.Empty)

                srRead.Close();
                srRead.Dispose();
            }
            else
            {
                // Warns only when the project names a file of this type that is missing on disk.
                if (filename != string.Empty)
                {
                    fiFile = new FileInfo(filename);
                    strErrorReading = string.Format(StrongTypedStringTable.FileDoesNotExist);
                    this.AddWarningMessage(Resources.v020004 + fiFile.Name.ToLower() + Resources.v010001 + strErrorReading);
                }
            } // if (blOk == true)
        }

        /// <summary>
        /// Builds one MivatixInputLine from the horizontal alignment file and then its vertical
        /// companion. Each horizontal record after the first closes the element opened by the
        /// record before it, giving it an end point and end station, and then opens the next
        /// element. Every horizontal problem is recorded as an error, and the line reaches the
        /// reader only when the error list is empty.
        /// </summary>
        private void FillHorAli(string strModProjectName, LmdReader liLmd)
        {
            //// Fill Horiz Alignments

            FileInfo fiFile = null;
            string filename = this.Combine(strModProjectName, Resources.A010005);
            bool blOk = File.Exists(filename) == true;
            string strErrorReading = string.Empty;

            if (blOk == true)
            {
                fiFile = new FileInfo(filename);
                liLmd.AddFilenames(fiFile.Name.ToLower());
                StreamReader srRead = new StreamReader(filename);
                string line = srRead.ReadLine();
                // The first ten characters of the first line hold a record count; one is
                // subtracted, and reading stops once the data line counter reaches that value.
                // This is outside any try, so an empty file or a short or non-numeric first line
                // throws out of Fill. Example: a count of 4 gives lengthList 3. Three records are
                // read and two elements are built, because the last record only closes the one
                // before it.
                int lengthList = Convert.ToInt32(line.Substring(0, 10)) - 1;
                MivatixInputLine line1 = new MivatixInputLine(true, "");

                int regelNr = 0;
                line = srRead.ReadLine();
                regelNr++;
                // The first record needs more than seven comma fields: 1 northing, 2 easting, 3
                // station, 4 A, 6 B and 7 C. Field 5 is not read. Field 0 is the element code, and
                // a code that does not parse becomes 0.
                string[] words = line.Split(new char[] { ',' });
                if (words.Length <= 7)
                {
                    srRead.Close();
                    srRead.Dispose();
                    strErrorReading = string.Format(StrongTypedStringTable.LineWasNotHandledCorrectly, regelNr);
                    this.AddErrorMessage(string.Concat(Resources.v020004, fiFile.Name.ToLower(), Resources.v010001, strErrorReading));
                    return;
                }

                double dNorthing;
                double dEasting;
                double dStation;
                double dParameterA;
                double dParameterB;
                double dParameterC;
                // If any of the six fields fails, the stream is closed and the method returns with
                // an error, so the reader gets no alignment.
                if (double.TryParse(words[1], NumberStyles.Float, numberFormat, out dNorthing) == false
                    || double.TryParse(words[2], NumberStyles.Float, numberFormat, out dEasting) == false
                    || double.TryParse(words[3], NumberStyles.Float, numberFormat, out dStation) == false
                    || double.TryParse(words[4], NumberStyles.Float, numberFormat, out dParameterA) == false
                    || double.TryParse(words[6], NumberStyles.Float, numberFormat, out dParameterB) == false
                    || double.TryParse(words[7], NumberStyles.Float, numberFormat, out dParameterC) == false)
                {
                    srRead.Close();
                    srRead.Dispose();
                    strErrorReading = string.Format(StrongTypedStringTable.LineWasNotHandledCorrectly, regelNr);
                    this.AddErrorMessage(string.Concat(Resources.v020004, fiFile.Name.ToLower(), Resources.v010001, strErrorReading));
                    return;
                }

                double.TryParse(words[0], NumberStyles.Float, numberFormat, out this.horElementCode);
                this.horStartNorthing = dNorthing;
                this.horStartEasting = dEasting;
                this.horStartStation = dStation;
                this.horParameterA = dParameterA;
                this.horParameterB = dParameterB;
                this.horParameterC = dParameterC;
                this.horEndNorthing = 0.0;
                this.horEndEasting = 0.0;
                this.horEndStation = 0.0;

                // The loop ends when regelNr reaches lengthList, because line is then set to
                // empty. It also ends when ReadLine returns null at the end of the file: Split
                // throws, and the catch leaves line null.
                while (string.IsNullOrEmpty(line) == false)
                {
                    try
                    {
                        if (regelNr < lengthList)
                        {
                            line = srRead.ReadLine();
                            regelNr++;
                            string[] nextWords = line.Split(new char[] { ',' });
                            if (nextWords.Length > 7)
                            {
                                if (double.TryParse(nextWords[1], NumberStyles.Float, numberFormat, out dNorthing) == false
                                    || double.TryParse(nextWords[2], NumberStyles.Float, numberFormat, out dEasting) == false
                                    || double.TryParse(nextWords[3], NumberStyles.Float, numberFormat, out dStation) == false)
                                {
                                    srRead.Close();
                                    srRead.Dispose();
                                    strErrorReading = string.Format(StrongTypedStringTable.LineWasNotHandledCorrectly, regelNr);
                                    this.AddErrorMessage(string.Concat(Resources.v020004, fiFile.Name.ToLower(), Resources.v010001, strErrorReading));
                                    return;
                                }

                                this.horEndNorthing = dNorthing;
                                this.horEndEasting = dEasting;
                                this.horEndStation = dStation;

                                // Start and end points use easting as X and northing as Y at zero
                                // height, and the end station comes from the next record's field
                                // 3.
                                MivatixHorizontalAlignment newRecHorAli = new MivatixHorizontalAlignment(
                                    this.horElementCode,
                                    this.horStartStation,
                                    this.horParameterA,
                                    this.horParameterC,
                                    this.horParameterB,
                                    new Brimeto.Vce.Geometry.Point3D(this.horStartEasting, this.horStartNorthing, 0.0),
                                    new Brimeto.Vce.Geometry.Point3D(this.horEndEasting, this.horEndNorthing, 0.0),
                                    0.0,
                                    0.0,
                                    this.horEndStation);

                                line1.Add(newRecHorAli);
                                // The current record becomes the start of the next element. Its
                                // coordinates and station are copied from the end fields just set,
                                // and its parameters replace the old ones only when all three
                                // parse.
                                words = nextWords;
                                if (double.TryParse(words[4], NumberStyles.Float, numberFormat, out dParameterA) == true
                                    && double.TryParse(words[6], NumberStyles.Float, numberFormat, out dParameterB) == true
                                    && double.TryParse(words[7], NumberStyles.Float, numberFormat, out dParameterC) == true)
                                {
                                    double.TryParse(words[0], NumberStyles.Float, numberFormat, out this.horElementCode);
                                    this.horStartNorthing = this.horEndNorthing;
                                    this.horStartEasting = this.horEndEasting;
                                    this.horStartStation = this.horEndStation;
                                    this.horParameterA = dParameterA;
                                    this.horParameterB = dParameterB;
                                    this.horParameterC = dParameterC;
                                    this.horEndNorthing = 0.0;
                                    this.horEndEasting = 0.0;
                                    this.horEndStation = 0.0;
                                }
                            } // if (nextWords.Length > 7)
                            else
                            {
                                srRead.Close();
                                srRead.Dispose();
                                strErrorReading = string.Format(StrongTypedStringTable.LineWasNotHandledCorrectly, regelNr);
                                this.AddErrorMessage(string.Concat(Resources.v020004, fiFile.Name.ToLower(), Resources.v010001, strErrorReading));
                                return;
                            } // if (nextWords.Length > 7)
                        }
                        else
                        {
                            // Setting line to empty ends the loop once the counted records are
                            // read, even if the file has more lines.
                            line = string.Empty;
                        }
                    }
                    catch (FormatException)
                    {
                        // Exceptions are recorded as errors but do not leave the loop. line keeps
                        // its value, so the loop either reads on or, when line is null after the
                        // end of the file, stops.
                        strErrorReading = string.Format(StrongTypedStringTable.NumberCouldNotBeConvertedCorrectly, regelNr);
                        this.AddErrorMessage(string.Concat(Resources.v020004, fiFile.Name.ToLower(), Resources.v010001, strErrorReading));
                    }
                    catch (Exception)
                    {
                        strErrorReading = string.Format(StrongTypedStringTable.LineWasNotHandledCorrectly, regelNr);
                        this.AddErrorMessage(string.Concat(Resources.v020004, fiFile.Name.ToLower(), Resources.v010001, strErrorReading));
                    } // try
                } // while (string.IsNullOrEmpty(line) == false)

                srRead.Close();
                srRead.Dispose();
                // The vertical file is optional: when it is missing, the method only adds a
                // warning and can still add the horizontal line.
                string strVertical = this.Combine(strModProjectName, Resources.A020003);
                if (File.Exists(strVertical) == true)
                {
                    fiFile = new FileInfo(strVertical);
                    liLmd.AddFilenames(fiFile.Name.ToLower());
                    double dMSect = 0.0;
                    srRead = new StreamReader(strVertical);
                    line = srRead.ReadLine();
                    // Uses the same header rule as the horizontal file: the count in the first ten
                    // characters minus one is the number of lines read. This parse also sits
                    // outside any try.
                    lengthList = Convert.ToInt32(line.Substring(0, 10)) - 1;
                    regelNr = 0;
                    // An exception still leaves regelNr advanced, so the loop ends after
                    // lengthList reads even when the file runs out early, adding one warning per
                    // missing line.
                    while (regelNr < lengthList)
                    {
                        try
                        {
                            line = srRead.ReadLine();
                            regelNr++;
                            string[] sWords = line.Split(new char[] { ',' });
                            // Fields 1 (station), 2 (elevation) and 4 (a value for the following
                            // record) are required; field 3 is not read.
                            if (sWords.Length > 4)
                            {
                                double dVertStation;
                                double dVertElevation;
                                double dNextSection;
                                if (double.TryParse(sWords[1], NumberStyles.Float, numberFormat, out dVertStation) == true
                                    && double.TryParse(sWords[2], NumberStyles.Float, numberFormat, out dVertElevation) == true
                                    && double.TryParse(sWords[4], NumberStyles.Float, numberFormat, out dNextSection) == true)
                                {
                                    // Each record takes the value carried from the record before
                                    // it, and the first gets 0.0. Example: if record one has 200
                                    // in field 4, record one gets 0.0 and record two gets 200.
                                    // Values closer to zero than 0.0001 are stored as 0.0.
                                    line1.Add(new MivatixVerticalAlignment(dVertStation, dVertElevation, dMSect));
                                    dMSect = dNextSection;
                                    if (Math.Abs(dMSect) < 0.0001)
                                    {
                                        dMSect = 0.0;
                                    }

                                    // continue skips the failure handling below. A record that
                                    // fails to parse or has too few fields adds one warning and
                                    // breaks out, so later vertical records are dropped but
                                    // earlier ones stay in the line.
                                    continue;
                                }

                                strErrorReading = string.Format(StrongTypedStringTable.LineWasNotHandledCorrectly, regelNr);
                                this.AddWarningMessage(string.Concat(Resources.v020004, fiFile.Name.ToLower(), Resources.v010001, strErrorReading));
                                break;
                            } // if (sWords.Length > 4)

                            strErrorReading = string.Format(StrongTypedStringTable.NumberCouldNotBeConvertedCorrectly, regelNr);
                            this.AddWarningMessage(string.Concat(Resources.v020004, fiFile.Name.ToLower(), Resources.v010001, strErrorReading));
                            break;
                        }
                        catch (FormatException)
                        {
                            strErrorReading = string.Format(StrongTypedStringTable.NumberCouldNotBeConvertedCorrectly, regelNr);
                            this.AddWarningMessage(string.Concat(Resources.v020004, fiFile.Name.ToLower(), Resources.v010001, strErrorReading));
                        }
                        catch (Exception)
                        {
                            strErrorReading = string.Format(StrongTypedStringTable.LineWasNotHandledCorrectly, regelNr);
                            this.AddWarningMessage(string.Concat(Resources.v020004, fiFile.Name.ToLower(), Resources.v010001, strErrorReading));
                        } // try
                    } // while (regelNr < lengthList)

                    srRead.Close();
                    srRead.Dispose();
                }
                else
                {
                    fiFile = new FileInfo(strVertical);
                    this.AddWarningMessage(string.Concat(Resources.v020004, fiFile.Name.ToLower(), Resources.v010001, StrongTypedStringTable.FileDoesNotExist));
                } // if (File.Exists(strVertical) == true)

                // errormessages is cumulative on the instance, so an error from the horizontal
                // file or from an earlier Fill keeps the line off the reader.
                if (this.errormessages.Count > 0)
                {
                    return;
                }

                liLmd.AddLine(line1);
            }
            else
            {
                fiFile = new FileInfo(filename);
                this.AddErrorMessage(string.Concat(Resources.v020004, fiFile.Name.ToLower(), Resources.v010001, StrongTypedStringTable.FileDoesNotExist));
            } // if (blOk == true)
        }

        /// <summary>
        /// For each station, a short cross line is laid across the alignment and intersected with
        /// every geo line. Each hit becomes an offset from the alignment plus an elevation from
        /// that geo line's profile. A station yields a terrain section only when at least two hits
        /// have distinct offsets. geoLines, geoProfiles and geoLineNames are read by the same
        /// index, so they must be filled in matching order.
        /// </summary>
        private void FillTerrainSection(string strModProjectName, LmdReader liLmd)
        {
            List<double> listVC = this.GetStationingsFromFile(strModProjectName);
            List<string> layerNames = this.GetFilenameList(strModProjectName);
            List<BuildUps> listBuildUps = this.GetBuildUpsFromFile(strModProjectName);
            if (listVC == null && listBuildUps == null)
            {
                return;
            }

            List<double> stationList = this.CreateStationList(listVC, listBuildUps);
            // The alignment and the geo lines come back from the reader as polysegs, and
            // geoProfiles is filled alongside geoLines by the same call.
            Brimeto.Vce.Geometry.PolySeg.PolySeg polyAlignment = liLmd.CreatePolysegFromMivatixInputLine();
            List<Brimeto.Vce.Geometry.PolySeg.PolySeg> geoLines = new List<Brimeto.Vce.Geometry.PolySeg.PolySeg>();
            List<Brimeto.Vce.Geometry.PolySeg.PolySeg> geoProfiles = new List<Brimeto.Vce.Geometry.PolySeg.PolySeg>();
            liLmd.CreatePolysegListFromGeoLines(geoLines, geoProfiles);
            List<string> geoLineNames = new List<string>();
            liLmd.CreateGeoLinesNameList(geoLineNames);
            Point3D p3DLeft;
            Point3D p3DRight;
            Point3D pntCrossing;
            Point3D pntProfile = default(Point3D);
            bool blLocated = false;
            foreach (double station in stationList)
            {
                // The left and right points lie on either side of the alignment at this station;
                // for a station the alignment cannot place, both are default points.
                this.DetermineAlignmentAttributes(station, polyAlignment, out p3DLeft, out p3DRight);
                SortedList<double, MivatixSurfacePoint> surfacePoints = new SortedList<double, MivatixSurfacePoint>();
                for (int iLine = 0; iLine < geoLines.Count; iLine++)
                {
                    Brimeto.Vce.Geometry.PolySeg.PolySeg geoLine = geoLines[iLine];
                    // Only the first intersection of the cross line with this geo line is used.
                    if (this.FindLandXPointWithX(geoLine, p3DLeft, p3DRight, out pntCrossing) == true)
                    {
                        Brimeto.Vce.Geometry.PolySeg.Segment.Segment segment;
                        Brimeto.Vce.Geometry.PolySeg.Segment.Segment segmentProfile;
                        double dDistance;
                        Point3D pntOnLine;
                        double dStation;
                        Vector3D normal;
                        double dOffset;
                        Side side;
                        // The hit is projected onto the geo line to get its station along that
                        // line. The matching profile is then located at that station on its X
                        // axis, and the profile point's Y is taken as the elevation, so profiles
                        // are treated as station on X and elevation on Y.
                        geoLine.FindPointFromPoint(pntCrossing, out segment, out dDistance, out pntOnLine, out dStation, out normal, out dOffset, out side);
                        geoProfiles[iLine].LocateX(new Point3D(dStation, 0.0, 0.0), out segmentProfile, out pntProfile, out blLocated);
                        double dElevation = pntProfile.Y;
                        // Projecting the same hit onto the alignment overwrites dStation and the
                        // other outputs, but only dOffset and side are used afterwards. Right-side
                        // offsets are negated, so a hit 3.0 to the right is stored at -3.0 and
                        // left-side hits stay positive.
                        polyAlignment.FindPointFromPoint(pntCrossing, out segment, out dDistance, out pntOnLine, out dStation, out normal, out dOffset, out side);
                        if (side == Side.Right)
                        {
                            dOffset = -dOffset;
                        }

                        MivatixSurfacePoint surfacePoint = new MivatixSurfacePoint(dOffset, dElevation, geoLineNames[iLine]);
                        // SortedList orders points by ascending offset, so the rightmost point
                        // comes first. A second geo line crossing at exactly the same offset is
                        // dropped and the first one kept.
                        if (surfacePoints.ContainsKey(dOffset) == false)
                        {
                            surfacePoints.Add(dOffset, surfacePoint);
                        }
                    }
                }

                // The section is added to the reader before its terrain layer is filled, and the
                // layer gets copies of the points in ascending offset order.
                if (surfacePoints.Count > 1)
                {
                    MivatixSectionTerrain sectionTerrain = new MivatixSectionTerrain(station);
                    liLmd.AddResultTerrainSection(sectionTerrain);
                    MivatixLayerGeneral layerTerrain = new MivatixLayerGeneral(Resources.TerrainLayerName, Resources.TerrainLayerCode);
                    foreach (KeyValuePair<double, MivatixSurfacePoint> pair in surfacePoints)
                    {
                        layerTerrain.Add(new MivatixSurfacePoint(pair.Value.DDistance, pair.Value.DElevDiff, pair.Value.DName));
                    }

                    sectionTerrain.Add(layerTerrain);
                    // DetermineLayerVolume is called once per layer name for every station that
                    // produced a section.
                    if (layerNames != null)
                    {
                        foreach (string layerName in layerNames)
                        {
                            DetermineLayerVolume(listBuildUps, station, layerName);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// With more than one build-up, the result is every distinct build-up section plus the VC
        /// stations strictly between the lowest and highest section; otherwise it is every distinct
        /// VC station. Duplicates are tested with exact double equality, and the result is sorted
        /// ascending. Example: sections 100 and 300 with VC stations 50, 150 and 300 give 100, 150,
        /// 300, because 50 lies outside and 300 is already present.
        /// </summary>
        private List<double> CreateStationList(List<double> listVC, List<BuildUps> listBuildUps)
        {
            double minStation = double.MaxValue;
            double maxStation = double.MinValue;

            //// trying to avoid double vc values
            List<double> stationList = new List<double>();

            if (listBuildUps != null)
            {
                if (listBuildUps.Count > 1)
                {
                    //// sorting should still be in place.
                    //// start collecting stations.
                    foreach (BuildUps buildUpEntry in listBuildUps)
                    {
                        double stat = buildUpEntry.Section;
                        if (stationList.Contains(stat) == false)
                        {
                            stationList.Add(stat);

                            if (stat < minStation)
                            {
                                minStation = stat;
                            }

                            if (stat > maxStation)
                            {
                                maxStation = stat;
                            }
                        }
                    }

                    //// only add VC that lie withing the range of the buildups
                    foreach (double staVC in listVC)
                    {
                        // Both bounds are exclusive, but the boundary sections are already in the
                        // list from the loop above.
                        if (staVC > minStation && staVC < maxStation)
                        {
                            if (stationList.Contains(staVC) == false)
                            {
                                stationList.Add(staVC);
                            }
                        }
                    }

                    //// sort
                    stationList.Sort();
                    return stationList;
                }
            }

            // Reached with no more than one build-up, so only VC stations count.
            foreach (double staVC in listVC)
            {
                if (stationList.Contains(staVC) == false)
                {
                    stationList.Add(staVC);
                }
            }

            stationList.Sort();
            return stationList;
        }

        /// <summary>
        /// Resolves a companion file by reading the project XML. It returns the project's directory
        /// joined with the name attribute of the first file element whose uppercased type attribute
        /// equals second, so second must be given in upper case. It returns an empty string when
        /// nothing matches. The project file is read and parsed again on every call.
        /// </summary>
        private string Combine(string modelPath, string second)
        {
            string returnVal = string.Empty;
            FileInfo fiProject = new FileInfo(modelPath);
            // The directory is obtained by removing the project file name text from the path,
            // leaving the trailing separator so a name can be appended directly. Replace removes
            // every occurrence of that text.
            string modelDir = modelPath.Replace(fiProject.Name, string.Empty);
            string strProject = new StreamReader(modelPath, Encoding.Default).ReadToEnd();
            var xmlDoc = new XmlDocument(); // Create an XML document object
            // A null resolver stops the parser from fetching external DTDs or entities.
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(strProject);
            // Only the first matching file element counts; later ones with the same type are
            // ignored.
            foreach (XmlElement xmlFile in xmlDoc.DocumentElement.GetElementsByTagName(Resources.ProjectFileElement))
            {
                string strFileName = xmlFile.GetAttribute(Resources.ProjectFileNameAttribute);
                if (xmlFile.GetAttribute(Resources.ProjectFileTypeAttribute).ToUpper() == second)
                {
                    returnVal = modelDir + strFileName;
                    return returnVal;
                }
            }

            return returnVal;
        }

        /// <summary>
        /// Finds the alignment point and normal at a station. The normal is multiplied by
        /// Constant.HalfOfOne, and left is the point minus the scaled normal while right is the
        /// point plus it, so the cross line's width follows the length of the normal the polyseg
        /// returns. When the station is not found, both sides are default Point3D values.
        /// </summary>
        private Point3D DetermineAlignmentAttributes(double dStationValue, Brimeto.Vce.Geometry.PolySeg.PolySeg polyGeometry, out Point3D p3DLeft, out Point3D p3DRight)
        {
            //// determines alignment attributes to available semi-width
            Point3D returnVal = new Point3D();
            Brimeto.Vce.Geometry.PolySeg.Segment.Segment segment;
            double dOffset;
            Vector3D normal;
            bool blExistsStation = polyGeometry.FindPointFromStation(dStationValue, out segment, out dOffset, out returnVal, out normal);
            if (blExistsStation == true)
            {
                normal = normal * Brimeto.Vce.Geometry.General.Constant.HalfOfOne;
                p3DLeft = returnVal - normal;
                p3DRight = returnVal + normal;
            }
            else
            {
                p3DLeft = new Point3D();
                p3DRight = new Point3D();
            }

            return returnVal;
        }

        /// <summary>
        /// Builds a one-segment polyseg between the two points and intersects the given geometry
        /// with it. Intersections is treated as a List&lt;Intersection&gt;, and its first element
        /// is returned. When nothing crosses, the method returns false with a default point.
        /// </summary>
        private bool FindLandXPointWithX(
            Brimeto.Vce.Geometry.PolySeg.PolySeg polyGeometry, 
            Point3D pntOnAlignment, 
            Point3D pDownAlignment, 
            out Brimeto.Vce.Geometry.Point3D returnVal)
        {
            Brimeto.Vce.Geometry.PolySeg.PolySeg lineString = new Brimeto.Vce.Geometry.PolySeg.PolySeg();
            lineString.AddLine(pntOnAlignment, pDownAlignment, 0.0, 30.0, 0.10);

            //// only take first intersection point
            Brimeto.Vce.Geometry.Intersections intersections = new Brimeto.Vce.Geometry.Intersections();
            polyGeometry.Intersect(lineString, true, intersections);
            foreach (Brimeto.Vce.Geometry.Intersection intersect in ((List<Brimeto.Vce.Geometry.Intersection>)intersections))
            {
                returnVal = intersect.Point;
                return true;
            }

            returnVal = new Point3D();
            return false;
        }

        /// <summary>
        /// For each A020004 element in the project XML, the three attributes are read as a start
        /// station, an end value dElevTOp and a step dAngleSkew. Elements with any missing or
        /// unparsable attribute are skipped. The list returned is never null and not sorted;
        /// CreateStationList sorts it.
        /// </summary>
        private List<double> GetStationingsFromFile(string strModProjectName)
        {
            List<double> stationList = null;
            string strReturn = string.Empty;
            StreamReader srRead = new StreamReader(strModProjectName, Encoding.Default);
            strReturn = srRead.ReadToEnd();
            var xmlDoc = new XmlDocument(); // Create an XML document object
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(strReturn);
            stationList = new List<double>();
            foreach (XmlElement xmlVertAlig in xmlDoc.DocumentElement.GetElementsByTagName(Resources.A020004))
            {
                var vertChaiStation = xmlVertAlig.GetAttribute(Resources.A030001);
                var vertElevationAtChainage = xmlVertAlig.GetAttribute(Resources.A040001);
                var skewAngle = xmlVertAlig.GetAttribute(Resources.A050001);
                double dStatVC;
                double dElevTOp;
                double dAngleSkew;
                if (double.TryParse(vertChaiStation, NumberStyles.Float, numberFormat, out dStatVC))
                {
                    if (double.TryParse(vertElevationAtChainage, NumberStyles.Float, numberFormat, out dElevTOp))
                    {
                        if (double.TryParse(skewAngle, NumberStyles.Float, numberFormat, out dAngleSkew))
                        {
                            //// only adds the station values to the list that are not already in there!
                            if (stationList.Contains(dStatVC) == false)
                            {
                                stationList.Add(dStatVC);
                            }

                            // The first grid station is the start divided by the step, rounded to
                            // the nearest integer by Convert.ToInt32 and multiplied back, so it
                            // can lie before the start. Example: start 105, end 160, step 20 gives
                            // 105/20 = 5.25, which rounds to 5 and yields 100. The loop adds 100,
                            // 120 and 140 and stops at 160, which is then added as the end. A step
                            // of zero makes the quotient infinite or NaN, and Convert.ToInt32 then
                            // throws an OverflowException that is not caught here.
                            double staNewer = Convert.ToDouble(Convert.ToInt32(dStatVC / dAngleSkew)) * dAngleSkew;

                            // As a do-while, this adds at least one grid station even when the
                            // first is already at or past the end.
                            do
                            {
                                if (stationList.Contains(staNewer) == false)
                                {
                                    stationList.Add(staNewer);
                                }

                                staNewer = staNewer + dAngleSkew;
                            }
                            while (staNewer < dElevTOp);

                            //// only adds the station values to the list that are not already in there!
                            if (stationList.Contains(dElevTOp) == false)
                            {
                                stationList.Add(dElevTOp);
                            }
                        }
                    }
                }
            }

            srRead.Close();
            srRead.Dispose();

            return stationList;
        }

        /// <summary>
        /// Collects the A150019 attribute of every A150004 element in document order, without
        /// duplicates. An element lacking the attribute contributes an empty string, since
        /// XmlElement.GetAttribute returns one. The order matters because GetBuildUpsFromFile names
        /// depths by position in this list.
        /// </summary>
        private List<string> GetFilenameList(string strModProjectName)
        {
            List<string> returnvalList = null;
            string strReturn = string.Empty;
            StreamReader srRead = new StreamReader(strModProjectName, Encoding.Default);
            strReturn = srRead.ReadToEnd();
            var xmlDoc = new XmlDocument(); // Create an XML document object
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(strReturn);
            returnvalList = new List<string>();
            foreach (XmlElement xmlVertAlig in xmlDoc.DocumentElement.GetElementsByTagName(Resources.A150004))
            {
                var strSurvey = xmlVertAlig.GetAttribute(Resources.A150019);
                if (returnvalList.Contains(strSurvey) == false)
                {
                    returnvalList.Add(strSurvey);
                }
            }

            srRead.Close();
            srRead.Dispose();

            return returnvalList;
        }

        /// <summary>
        /// Creates one BuildUps per v150004 element, in document order, from its section and six
        /// attribute strings, then adds each nested v150021 depth with the layer name at the same
        /// position. A section or depth that does not parse becomes 0, because TryParse sets its
        /// output to zero on failure.
        /// </summary>
        private List<BuildUps> GetBuildUpsFromFile(string strModProjectName)
        {
            BuildUps newBuildup = null;
            List<BuildUps> returnvalList = null;
            string strReturn = string.Empty;
            int iLayer = -1;
            List<string> layerNames = this.GetFilenameList(strModProjectName);
            StreamReader srRead = new StreamReader(strModProjectName, Encoding.Default);
            strReturn = srRead.ReadToEnd();
            var xmlDoc = new XmlDocument(); // Create an XML document object
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(strReturn);
            returnvalList = new List<BuildUps>();

            foreach (XmlElement xmlVertAlig in xmlDoc.DocumentElement.GetElementsByTagName(Resources.v150004))
            {
                double section;
                double.TryParse(xmlVertAlig.GetAttribute(Resources.v150002), NumberStyles.Float, numberFormat, out section);
                var strSurvey = xmlVertAlig.GetAttribute(Resources.a100019);
                var strSurvey2 = xmlVertAlig.GetAttribute(Resources.v150020);
                var strSurvey3 = xmlVertAlig.GetAttribute(Resources.v150019);
                var strSurvey4 = xmlVertAlig.GetAttribute(Resources.v150024);
                var strSurvey5 = xmlVertAlig.GetAttribute(Resources.v150025);
                var strSurvey6 = xmlVertAlig.GetAttribute(Resources.v150026);
                newBuildup = new BuildUps(section, strSurvey, strSurvey2, strSurvey3, strSurvey4, strSurvey5, strSurvey6);
                returnvalList.Add(newBuildup);
                // GetElementsByTagName searches all descendants, not just direct children. The
                // index restarts at 0 for each build-up, so its third depth is paired with the
                // third layer name, or an empty name if fewer exist.
                foreach (XmlElement xmlDepths in xmlVertAlig.GetElementsByTagName(Resources.v150021))
                {
                    double dDepth;
                    double.TryParse(xmlDepths.GetAttribute(Resources.v150022), NumberStyles.Float, numberFormat, out dDepth);
                    iLayer += 1;
                    string strDepth = this.GetLayerName(layerNames, iLayer);
                    newBuildup.Add(dDepth, strDepth);
                }

                iLayer = -1;
            }

            srRead.Close();
            srRead.Dispose();

            return returnvalList;
        }

        /// <summary>
        /// Returns the name at iLayer, or an empty string when the list is null or the index is
        /// past its end. A negative index throws inside the try and is swallowed, which also gives
        /// an empty string. The list is copied to an array on every call.
        /// </summary>
        private string GetLayerName(List<string> layerNames, int iLayer)
        {
            string returnval = string.Empty;
            try
            {
                if (layerNames != null)
                {
                    string[] layers = layerNames.ToArray();
                    if (iLayer < layers.Length)
                    {
                        returnval = layers[iLayer];
                    }
                }
            }
            catch
            {
            }

            return returnval;
        }

        /// <summary>
        /// Finds the build-up interval that holds the station and sums that build-up's depths from
        /// its first layer up to and including the named layer; if the name is absent, all depths
        /// are summed. An interval runs from one section up to but not including the next, and the
        /// loop stops before Count minus 2. With build-ups at 0, 100, 200 and 300, only 0 to 100
        /// and 100 to 200 are checked, and with two or fewer build-ups the method returns
        /// Constant.Zero.
        /// </summary>
        private static double DetermineLayerVolume(List<BuildUps> listBuildUps, double staValueCurentlyBeingProcessed, string nameLayerRun)
        {
            double returnval = Brimeto.Vce.Geometry.General.Constant.Zero;
            if (listBuildUps.Count > 0)
            {
                // staRun starts at the first section and moves to the next section at the end of
                // each pass, so each pass tests one interval; sections are expected in ascending
                // order.
                double staRun = listBuildUps[0].Section;
                for (int iBuildUps = 0; iBuildUps < listBuildUps.Count - 2; iBuildUps += 1)
                {
                    if (staValueCurentlyBeingProcessed >= staRun && staValueCurentlyBeingProcessed < listBuildUps[iBuildUps + 1].Section)
                    {
                        //// find depth layer
                        List<string> aLayers = listBuildUps[iBuildUps].layerName;
                        List<double> aLayerD = listBuildUps[iBuildUps].layerDepth;
                        int iCounter = -1;
                        // Example: a station of 150 in the second interval, with layers A 0.2, B
                        // 0.3 and C 0.5 and the name B, gives 0.2 + 0.3 = 0.5. Depths are looked
                        // up by the layer's position, so layerDepth needs at least as many entries
                        // as layerName.
                        foreach (string stringRun in aLayers)
                        {
                            iCounter = iCounter + 1;
                            returnval = returnval + aLayerD[iCounter];
                            if (nameLayerRun == stringRun)
                            {
                                break;
                            }
                        }
                    }
                    else
                    {
                        // A station below the current interval's start ends the search, since
                        // later intervals only start higher.
                        if (staValueCurentlyBeingProcessed < staRun)
                        {
                            break;
                        }
                    }

                    staRun = listBuildUps[iBuildUps + 1].Section;
                }
            }

            return returnval;
        }

        #endregion
    }
}
