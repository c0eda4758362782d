namespace StandardContents.Data.ShapedSteel
{
    /// <summary>
    /// 形鋼の種類 (also the table name of each kind in the contents database)
    /// </summary>
    public enum ShapedSteelType
    {
        EqualAngel,
        UnequalAngel,
        UnequalAngelThickness,
        Channel,
        HBeams,
        IBeams,
        CTSteel,
        BulbFlats,
        TSteel,
        LightGaugeAngel,
        LightGaugeChannel,
        LightGaugeCChannel,
        LightGaugeZ,
        LightGaugeZChannel,
        LightGaugeHat,
        FlatSteel,
        RoundBar,
        SquareBar,
        SteelTube,
        SquareSteelTube
    }
}
