// Added: host SDK names the part's files write as another host version had them, given here once for the whole part
// (118 does the same with a using alias): the coordinate system definition whose OutOfBoundsException they catch.
global using CoordinateSystemDefinition = Brimeto.Vce.Coordinates.CoordinateSystemDefinition;
// The selection's members, which that host version calls project members (here: snap-ins).
global using IProjectMember = Brimeto.Vce.Interfaces.SnapIn.ISnapIn;
