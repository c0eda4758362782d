/*
 * Pairs a project name with a growing list of error messages for that project; the list is created
 * empty in the constructor and handed out by reference.
 */
using System.Collections.Generic;

namespace Brimeto.Vce.Data.TGO
{
    public class ConvertErrors
    {
        /// <summary>
        /// Returns the live list, not a copy, so errors added through it stay with this object.
        /// </summary>
        public System.Collections.Generic.IList<string> Errors
        {
            get
            {
                return m_Errors;
            }
        }

        public string ProjectName
        {
            get
            {
                return m_ProjectName;
            }

            set
            {
                m_ProjectName = value;
            }
        }

        public ConvertErrors(string name)
        {
            this.ProjectName = name;
            m_Errors = new List<string>();
        }

        #region Private Member Variables
        private List<string> m_Errors;
        private string m_ProjectName;
        #endregion
    }
}
