namespace StandardContents.CreateContents
{
    /// <summary>
    /// What the dialog hands to the block creation: the part's name and standard, its sizes (in
    /// the subclasses) and how to place it.
    /// </summary>
    public class StandardContentsParameter
    {
        public StandardContentsParameter(string materialName, string standard)
        {
            MaterialName = materialName ?? string.Empty;
            Standard = standard ?? string.Empty;
        }

        /// <summary>部材名 (e.g. 等辺山形鋼)</summary>
        public string MaterialName { get; }

        /// <summary>規格 (e.g. JIS - L50x50x6, or 規格外(...))</summary>
        public string Standard { get; }

        /// <summary>
        /// Block name: material and standard, with the characters a block name cannot hold replaced.
        /// </summary>
        public string Name
        {
            get
            {
                var name = $"{MaterialName}_{Standard}";
                foreach (var c in new[] { '<', '>', '/', '\\', '"', ':', ';', '?', '*', '|', ',', '=', '`' })
                    name = name.Replace(c, '_');
                return name;
            }
        }

        /// <summary>中心線を描く</summary>
        public bool IsCenterLine { get; protected set; }

        /// <summary>指定尺度</summary>
        public double Scale { get; set; } = 1.0;

        /// <summary>印刷尺度 (DIMSCALE) で配置</summary>
        public bool IsPlotScale { get; set; }

        /// <summary>配置後に分解</summary>
        public bool IsExplode { get; set; }
    }
}
