/*
 * Names four kinds of mission command: drive, land, takeoff and waypoint, valued 0 to 3 in
 * declared order.
 */
using Brimeto.BestPractices.SnapIns.Interfaces;
using Brimeto.Vce.Serialization;
using System.Xml.Serialization;

namespace Brimeto.BestPractices.SnapIns.Model
{
    public enum MissionCommands
    {
        DriveCommand,
        LandCommand,
        TakeoffCommand,
        WaypointCommand,
    }
}
