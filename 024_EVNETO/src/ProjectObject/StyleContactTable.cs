
/*
 * Holds the default file and X/Y spacing for contact table placement, with a copy constructor that
 * duplicates all three settings.
 */
namespace EVNETO.ProjectObject;

// <summary>
//     接点一覧表設定クラス
// </summary>
public class StyleContactTable
{
    public StyleContactTable()
    {
        DefaultFile = @"";
        SpaceX = 0;
        SpaceY = 0;
    }

    public StyleContactTable(StyleContactTable style)
    {
        DefaultFile = style.DefaultFile;
        SpaceX = style.SpaceX;
        SpaceY = style.SpaceY;
    }

    public string DefaultFile { get; set; }

    public double SpaceX { get; set; }

    public double SpaceY { get; set; }
}
