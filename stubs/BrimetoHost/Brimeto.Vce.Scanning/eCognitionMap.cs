// Stand-in for the host application's eCognition map (Brimeto.Vce.Scanning.eCognitionMap): the rule set map an automatic
// extraction runs with (no member of it is called).
namespace Brimeto.Vce.Scanning
{
    public class eCognitionMap
    {
    }
}
