// Stand-in for Brimeto.Vce.Coordinates.OfficeEnteredCoord of the host application's SDK: a coordinate typed in at the office.
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Coordinates;

namespace Brimeto.Vce.Coordinates
{
    public static class OfficeEnteredCoord
    {
        /// <summary>Adds the typed coordinate to the point's coordinates (it sets the point's position).</summary>
        public static void AddOfficeEnteredCoord(IProject project, ISurveyPoint point, KeyedIn coordinate)
        {
            if (point is Point surveyPoint)
                surveyPoint.AddCoordinate(coordinate);
        }
    }
}
