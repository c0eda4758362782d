/*
 * Holds the content of a tabular report. ReportData carries five column header strings plus the
 * list of rows, and each ReportItem is one row whose numeric and date cells are nullable, so a row
 * can leave any of them empty. Both classes only store their constructor arguments in readonly
 * fields and return them through getters; nothing is validated or computed.
 */
using System;
using System.Collections.Generic;

namespace Brimeto.Vce.FeatureExtraction
{
    public class ReportData
    {
        private readonly string nameHeader;

        private readonly string baseAreaHeader;

        private readonly string slopeAreaHeader;

        private readonly string volumeHeader;

        private readonly string dateHeader;

        /// <summary>
        /// Holds the caller's list reference itself, so rows added or removed later, by the caller
        /// or through ReportItems, appear in this report; readonly only fixes which list is held.
        /// </summary>
        private readonly List<ReportItem> reportItems;

        /// <summary>
        /// Headers map to columns by parameter position; null headers or a null list are accepted
        /// and returned unchanged.
        /// </summary>
        public ReportData(
            string nameHeader,
            string baseAreaHeader,
            string slopeAreaHeader,
            string volumeHeader,
            string dateHeader,
            List<ReportItem> reportItems)
        {
            this.nameHeader = nameHeader;
            this.baseAreaHeader = baseAreaHeader;
            this.slopeAreaHeader = slopeAreaHeader;
            this.volumeHeader = volumeHeader;
            this.dateHeader = dateHeader;
            this.reportItems = reportItems;
        }

        public string NameHeader
        {
            get
            {
                return this.nameHeader;
            }
        }

        public string BaseAreaHeader
        {
            get
            {
                return this.baseAreaHeader;
            }
        }

        public string SlopeAreaHeader
        {
            get
            {
                return this.slopeAreaHeader;
            }
        }

        public string VolumeHeader
        {
            get
            {
                return this.volumeHeader;
            }
        }

        public string DateHeader
        {
            get
            {
                return this.dateHeader;
            }
        }

        public List<ReportItem> ReportItems
        {
            get
            {
                return this.reportItems;
            }
        }
    }

    public class ReportItem
    {
        private readonly string name;

        private readonly double? baseArea;

        private readonly double? slopeArea;

        private readonly double? volume;

        private readonly DateTime? date;

        /// <summary>
        /// Any of baseArea, slopeArea, volume and date may be null to mark a missing value, and
        /// name is not checked either.
        /// </summary>
        public ReportItem(string name, double? baseArea, double? slopeArea, double? volume, DateTime? date)
        {
            this.name = name;
            this.baseArea = baseArea;
            this.slopeArea = slopeArea;
            this.volume = volume;
            this.date = date;
        }

        public string Name
        {
            get
            {
                return this.name;
            }
        }

        public double? BaseArea
        {
            get
            {
                return this.baseArea;
            }
        }

        public double? SlopeArea
        {
            get
            {
                return this.slopeArea;
            }
        }

        public double? Volume
        {
            get
            {
                return this.volume;
            }
        }

        public DateTime? Date
        {
            get
            {
                return this.date;
            }
        }
    }
}
