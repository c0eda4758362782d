/*
 * Reads, writes and tests extended data (XData) on drawing objects, and interprets single XData
 * values. The ObjectId overloads open the object in their own transaction and pass it to the
 * DBObject overloads, which do the work; writes commit only when that inner call succeeds. Before
 * XData is assigned, every application name in the buffer is registered in the database's RegApp
 * table through RegAppName, and removal consults that table first. The GetXDataValue overloads are
 * chosen by the type of the default passed in. Each converts a TypedValue only when its group code
 * matches that type, and otherwise returns the default.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Ijcad = Itjp.Ijcad;

namespace EVNETO.Common.Utility
{
    static class XDataUtility
    {
        /// <summary>
        /// Returns null for an invalid id or one without a database. The transaction only reads, so
        /// it is disposed without a commit.
        /// </summary>
        public static Ijcad.DatabaseServices.ResultBuffer? GetXData(Ijcad.DatabaseServices.ObjectId id, string appName)
        {
            if (!id.IsValid || id.Database == null)
            {
                return null;
            }

            Ijcad.DatabaseServices.ResultBuffer? buffer = null;
            using (var trans = id.Database.TransactionManager.StartTransaction())
            {

                buffer = GetXData(trans.GetObject(id, Ijcad.DatabaseServices.OpenMode.ForRead), appName);
            }

            return buffer;

        }

        /// <summary>
        /// A null or empty appName returns the object's whole XData, covering all applications;
        /// otherwise only the named application's block is returned. Null means there is no data
        /// for that request.
        /// </summary>
        public static Ijcad.DatabaseServices.ResultBuffer? GetXData(this Ijcad.DatabaseServices.DBObject obj, string appName)
        {
            if (obj == null)
            {
                return null;
            }

            Ijcad.DatabaseServices.ResultBuffer? buffer = null;
            if (string.IsNullOrEmpty(appName))
            {
                buffer = obj.XData;
            }
            else
            {
                buffer = obj.GetXDataForApplication(appName);
            }

            return buffer;
        }

        /// <summary>
        /// True when GetXData found data; with an empty appName this means any XData at all.
        /// </summary>
        public static bool HasXData(Ijcad.DatabaseServices.ObjectId id, string appName)
        {
            return GetXData(id, appName) != null;
        }

        public static bool HasXData(this Ijcad.DatabaseServices.DBObject obj, string appName)
        {
            return GetXData(obj, appName) != null;
        }

        public static bool HasAnyRegAppName(Ijcad.DatabaseServices.DBObject obj, IEnumerable<string> appNames)
        {
            if (obj == null)
            {
                return false;
            }

            return HasAnyRegAppName(obj.XData, appNames);
        }

        /// <summary>
        /// Collects the value of every application-name entry and checks whether any equals one of
        /// appNames, using Intersect's default ordinal, case-sensitive string comparison. Buffer
        /// names {"A","B"} against {"b","A"} give true through "A".
        /// </summary>
        public static bool HasAnyRegAppName(Ijcad.DatabaseServices.ResultBuffer? xd, IEnumerable<string> appNames)
        {
            if (xd == null)
            {
                return false;
            }

            return xd.AsArray()
                .Where(x => x.TypeCode == (int)Ijcad.DatabaseServices.DxfCode.ExtendedDataRegAppName)
                .Select(x => x.Value.ToString())
                .Intersect(appNames)
                .Any();
        }

        /// <summary>
        /// Opens the object for write and commits only when the DBObject overload reports success;
        /// otherwise the transaction aborts and the object stays unchanged.
        /// </summary>
        public static bool SetXData(Ijcad.DatabaseServices.ObjectId id, Ijcad.DatabaseServices.ResultBuffer? xd)
        {
            if (!id.IsValid || id.Database == null || xd == null)
            {
                return false;
            }

            bool ret = false;
            using (var trans = id.Database.TransactionManager.StartTransaction())
            {
                if (SetXData(trans.GetObject(id, Ijcad.DatabaseServices.OpenMode.ForWrite), xd))
                {
                    trans.Commit();
                    ret = true;
                }
            }
            return ret;
        }

        /// <summary>
        /// Registration comes before assignment, so the buffer never names an application missing
        /// from the RegApp table.
        /// </summary>
        public static bool SetXData(this Ijcad.DatabaseServices.DBObject obj, Ijcad.DatabaseServices.ResultBuffer? xd)
        {
            if (obj == null || obj.Database == null)
            {
                return false;
            }

            foreach(string appName in xd
                .AsArray()
                .Where(x => x.TypeCode == (int)Ijcad.DatabaseServices.DxfCode.ExtendedDataRegAppName)
                .Select(x => x.Value.ToString()))
            {
                // Each call runs its own transaction. When reached from the ObjectId overload,
                // that transaction is nested inside the caller's, so its change is kept only if
                // the outer one commits.
                RegAppName(obj.Database, appName);
            }
            // Replaces the data only for the application names present in xd; blocks belonging to
            // other applications stay as they were.
            obj.XData = xd;

            return true;
        }

        /// <summary>
        /// Does nothing for a null database, a blank name, or a name already in the table, so
        /// repeated calls add at most one record.
        /// </summary>
        public static void RegAppName(this Ijcad.DatabaseServices.Database db, string appName)
        {
            if (db == null || string.IsNullOrWhiteSpace(appName))
            {
                return;
            }

            using var trans = db.TransactionManager.StartTransaction();
            if (trans.GetObject(db.RegAppTableId, Ijcad.DatabaseServices.OpenMode.ForRead) is not Ijcad.DatabaseServices.RegAppTable raTable)
            {
                return;
            }

            if (!raTable.Has(appName))
            {
                // The table is opened for read and upgraded only when a record must be added, so
                // checking an existing name never needs write access.
                raTable.UpgradeOpen();
                var raTableRec = new Ijcad.DatabaseServices.RegAppTableRecord();
                raTableRec.Name = appName;
                raTable.Add(raTableRec);
                // The new record must be registered with the transaction, and the commit is what
                // keeps it. When the name already exists, the transaction is disposed without a
                // commit because nothing changed.
                trans.AddNewlyCreatedDBObject(raTableRec, true);
                trans.Commit();
            }
        }

        /// <summary>
        /// Read-only lookup that returns false for a null database, a blank name, or a table that
        /// can't be opened.
        /// </summary>
        public static bool IsResisteredAppName(Ijcad.DatabaseServices.Database db, string appName)
        {
            if (db == null || string.IsNullOrWhiteSpace(appName))
            {
                return false;
            }
            using var trans = db.TransactionManager.StartTransaction();
            if (trans.GetObject(db.RegAppTableId, Ijcad.DatabaseServices.OpenMode.ForRead) is not Ijcad.DatabaseServices.RegAppTable raTable)
            {
                return false;
            }

            return raTable.Has(appName);
        }

        /// <summary>
        /// Accepts ASCII string, application name, layer name and handle codes. Any other code,
        /// such as a real or an integer, returns defaultValue without converting.
        /// </summary>
        public static string GetXDataValue(this Ijcad.DatabaseServices.TypedValue value, string defaultValue)
        {
            string ret = defaultValue;

            if(value.TypeCode == (int)Ijcad.DatabaseServices.DxfCode.ExtendedDataAsciiString || 
                value.TypeCode == (int)Ijcad.DatabaseServices.DxfCode.ExtendedDataRegAppName || 
                value.TypeCode == (int)Ijcad.DatabaseServices.DxfCode.ExtendedDataLayerName || 
                value.TypeCode == (int)Ijcad.DatabaseServices.DxfCode.ExtendedDataHandle)
            {
                ret = (string)value.Value;
            }

            return ret;
        }

        /// <summary>
        /// Covers the real, distance and scale codes. Integer codes are not widened, so a 16-bit
        /// value of 3 returns defaultValue, not 3.0.
        /// </summary>
        public static double GetXDataValue(this Ijcad.DatabaseServices.TypedValue value, double defaultValue)
        {
            double ret = defaultValue;
            if(value.TypeCode == (int)Ijcad.DatabaseServices.DxfCode.ExtendedDataReal || 
                value.TypeCode == (int)Ijcad.DatabaseServices.DxfCode.ExtendedDataDist || 
                value.TypeCode == (int)Ijcad.DatabaseServices.DxfCode.ExtendedDataScale)
            {
                ret = (double)value.Value;
            }

            return ret;
        }

        public static int GetXDataValue(this Ijcad.DatabaseServices.TypedValue value, int defaultValue)
        {
            int ret = defaultValue;
            if(value.TypeCode == (int)Ijcad.DatabaseServices.DxfCode.ExtendedDataInteger16)
            {
                // The boxed value is a short and must be unboxed as short before widening;
                // unboxing straight to int would throw, since the boxed type must match exactly.
                ret = (short)value.Value;
            }
            else if(value.TypeCode == (int)Ijcad.DatabaseServices.DxfCode.ExtendedDataInteger32)
            {
                ret = (int)value.Value;
            }

            return ret;
        }

        /// <summary>
        /// Only the four listed coordinate codes are read; any other code falls back to
        /// defaultValue.
        /// </summary>
        public static Ijcad.Geometry.Point3d GetXDataValue(this Ijcad.DatabaseServices.TypedValue value, Ijcad.Geometry.Point3d defaultValue)
        {
            Ijcad.Geometry.Point3d ret = defaultValue;
            if(value.TypeCode == (int)Ijcad.DatabaseServices.DxfCode.ExtendedDataWorldXCoordinate ||
                value.TypeCode == (int)Ijcad.DatabaseServices.DxfCode.ExtendedDataWorldXDisp ||
                value.TypeCode == (int)Ijcad.DatabaseServices.DxfCode.ExtendedDataWorldXDir ||
                value.TypeCode == (int)Ijcad.DatabaseServices.DxfCode.ExtendedDataXCoordinate)
            {
                ret = (Ijcad.Geometry.Point3d)value.Value;
            }

            return ret;
        }

        /// <summary>
        /// Only exactly 1 counts as true, so 0, 2 and -1 all give false. Codes other than the two
        /// integer ones return defaultValue unchanged.
        /// </summary>
        public static bool GetXDataValue(this Ijcad.DatabaseServices.TypedValue value, bool defaultValue)
        {
            bool ret = defaultValue;
            if (value.TypeCode == (int)Ijcad.DatabaseServices.DxfCode.ExtendedDataInteger16)
            {
                ret = ((short)value.Value) == 1;
            }
            else if (value.TypeCode == (int)Ijcad.DatabaseServices.DxfCode.ExtendedDataInteger32)
            {
                ret = ((int)value.Value) == 1;
            }

            return ret;
        }

        /// <summary>
        /// Wraps a group code and value into a TypedValue and appends it; this form casts the
        /// DxfCode enum to its int code.
        /// </summary>
        public static void Add(this Ijcad.DatabaseServices.ResultBuffer buffer, Ijcad.DatabaseServices.DxfCode code, object value)
        {
            buffer.Add(new Ijcad.DatabaseServices.TypedValue((int)code, value));
        }

        public static void Add(this Ijcad.DatabaseServices.ResultBuffer buffer, int code, object value)
        {
            buffer.Add(new Ijcad.DatabaseServices.TypedValue(code, value));
        }

        /// <summary>
        /// Returns true both when data was cleared and when the name was never registered, and
        /// false only when there is no object or database.
        /// </summary>
        public static bool RemoveXData(Ijcad.DatabaseServices.DBObject obj, string appName)
        {
            if (obj == null || obj.Database == null)
            {
                return false;
            }

            // A name missing from the RegApp table cannot carry data on the object, so nothing to clear.
            if (!IsResisteredAppName(obj.Database, appName))
            {
                return true;
            }

            // A buffer holding only the application-name entry clears that application's block and
            // leaves other applications' XData in place. The object must already be open for
            // write.
            obj.XData = new Ijcad.DatabaseServices.ResultBuffer(new Ijcad.DatabaseServices.TypedValue(1001, appName));

            return true;
        }
    }
}
