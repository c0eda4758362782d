/*
 * Pattern drawing commands numbered implicitly from nocode at 0 through fillxcode at 21; inserting
 * a member mid-list would renumber every later one.
 */
namespace Brimeto.Solvarix.Storage.Core.Types
{
    public enum PatternElement
    {
        nocode = 0,
        movecode,
        drawcode,
        movebycode,
        drawbycode,
        circlecode,
        arccode,
        fillrectcode,
        fillcirccode,
        rectcode,
        symbolcode,
        preloadcode,
        ellipsecode,
        fillellipsecode,
        filltri1code,
        filltri2code,
        filldiamondcode,
        fillstar4code,
        fillstar5code,
        fillstar6code,
        fillcrosscode,
        fillxcode
    }
}
