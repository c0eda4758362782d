/*
 * Copies the InstallParams, Camera and Laser tables of a SQLite database file to and from XML
 * files that carry their own schema. Each export reads one whole table into a fresh DataSet and
 * writes it out. Each import reads the XML into the shared _dataSet field and checks that its
 * first table has the expected name. It then loads the database table beside it, merges rows by
 * their GUID primary key and writes the differences back. _dataSet outlives the import so
 * CameraTableImported can fill it further, and DisposeDataset releases it.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Text;

namespace BRAVIBEX.Database.TriDB
{
    public class XmlImporter : IXmlImporter
    {
        /// <summary>
        /// Replaced by each import and left filled afterwards; it is null before the first import
        /// and after DisposeDataset.
        /// </summary>
        DataSet _dataSet;

        /// <summary>
        /// Returns true only when an earlier import has left _dataSet set, the database has a
        /// Camera table, and Fill adds or refreshes at least one row in that DataSet's CameraDB
        /// table; those rows stay loaded as a side effect.
        /// </summary>
        public bool CameraTableImported(string dbFilePath)
        {
            var sqLiteConnectionStringBuilder = new SQLiteConnectionStringBuilder {DataSource = dbFilePath};
            using (var conn = new SQLiteConnection(sqLiteConnectionStringBuilder.ConnectionString))
            {
                // The catch only rethrows; the finally closes the connection on success and on
                // error alike, before the using block disposes it.
                try
                {
                    conn.Open();
                    using (var cmd = new SQLiteDataAdapter("SELECT * FROM Camera", conn))
                    {
                        // The restriction array filters schema rows by the table name in its third
                        // slot, so a non-empty result means a table named Camera exists.
                        var table = conn.GetSchema("Tables", new[] {null, null, "Camera", null});
                        // && stops at the first false test, so the SELECT runs only when _dataSet
                        // exists and the table is present; a table that exists but is empty gives
                        // false.
                        if (_dataSet != null && table.Rows.Count > 0 && cmd.Fill(_dataSet, "CameraDB") > 0)
                        {
                            return true;
                        }
                        return false;
                    }
                }
                catch (Exception)
                {
                    throw;
                }
                finally
                {
                    if (conn.State == ConnectionState.Open)
                    {
                        conn.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Afterwards CameraTableImported returns false until the next import; a second call does
        /// nothing.
        /// </summary>
        public void DisposeDataset()
        {
            if (_dataSet != null)
            {
                _dataSet.Dispose();
                _dataSet = null;
            }
        }

        /// <summary>
        /// The table is named InstallParams and the schema is written into the file, because
        /// ImportInstallParamsXml reads with ReadSchema and returns -2 for a file whose first table
        /// has another name.
        /// </summary>
        public void ExportInstallParamsXml(string dbFilePath, string xmlFilePath)
        {
            var sqLiteConnectionStringBuilder = new SQLiteConnectionStringBuilder {DataSource = dbFilePath};
            using (var conn = new SQLiteConnection(sqLiteConnectionStringBuilder.ConnectionString))
            {
                try
                {
                    conn.Open();
                    using (var dataSet = new DataSet())
                    {
                        using (var cmd = new SQLiteDataAdapter("SELECT * FROM InstallParams", conn))
                        {
                            // DataSetName becomes the root element of the written XML.
                            dataSet.DataSetName = "InstallParams_Export";
                            cmd.Fill(dataSet, "InstallParams");
                        }

                        // The connection stays open while the file is written; if WriteXml throws,
                        // the finally closes it.
                        dataSet.WriteXml(xmlFilePath, XmlWriteMode.WriteSchema);
                        conn.Close();
                    }
                }
                catch (Exception)
                {
                    throw;
                }
                finally
                {
                    if (conn.State == ConnectionState.Open)
                    {
                        conn.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Same steps as the InstallParams export, with the table named Camera, the name
        /// ImportCameraXml checks for.
        /// </summary>
        public void ExportCameraXml(string dbFilePath, string xmlFilePath)
        {
            var sqLiteConnectionStringBuilder = new SQLiteConnectionStringBuilder {DataSource = dbFilePath};
            using (var conn = new SQLiteConnection(sqLiteConnectionStringBuilder.ConnectionString))
            {
                try
                {
                    conn.Open();
                    using (var dataSet = new DataSet())
                    {
                        using (var cmd = new SQLiteDataAdapter("SELECT * FROM Camera", conn))
                        {
                            dataSet.DataSetName = "Camera_Export";
                            cmd.Fill(dataSet,"Camera");
                        }
                        
                        dataSet.WriteXml(xmlFilePath, XmlWriteMode.WriteSchema);
                        conn.Close();
                    }
                }
                catch (Exception)
                {
                    throw;
                }
                finally
                {
                    if (conn.State == ConnectionState.Open)
                    {
                        conn.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Same steps for the Laser table, the name ImportLaserXml checks for.
        /// </summary>
        public void ExportLaserXml(string dbFilePath, string xmlFilePath)
        {
            var sqLiteConnectionStringBuilder = new SQLiteConnectionStringBuilder {DataSource = dbFilePath};
            using (var conn = new SQLiteConnection(sqLiteConnectionStringBuilder.ConnectionString))
            {
                try
                {
                    conn.Open();
                    using (var dataSet = new DataSet())
                    {
                        using (var cmd = new SQLiteDataAdapter("SELECT * FROM Laser", conn))
                        {
                            dataSet.DataSetName = "Laser_Export";
                            cmd.Fill(dataSet, "Laser");
                        }

                        dataSet.WriteXml(xmlFilePath, XmlWriteMode.WriteSchema);
                        conn.Close();
                    }
                }
                catch (Exception)
                {
                    throw;
                }
                finally
                {
                    if (conn.State == ConnectionState.Open)
                    {
                        conn.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Returns -2 when the XML's first table is not InstallParams; otherwise it returns how
        /// many imported rows were new or differed from the stored row, and 0 means every row
        /// already matched. xml is a file path for File and XML text for String.
        /// </summary>
        public int ImportInstallParamsXml(string xml, string dbFilePath, XmlSourceTypes xmlSource)
        {
            try
            {
                var updateCount = 0;
                _dataSet = new DataSet();
                // Any xmlSource value other than these two leaves the DataSet empty, and the table
                // check below then throws because there is no table 0.
                switch (xmlSource)
                {
                    case XmlSourceTypes.File:
                        _dataSet.ReadXml(xml, XmlReadMode.ReadSchema);
                        break;
                    case XmlSourceTypes.String:
                        // ReadXml given a string treats it as a file name or URL, so XML text is
                        // first encoded to UTF-8 bytes and read from a stream.
                        using (var xmlStream = new MemoryStream(Encoding.UTF8.GetBytes(xml)))
                        {
                            _dataSet.ReadXml(xmlStream, XmlReadMode.ReadSchema);
                        }
                        break;
                }

                // Only the first table is checked; its name comes from the schema stored in the
                // file.
                if (_dataSet.Tables[0].TableName != "InstallParams")
                {
                    return -2; //no InstallParams Table -> no import
                }

                var sqLiteConnectionStringBuilder = new SQLiteConnectionStringBuilder {DataSource = dbFilePath};
                // Unlike the camera and laser imports, this one does not create the database
                // table, so a database without InstallParams makes the SELECT fail and the
                // exception propagates.
                using (var conn = new SQLiteConnection(sqLiteConnectionStringBuilder.ConnectionString))
                {
                        conn.Open();
                        using (var dataAdapter = new SQLiteDataAdapter("SELECT * FROM InstallParams", conn))
                        {
                            var commandBuilder = new SQLiteCommandBuilder(dataAdapter);
                            // Database rows go into a second table, InstallParams_DB, next to the
                            // imported InstallParams table, so both can be compared within one
                            // DataSet; the count is the number of rows loaded.
                            var filled = dataAdapter.Fill(_dataSet, "InstallParams_DB");
                            // The command builder derives the insert, update and delete statements
                            // from the SELECT above; they are used when changed rows are written.
                            dataAdapter.InsertCommand = commandBuilder.GetInsertCommand();
                            dataAdapter.UpdateCommand = commandBuilder.GetUpdateCommand();
                            dataAdapter.DeleteCommand = commandBuilder.GetDeleteCommand();
                            //merge changes into actual InstallParams table
                            if (filled >= 0)
                            {
                                //We need to find if the same key value exists.
                                var camTable = _dataSet.Tables["InstallParams_DB"];

                                //Set DB table primary key
                                camTable.PrimaryKey = new[] {camTable.Columns["IP_GUID"]};

                                //Process imported table entries
                                foreach (DataRow camRow in _dataSet.Tables["InstallParams"].Rows)
                                {
                                    // Find needs the primary key set on IP_GUID just above;
                                    // setting that key throws if stored rows repeat an IP_GUID or
                                    // leave it null.
                                    var foundRow = camTable.Rows.Find(camRow["IP_GUID"]);
                                    if (foundRow != null)    //Record GUID already exists
                                    {
                                        // ItemArray values are compared by position with Equals,
                                        // so the file's column order must match the database's. A
                                        // row that is equal except for Heading 1.5 against 2.0 is
                                        // rewritten and counted; an identical row is skipped.
                                        if (!foundRow.ItemArray.SequenceEqual(camRow.ItemArray))
                                        {
                                            // With the primary key set and false for
                                            // acceptChanges, LoadDataRow overwrites the stored row
                                            // with the same key and marks it Modified, so the
                                            // write pass below picks it up.
                                            camTable.LoadDataRow(camRow.ItemArray, false);
                                            updateCount++;
                                        }
                                    }
                                    else
                                    {  
                                        // ImportRow copies the row together with its values and
                                        // its row state.
                                        camTable.ImportRow(camRow);    //import new row
                                        // New rows and changed rows both count: three imported
                                        // rows, of which one is identical, one changed and one
                                        // new, give 2.
                                        updateCount++;
                                    }
                                }

                                //update only if there is a change
                                if (updateCount > 0)
                                {
                                    // The transaction begins only when something differs, so an
                                    // identical file leaves the database untouched.
                                    var txn = conn.BeginTransaction();
                                    try
                                    {
                                        // GetChanges returns null when no row in the DataSet is
                                        // Added, Modified or Deleted.
                                        var changes = _dataSet.GetChanges();  //no changes -> no updates
                                        if (changes != null)
                                        {
                                            foreach (DataRow row in changes.Tables["InstallParams_DB"].Rows)
                                            {
                                                // Only rows of the database table are written, one
                                                // row per Update call, through the generated
                                                // commands.
                                                if (row.RowState == DataRowState.Modified ||
                                                    row.RowState == DataRowState.Added ||
                                                    row.RowState == DataRowState.Deleted)
                                                {
                                                    dataAdapter.Update(new[] {row});
                                                }
                                            }
                                        }
                                        // Commit comes before Close; on any error the catch rolls
                                        // back and rethrows, and the finally closes the
                                        // connection.
                                        txn.Commit();
                                        conn.Close();
                                    }
                                    catch (Exception)
                                    {
                                        txn.Rollback();
                                        throw;
                                    }
                                    finally
                                    {
                                        if (conn.State == ConnectionState.Open)
                                        {
                                            conn.Close();
                                        }
                                    }
                                }
                            }
                        }
                    // The value counts rows found different during the merge, not rows that Update
                    // reports as written.
                    return updateCount;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Returns -2 when the first table is not Camera and 0 on every other path that does not
        /// throw, whether or not any rows were written. Unlike the InstallParams import, it creates
        /// the table when it is missing, and it chooses between a stored and an imported row by
        /// CalibrationDate instead of comparing all columns.
        /// </summary>
        public int ImportCameraXml(string xml, string dbFilePath, XmlSourceTypes xmlSource)
        {
            try
            {
                _dataSet = new DataSet();
                switch (xmlSource)
                {
                    case XmlSourceTypes.File:
                        _dataSet.ReadXml(xml, XmlReadMode.ReadSchema);
                        break;
                    case XmlSourceTypes.String:
                        using (var xmlStream = new MemoryStream(Encoding.UTF8.GetBytes(xml)))
                        {
                            _dataSet.ReadXml(xmlStream, XmlReadMode.ReadSchema);
                        }
                        break;
                }
                if (_dataSet.Tables[0].TableName != "Camera")
                {
                    return -2; //no camera Table -> no import
                }

                var sqLiteConnectionStringBuilder = new SQLiteConnectionStringBuilder {DataSource = dbFilePath};
                using (var conn = new SQLiteConnection(sqLiteConnectionStringBuilder.ConnectionString))
                {
                    // Open is called before the inner try, so if it fails the error goes to the
                    // outer catch without running the finally.
                    conn.Open();
                    try
                    {
                        using (var dataAdapter = new SQLiteDataAdapter("SELECT * FROM Camera", conn))
                        {
                            //create a camera table if doesn't exist.
                            if (conn.GetSchema("Tables", new[] { null, null, "Camera", null }).Rows.Count == 0)
                            {
                                // The columns match the Camera row type; Camera_GUID is the
                                // primary key and also gets a unique index. All the statements run
                                // as one command text wrapped in BEGIN and COMMIT.
                                DbCommand createCmd = new SQLiteCommand(
                                "BEGIN;CREATE TABLE Camera(SerialNumber VARCHAR," +
                                    "Model VARCHAR," +
                                    "Focale DOUBLE," +
                                    "CCDWidth DOUBLE," +
                                    "CCDHeight DOUBLE," +
                                    "K1 DOUBLE," +
                                    "K2 DOUBLE," +
                                    "K3 DOUBLE," +
                                    "P1 DOUBLE," +
                                    "P2 DOUBLE," +
                                    "P3 DOUBLE," +
                                    "Xpp DOUBLE," +
                                    "Ypp DOUBLE," +
                                    "Psx DOUBLE," +
                                    "Psy DOUBLE," +
                                    "Alpha DOUBLE," +
                                    "Brand VARCHAR," +
                                    "Camera_GUID VARCHAR," +
                                    "SWSN VARCHAR," +
                                    "Lens VARCHAR," +
                                    "Description VARCHAR," +
                                    "A1 DOUBLE," +
                                    "A2 DOUBLE," +
                                    "Demo BOOLEAN," +
                                    "CalibrationDate DATETIME,ClientId INTEGER," +
                                    "PRIMARY KEY (Camera_GUID));" +
                                    "CREATE UNIQUE INDEX idxCameraGUID ON 'Camera'('Camera_GUID');COMMIT;", conn);
                                createCmd.CommandType = CommandType.Text;
                                createCmd.ExecuteNonQuery();
                            }

                            // Only insert and update commands are assigned; the merge below never
                            // deletes rows.
                            var commandBuilder = new SQLiteCommandBuilder(dataAdapter);
                            // Fill builds CameraDB from the database rows; 0 means the table is
                            // empty, which includes the case where it was just created.
                            var filled = dataAdapter.Fill(_dataSet, "CameraDB");
                            dataAdapter.InsertCommand = commandBuilder.GetInsertCommand();
                            dataAdapter.UpdateCommand = commandBuilder.GetUpdateCommand();

                            //merge changes into actual camera table
                            if (filled == 0)    //first entry
                            {
                                _dataSet.Tables.Remove("CameraDB"); //to avoid Camera and CameraDB having the same keys
                                var txn = conn.BeginTransaction();
                                // In this branch the imported rows are written straight from the
                                // Camera table, with no Auto check and no date comparison; the
                                // next branch applies both.
                                dataAdapter.Update(_dataSet, "Camera");
                                txn.Commit();
                            }
                            else if (filled > 0)
                            {
                                // Contains scans the whole xml argument, case-sensitively: for
                                // File it is the path and for String the XML text. Auto in any
                                // value or folder name therefore returns 0 without writing, but
                                // only when the table already holds rows.
                                if (xml.Contains("Auto"))
                                {
                                    conn.Close();
                                    return 0;  //Do not write Auto camera xml to DB
                                }


                                //We need to find if the same key value exists.
                                var camTable = _dataSet.Tables["CameraDB"];

                                //Set DB table primary key
                                camTable.PrimaryKey = new[] {camTable.Columns["Camera_GUID"]};

                                foreach (DataRow camRow in _dataSet.Tables["Camera"].Rows)
                                {
                                    // The GUID lookup relies on the primary key set on CameraDB
                                    // just above.
                                    var foundRow = camTable.Rows.Find(camRow["Camera_GUID"]);
                                    if (foundRow != null)  //Record GUID already exists
                                    {
                                        // Despite the names, existingCalDate holds the imported
                                        // row's date and newCalData the stored one; a DBNull date
                                        // fails the cast and throws. A later imported date
                                        // replaces the stored row, and an equal or earlier one
                                        // keeps it.
                                        var existingCalDate = (DateTime)camRow["CalibrationDate"];
                                        var newCalData = (DateTime)foundRow["CalibrationDate"];
                                        if (existingCalDate.CompareTo(newCalData) > 0) //import only if the imported cal date is newer than DB cal date
                                        {
                                            // Overwrites the stored row that has the same key and
                                            // marks it Modified.
                                            camTable.LoadDataRow(camRow.ItemArray, false);
                                        }
                                    }
                                    else
                                    {    
                                        camTable.ImportRow(camRow); //import new row
                                    }
                                }
                                // Writes the new and replaced rows of CameraDB through the
                                // generated commands; unchanged rows are skipped.
                                dataAdapter.Update(_dataSet, "CameraDB");
                            }
                        }
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                    finally
                    {
                        if (conn.State == ConnectionState.Open)
                        {
                            conn.Close();
                        }
                    }
                    return 0;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Follows the same flow as ImportCameraXml for the Laser table, with CreationDate choosing
        /// between stored and imported rows and -2 returned when the first table is not Laser.
        /// </summary>
        public int ImportLaserXml(string xml, string dbFilePath, XmlSourceTypes xmlSource)
        {
            try
            {
                _dataSet = new DataSet();
                switch (xmlSource)
                {
                    case XmlSourceTypes.File:
                        _dataSet.ReadXml(xml, XmlReadMode.ReadSchema);
                        break;
                    case XmlSourceTypes.String:
                        using (var xmlStream = new MemoryStream(Encoding.UTF8.GetBytes(xml)))
                        {
                            _dataSet.ReadXml(xmlStream, XmlReadMode.ReadSchema);
                        }
                        break;
                }
                if (_dataSet.Tables[0].TableName != "Laser")
                {
                    return -2; //no Laser Table -> no import
                }

                var sqLiteConnectionStringBuilder = new SQLiteConnectionStringBuilder {DataSource = dbFilePath};
                using (var conn = new SQLiteConnection(sqLiteConnectionStringBuilder.ConnectionString))
                {
                    conn.Open();
                    try
                    {
                        using (var dataAdapter = new SQLiteDataAdapter("SELECT * FROM Laser", conn))
                        {
                            //create a Laser table if doesn't exist.
                            if (conn.GetSchema("Tables", new[] { null, null, "Laser", null }).Rows.Count == 0)
                            {
                                // Laser_GUID is CHAR(38), the length of a GUID in "B" format as
                                // Run and RunDeviceData produce it: 32 hex digits, 4 hyphens and 2
                                // braces. ScannerRefAngle is FLOAT, matching the float property of
                                // the Laser row type.
                                DbCommand createCmd = new SQLiteCommand(
                                "BEGIN;CREATE TABLE 'Laser' ( 'Laser_GUID' CHAR(38) PRIMARY KEY , " +
                                    "'Brand' VARCHAR(20) , " +
                                    "'Model' VARCHAR(20) , " +
                                    "'CompType' INTEGER , " +
                                    "'Description' VARCHAR , " +
                                    "'MirrorRefAngle' DOUBLE , " +
                                    "'MirrorRotationDir' NUMERIC , " +
                                    "'ScannerRefAngle' FLOAT , " +
                                    "'ScannerRotationDir' NUMERIC , " +
                                    "'ScanAngleOrderAsc' NUMERIC , " +
                                    "'CreationDate' DATE );COMMIT;", conn);
                                createCmd.CommandType = CommandType.Text;
                                createCmd.ExecuteNonQuery();
                            }

                            var commandBuilder = new SQLiteCommandBuilder(dataAdapter);
                            // A count of 0 sends the import to the empty-table branch, and a
                            // positive count sends it to the merge.
                            var filled = dataAdapter.Fill(_dataSet, "LaserDB");
                            dataAdapter.InsertCommand = commandBuilder.GetInsertCommand();
                            dataAdapter.UpdateCommand = commandBuilder.GetUpdateCommand();

                            //merge changes into actual Laser table
                            if (filled == 0)    //first entry
                            {
                                _dataSet.Tables.Remove("LaserDB"); //to avoid Laser and LaserDB having the same keys
                                var txn = conn.BeginTransaction();
                                dataAdapter.Update(_dataSet, "Laser");
                                txn.Commit();
                            }
                            else if (filled > 0)
                            {
                                // As in the camera import, Auto anywhere in the path or XML text
                                // ends the call with 0, but only when the table already holds
                                // rows.
                                if (xml.Contains("Auto"))
                                {
                                    conn.Close();
                                    return 0;  //Do not write Auto laser xml to DB
                                }


                                //We need to find if the same key value exists.
                                var camTable = _dataSet.Tables["LaserDB"];

                                //Set DB table primary key
                                camTable.PrimaryKey = new[] {camTable.Columns["Laser_GUID"]};

                                foreach (DataRow camRow in _dataSet.Tables["Laser"].Rows)
                                {
                                    var foundRow = camTable.Rows.Find(camRow["Laser_GUID"]);
                                    if (foundRow != null)  //Record GUID already exists
                                    {
                                        // existingCalDate is the imported row's date and
                                        // newCalData the stored one; a later imported date wins,
                                        // and equal dates keep the stored row.
                                        var existingCalDate = (DateTime)camRow["CreationDate"];
                                        var newCalData = (DateTime)foundRow["CreationDate"];
                                        if (existingCalDate.CompareTo(newCalData) > 0) //import only if the imported creation date is newer than DB creation date
                                        {
                                            camTable.LoadDataRow(camRow.ItemArray, false);
                                        }
                                    }
                                    else
                                    {
                                        camTable.ImportRow(camRow); //import new row
                                    }
                                }
                                // Writes the added and overwritten rows of LaserDB.
                                dataAdapter.Update(_dataSet, "LaserDB");
                            }
                        }
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                    finally
                    {
                        if (conn.State == ConnectionState.Open)
                        {
                            conn.Close();
                        }
                    }
                    return 0;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
