/*
 * Reads connection points from block references. An attribute counts as a connection point when
 * its upper-cased tag contains "POINT". Its point is Position when the attribute has default
 * alignment, and AlignmentPoint otherwise. GetConnectionPoints yields the points lazily through an
 * optional filter, while ExecuteEachConnectionPoint pushes each tag and point to a callback.
 */
namespace EVNETO.Common.Utility
{
    using System;
    using System.Collections.Generic;
    using Itjp.Ijcad.DatabaseServices;
    using Itjp.Ijcad.Geometry;

    public static class BlockUtility
    {
        public static bool IsBlockReference(ObjectId id)
        {
            // Null or erased ids return false before the class test runs.
            if (id.IsNull || id.IsErased)
            {
                return false;
            }

            return DwgInfoUtils.IsObjectClass(id, typeof(BlockReference));
        }

        public static IEnumerable<Point3d> GetConnectionPoints(Transaction tran, ObjectId id, Func<AttributeReference, bool> func = null)
        {
            // The method is an iterator, so nothing is opened until enumeration starts. The
            // transaction must still be open while the result is enumerated.
            BlockReference blkReference = tran.GetObject(id, OpenMode.ForRead) as BlockReference;
            if (blkReference == null)
            {
                yield break;
            }

            foreach (ObjectId attrID in blkReference.AttributeCollection)
            {
                AttributeReference attrRef = tran.GetObject(attrID, OpenMode.ForRead) as AttributeReference;
                if (attrRef == null)
                {
                    continue;
                }

                // The match is a substring test, so tags such as "point1" or "ENDPOINT" both
                // qualify.
                if (attrRef.Tag.ToUpper().IndexOf("POINT") < 0)
                {
                    continue;
                }

                var pt = attrRef.IsDefaultAlignment ? attrRef.Position : attrRef.AlignmentPoint;
                // With no filter every matching attribute yields its point; otherwise the filter
                // decides for each attribute.
                if (func == null)
                {
                    yield return pt;
                }
                else if (func.Invoke(attrRef))
                {
                    yield return pt;
                }
            }
        }


        /// <summary>
        /// ConnectionPointgetの代替え
        /// </summary>
        /// <param name="tran"></param>
        /// <param name="id"></param>
        /// <param name="func"></param>
        public static void ExecuteEachConnectionPoint(Transaction tran,
            ObjectId id,
            Action<string, Point3d> func)
        {
            BlockReference blkReference = tran.GetObject(id, OpenMode.ForRead) as BlockReference;
            if (blkReference == null)
            {
                return;
            }

            foreach (ObjectId attrID in blkReference.AttributeCollection)
            {
                AttributeReference attrRef = tran.GetObject(attrID, OpenMode.ForRead) as AttributeReference;
                if (attrRef == null)
                {
                    continue;
                }
                // The callback receives the upper-cased tag, so a tag "point_a" arrives as
                // "POINT_A".
                string tag = attrRef.Tag.ToUpper();
                if (tag.IndexOf("POINT") < 0)
                {
                    continue;
                }
                func.Invoke(tag, attrRef.IsDefaultAlignment ? attrRef.Position : attrRef.AlignmentPoint);
            }
        }
    }
}
