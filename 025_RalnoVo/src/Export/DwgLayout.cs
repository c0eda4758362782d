namespace RalnoVo.Export
{
    /// <summary>
    /// One layout of a drawing. CanExport is false when the layout has no content beyond its
    /// overall viewport.
    /// </summary>
    public class DwgLayout
    {
        #region public property
        public string Name { get; private set; }
        public bool CanExport { get; private set; }

        #endregion

        #region constructor
        public DwgLayout(string name, bool canExport)
        {
            this.Name = name;
            this.CanExport = canExport;
        }
        #endregion

        #region public method
        
        /// <summary>
        /// to string override
        /// </summary>
        /// <returns>
        ///  return the name (canExport = true) or "(name)"(canExport = false)
        /// </returns>
        public override string ToString()
        {
            // The parentheses mark unexportable layouts in DwgFile.UnexportableLayoutList.
            return this.CanExport ? this.Name : $"({this.Name})";
        }
        #endregion
    }
}
