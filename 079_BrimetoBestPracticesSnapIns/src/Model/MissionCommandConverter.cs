using System;
using Brimeto.BestPractices.SnapIns.Interfaces;
using Brimeto.Vce.Interfaces.Core;

namespace Brimeto.BestPractices.SnapIns.Model
{
	static class MissionCommandConverter
	{
		/// <summary>
		/// This method returns an enum value to categorize the command.
		/// This method operates by testing if the input type is a derived type of each of the known types (<see cref="IMissionCommand" />).
		/// In the event that the command is not among a known type, an exception is thrown.
		/// </summary>
		/// <param name="command">the command to translate</param>
		/// <returns>the translated enum value</returns>
		internal static MissionCommands Convert(IMissionCommand command)
		{
			if (command is IDriveCommand)
				return MissionCommands.DriveCommand;
			if (command is ILandCommand)
				return MissionCommands.LandCommand;
			if (command is ITakeoffCommand)
				return MissionCommands.TakeoffCommand;
			if (command is IWaypointCommand)
				return MissionCommands.WaypointCommand;
			throw new ArgumentException("Unknown mission command type", nameof(command));
		}
	}
}
