/*
 * Data shapes for a user configuration selection: a list of preset names plus capture and vehicle
 * preset groups whose properties map dotted setting keys to string values. None of these classes
 * derive from BaseEventData.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

#pragma warning disable 1591
namespace BRAVIBEX.Database.MxDB.EventDatas
{
   /// <summary>
   /// Json.NET reads and writes each property under the dotted key in its JsonProperty attribute,
   /// which a C# identifier cannot hold; every value stays a string, so numbers such as a trigger
   /// distance must be parsed by whoever uses them.
   /// </summary>
   public class CapturepPresets
   {
      [JsonProperty( "Sensor.Enabled.Camera_4" )]
      public string SensorEnabledCamera4 { get; set; }

      [JsonProperty( "Sensor.Enabled.Laser_1" )]
      public string SensorEnabledLaser1 { get; set; }

      [JsonProperty( "Sensor.Enabled.Laser_2" )]
      public string SensorEnabledLaser2 { get; set; }

      [JsonProperty( "Accur.Attitude" )]
      public string AccurAttitude { get; set; }

      [JsonProperty( "Accur.Heading" )]
      public string AccurHeading { get; set; }

      [JsonProperty( "Accur.Position" )]
      public string AccurPosition { get; set; }

      [JsonProperty( "Accur.Velocity" )]
      public string AccurVelocity { get; set; }

      [JsonProperty( "Camera.Trigger.Type" )]
      public string CameraTriggerType { get; set; }

      [JsonProperty( "Camera.Trigger.Distance" )]
      public string CameraTriggerDistance { get; set; }

      [JsonProperty( "Camera.Trigger.FrameRate" )]
      public string CameraTriggerFrameRate { get; set; }

      [JsonProperty( "Laser.Tornado.Preset.PulseRate" )]
      public string LaserTornadoPresetPulseRate { get; set; }

      [JsonProperty( "Laser.Tornado.Preset.LineRate" )]
      public string LaserTornadoPresetLineRate { get; set; }
   }
   /// <summary>
   /// The DMI and GAMS keys here are the same strings GetPosPacParameter reads from the POS_1
   /// configuration dictionary.
   /// </summary>
   public class VehiclePresets
   {
      [JsonProperty( "System.MountHeightAboveGround" )]
      public string SystemMountHeightAboveGround { get; set; }

      [JsonProperty( "DMI.Enabled" )]
      public string DMIEnabled { get; set; }

      [JsonProperty( "DMI.LeverArm.X" )]
      public string DMILeverArmX { get; set; }

      [JsonProperty( "DMI.LeverArm.Y" )]
      public string DMILeverArmY { get; set; }

      [JsonProperty( "DMI.LeverArm.Z" )]
      public string DMILeverArmZ { get; set; }

      [JsonProperty( "DMI.WheelDiameter" )]
      public string DMIWheelDiameter { get; set; }

      [JsonProperty( "DMI.Position" )]
      public string DMIPosition { get; set; }

      [JsonProperty( "GAMS.Enabled" )]
      public string GAMSEnabled { get; set; }

      [JsonProperty( "GAMS.Vector.X" )]
      public string GAMSVectorX { get; set; }

      [JsonProperty( "GAMS.Vector.Y" )]
      public string GAMSVectorY { get; set; }

      [JsonProperty( "GAMS.Vector.Z" )]
      public string GAMSVectorZ { get; set; }
   }

   public class SelectUserConfigurationData
   {
      public List<string> Presets { get; set; }

      /// <summary>
      /// No JsonProperty here, so the JSON key is the property name CapturepPresets exactly as
      /// written.
      /// </summary>
      public CapturepPresets CapturepPresets { get; set; }

      public VehiclePresets VehiclePresets { get; set; }
   }
}
#pragma warning restore 1591
