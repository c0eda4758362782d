using System.Collections.Generic;

namespace Brimeto.Vce.Data.MIVATIX
{
    /// <summary>
    /// Sgb alignment data model.
    /// </summary>
    public class MivatixInputLine
    {
        readonly SortedList<double, MivatixHorizontalAlignment> horizontalAlignment = new SortedList<double, MivatixHorizontalAlignment>();

        /// <summary>
        /// gets all the  vertical alignment for the Mivatix alignment.
        /// </summary>
        readonly List<MivatixVerticalAlignment> parameters = new List<MivatixVerticalAlignment>();

        /// <summary>
        /// constructor
        /// </summary>
        public MivatixInputLine(bool isCenterLine, string id)
        {
            this.IsIsCenterLine = isCenterLine;
            this.Id = id;
        }
        bool isCenterLine;

        /// <summary>
        /// gets  if the  alignment is a centre alignment.
        /// </summary>
        public bool IsIsCenterLine
        {
            get { return isCenterLine; }
            private set { isCenterLine = value; }
        }
        string id;
        /// <summary>
        /// gets the  name of the data import.
        /// </summary>
        public string Id
        {
            get { return id; }
            private set { id = value; }
        }

        /// <summary>
        /// Adds the horizontalAlignment the alignment.
        /// </summary>

        public void Add(MivatixHorizontalAlignment description)
        {
            if (!horizontalAlignment.ContainsKey(description.Dfrom))
                horizontalAlignment.Add(description.Dfrom, description);
            else
                horizontalAlignment[description.Dfrom] = description;

        }

        /// <summary>
        /// VerticalAlignmentparameter.
        /// </summary>
        public void Add(MivatixVerticalAlignment parameter)
        {
            parameters.Add(parameter);
        }
        /// <summary>
        /// returns all the section for the input alignments.
        /// </summary>
        public MivatixHorizontalAlignment[] HorizontalAlignments
        {
            get
            {
                var asList = new List<MivatixHorizontalAlignment>(horizontalAlignment.Values);
                return asList.ToArray();
            }
        }
        /// <summary>
        /// Gets all the sections.
        /// </summary>
        public MivatixVerticalAlignment[] VerticalAlignments
        {
            get
            {
                return parameters.ToArray();            }
        }
        /// <summary>
        /// concatenation of input id.
        /// </summary>
        public override string ToString()
        {
            return Id;
        }
        /// <summary>
        /// end station of the last section.
        /// </summary>
        public double EndStation
        {
            get
            {
                var startParameter = horizontalAlignment.Values.Count - 1;
                return HorizontalAlignments[startParameter].DTo;
            }
        }
    }
}
