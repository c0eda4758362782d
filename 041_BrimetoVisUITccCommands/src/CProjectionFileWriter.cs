/*
 * Builds a plain-text projection description from a coordinate system definition container and
 * saves it to a file. GenerateProjectionFile runs _GenerateProjectionFile, which appends to the
 * shared Output StringBuilder through small helpers: a start block writes a name and a space,
 * attributes follow, " , " separates items, and an end block writes CRLF. The text holds the
 * coordinate system name, a geographic block with the datum, a projection block whose parameters
 * depend on the projection method, and a unit block. The buffer reaches disk only after generation
 * succeeds, and exceptions are returned as CResult.FromException instead of being thrown. Output
 * is never reset, so one instance keeps appending across calls.
 */
using System;
using System.IO;
using System.Text;

using Brimeto.CoreX.CSD;
using Brimeto.Vce.Coordinates.CoordinateSystemDefinition;
using Brimeto.Sdk.Interfaces;
using Brimeto.Vis.Model;


namespace Brimeto.Vis.UI.TccCommands
{
   /// <summary>
   /// Every writer is virtual, so a subclass can change the layout of one block while keeping the
   /// order fixed in _GenerateProjectionFile.
   /// </summary>
   public class CProjectionFileWriter
   {
      /// <summary>
      /// Returns a CResult instead of throwing: a null oCsd, a bad path or an I/O error all come
      /// back through the catch below.
      /// </summary>
      public virtual CResult GenerateProjectionFile( CSDContainer oCsd, string sFilename )
      {
         try
         {
            // Runs before anything reads the definition or the database, so it must stay first.
            CSDefinition.SetLicenseContext();

            CResult oResult = _GenerateProjectionFile( oCsd );

            // Leaving here means no file is created or overwritten, but any text already appended
            // stays in Output for the next call.
            if( oResult.Failed() )
            {
               return oResult;
            }

            // File.CreateText creates the file or truncates an existing one and writes UTF-8.
            StreamWriter oStreamWriter = File.CreateText( sFilename );
            try
            {
               // Writes the whole buffer, including text left from earlier calls on this instance.
               oStreamWriter.Write( Output.ToString() );
               oStreamWriter.Flush();
               oStreamWriter.Close();
            }
            finally
            {
               // The finally disposes the writer even when Write throws; disposing after Close has
               // no further effect.
               oStreamWriter?.Dispose();
            }

            return CResult.Success;
         }
         catch( Exception e )
         {
            return CResult.FromException( e );
         }
      }

      /// <summary>
      /// For a transverse Mercator definition the buffer gets, in order: "Projection &lt;name&gt; ,
      /// Geographic Coordinate System WGS 84 , Datum &lt;datum&gt;" CRLF, "GCS Key , "0.0000""
      /// CRLF, CRLF, " , Projection Name" CRLF, " , Lat1 Latitude , "&lt;deg&gt;"" CRLF and so on
      /// through Northing1, then " , Unit Type , "1.0000"" CRLF, CRLF.
      /// </summary>
      protected virtual CResult _GenerateProjectionFile( CSDContainer oCsd )
      {
         try
         {
            // Opens the outer block; its only end block, at the end of the method, writes the
            // final blank line.
            _WriteStartBlock( "Projection" );

            _ = oCsd.IRecord;

            // Reads the work-area database at the registry's current definition path; if this
            // throws, "Projection " is already in the buffer and the method returns the exception
            // result.
            ICSDRegistry oRegistry = new CSDRegistryClass();
            IDatabaseReader oReader = new WorkAreaDatabaseClass();
            oReader.Read( oRegistry.CurrentCSDPath );

            // The coordinate system name is written without quotes.
            _WriteAttribute( oCsd.CSD.CoordinateSystem, false );
            _WriteComma();
            _WriteGeographicCoordinateSystem( oCsd );
            _WriteComma();
            _WriteProjection( oCsd );
            _WriteComma();
            _WriteUnit();
            _WriteEndBlock();

            return CResult.Success;
         }
         catch( Exception e )
         {
            return CResult.FromException( e );
         }
      }

      /// <summary>
      /// This function writes the Unit block of the projection file
      /// </summary>
      protected virtual CResult _WriteUnit()
      {
         try
         {
            // Writes the fixed line "Unit Type , "1.0000"" followed by CRLF.
            _WriteNamedBlock( "Unit", "Type", 1.0 );
            return CResult.Success;
         }
         catch( Exception e )
         {
            return CResult.FromException( e );
         }
      }

      /// <summary>
      /// This function writes the Projection block of the projection file
      /// </summary>
      protected virtual CResult _WriteProjection( CSDContainer oCsd )
      {
         try
         {
            // Each supported case first writes "Projection Name" with no value, then its
            // parameters; angles are stored in radians and converted to degrees, while scale,
            // easting and northing are written as stored.
            switch( oCsd.CSD.Projection.ProjectionMethod )
            {
            case ProjectionID.kProjLambertConicConform:
            {
               // The cast throws InvalidCastException when the projection object is not a
               // PrjTwoParallel; the catch below turns that into the returned result.
               PrjTwoParallel oPrj = ( PrjTwoParallel ) oCsd.CSD.Projection;
               _WriteNamedBlock( "Projection", "Name", null, true );
               _WriteComma();
               // A parallel of π/6 radians is written as "Lat1 Latitude , "30.0000"".
               _WriteNamedBlock( "Lat1", "Latitude", _RadianToDegree( oPrj.Parallel1 ) );
               _WriteComma();
               _WriteNamedBlock( "Lat2", "Latitude", _RadianToDegree( oPrj.Parallel2 ) );
               _WriteComma();
               // In this case the central latitude is written as Lat3, after both parallels.
               _WriteNamedBlock( "Lat3", "Latitude", _RadianToDegree( oPrj.CentralLatitude ) );
               _WriteComma();
               _WriteNamedBlock( "Long1", "Longitude", _RadianToDegree( oPrj.CentralLongitude ) );
               _WriteComma();
               _WriteNamedBlock( "Easting1", "Easting", oPrj.FalseEasting );
               _WriteComma();
               _WriteNamedBlock( "Northing1", "Northing", oPrj.FalseNorthing );
            }
            break;
            case ProjectionID.kProjHeinbergerEqArea:
            {
               _WriteNamedBlock( "Projection", "Name", null, true );
               _WriteComma();
               _WriteNamedBlock( "Lat1", "Latitude", _RadianToDegree( oCsd.CSD.Projection.CentralLatitude ) );
               _WriteComma();
               _WriteNamedBlock( "Long1", "Longitude", _RadianToDegree( oCsd.CSD.Projection.CentralLongitude ) );
               _WriteComma();
               _WriteNamedBlock( "Easting1", "Easting", oCsd.CSD.Projection.FalseEasting );
               _WriteComma();
               _WriteNamedBlock( "Northing1", "Northing", oCsd.CSD.Projection.FalseNorthing );
            }
            break;
            case ProjectionID.kProjKrovakGaussKruger:
            {
               // The cast fails with InvalidCastException if the projection object is not a
               // PrjKrovakZone.
               Brimeto.Vce.Coordinates.CoordinateSystemDefinition.PrjKrovakZone oPrj = ( Brimeto.Vce.Coordinates.CoordinateSystemDefinition.PrjKrovakZone ) oCsd.CSD.Projection;
               _WriteNamedBlock("Projection", "Name", null, true);
               _WriteComma();
               _WriteNamedBlock("Lat1", "Latitude", _RadianToDegree(oPrj.CentralLatitude));
               _WriteComma();
               _WriteNamedBlock("Long1", "Longitude", _RadianToDegree(oPrj.CentralLongitude));
               _WriteComma();
               // Rotation and azimuth are the constant 90.0, written as "90.0000", whatever the
               // definition holds.
               _WriteNamedBlock("Rotation", "Rotation", 90.0);
               _WriteComma();
               _WriteNamedBlock("Azimuth1", "Azimuth", 90.0);
               _WriteComma();
               // The scale is read from the Krovak object, the false easting and northing from the
               // base projection.
               _WriteNamedBlock("Scale1", "Scale", oPrj.ScaleFactor);
               _WriteComma();
               _WriteNamedBlock("Easting1", "Easting", oCsd.CSD.Projection.FalseEasting);
               _WriteComma();
               _WriteNamedBlock("Northing1", "Northing", oCsd.CSD.Projection.FalseNorthing);
            }
            break;
            case ProjectionID.kProjTransMerc:
            {
               _WriteNamedBlock( "Projection", "Name", null, true );
               _WriteComma();
               _WriteNamedBlock( "Lat1", "Latitude", _RadianToDegree( oCsd.CSD.Projection.CentralLatitude ) );
               _WriteComma();
               _WriteNamedBlock( "Long1", "Longitude", _RadianToDegree( oCsd.CSD.Projection.CentralLongitude ) );
               _WriteComma();
               _WriteNamedBlock( "Scale1", "Scale", oCsd.CSD.Projection.ScaleFactor );
               _WriteComma();
               _WriteNamedBlock( "Easting1", "Easting", oCsd.CSD.Projection.FalseEasting );
               _WriteComma();
               _WriteNamedBlock( "Northing1", "Northing", oCsd.CSD.Projection.FalseNorthing );
            }
            break;
            case ProjectionID.kProjLambertConicConform2SP:
            {
               // Only the parallels come from the cast object; the rest is read from the base
               // projection.
               PrjTwoParallel oPrj = ( PrjTwoParallel ) oCsd.CSD.Projection;
               _WriteNamedBlock( "Projection", "Name", null, true );
               _WriteComma();
               // Unlike the other Lambert case, Lat3 and Long1 come before the two parallels.
               _WriteNamedBlock( "Lat3", "Latitude", _RadianToDegree( oCsd.CSD.Projection.CentralLatitude ) );
               _WriteComma();
               _WriteNamedBlock( "Long1", "Longitude", _RadianToDegree( oCsd.CSD.Projection.CentralLongitude ) );
               _WriteComma();
               _WriteNamedBlock( "Lat1", "Latitude", _RadianToDegree( oPrj.Parallel1 ) );
               _WriteComma();
               _WriteNamedBlock( "Lat2", "Latitude", _RadianToDegree( oPrj.Parallel2 ) );
               _WriteComma();
               _WriteNamedBlock( "Easting1", "Easting", oCsd.CSD.Projection.FalseEasting );
               _WriteComma();
               _WriteNamedBlock( "Northing1", "Northing", oCsd.CSD.Projection.FalseNorthing );
            }
            break;
            case ProjectionID.kProjGaussKruger:
            {
               _WriteNamedBlock( "Projection", "Name", null, true );
               _WriteComma();
               _WriteNamedBlock( "Lat1", "Latitude", _RadianToDegree( oCsd.CSD.Projection.CentralLatitude ) );
               _WriteComma();
               _WriteNamedBlock( "Long1", "Longitude", _RadianToDegree( oCsd.CSD.Projection.CentralLongitude ) );
               _WriteComma();
               _WriteNamedBlock( "Scale1", "Scale", oCsd.CSD.Projection.ScaleFactor );
               _WriteComma();
               _WriteNamedBlock( "Easting1", "Easting", oCsd.CSD.Projection.FalseEasting );
               _WriteComma();
               _WriteNamedBlock( "Northing1", "Northing", oCsd.CSD.Projection.FalseNorthing );
            }
            break;
            case ProjectionID.kProjCassiniSoldnerIraq:
            {
               // Writes no scale parameter, only origin and false offsets.
               _WriteNamedBlock( "Projection", "Name", null, true );
               _WriteComma();
               _WriteNamedBlock( "Lat1", "Latitude", _RadianToDegree( oCsd.CSD.Projection.CentralLatitude ) );
               _WriteComma();
               _WriteNamedBlock( "Long1", "Longitude", _RadianToDegree( oCsd.CSD.Projection.CentralLongitude ) );
               _WriteComma();
               _WriteNamedBlock( "Easting1", "Easting", oCsd.CSD.Projection.FalseEasting );
               _WriteComma();
               _WriteNamedBlock( "Northing1", "Northing", oCsd.CSD.Projection.FalseNorthing );
            }
            break;
            case ProjectionID.kProjTransMercPortugaIndian:
            {
               _WriteNamedBlock( "Projection", "Name", null, true );
               _WriteComma();
               _WriteNamedBlock( "Lat1", "Latitude", _RadianToDegree( oCsd.CSD.Projection.CentralLatitude ) );
               _WriteComma();
               _WriteNamedBlock( "Long1", "Longitude", _RadianToDegree( oCsd.CSD.Projection.CentralLongitude ) );
               _WriteComma();
               _WriteNamedBlock( "Scale1", "Scale", oCsd.CSD.Projection.ScaleFactor );
               _WriteComma();
               _WriteNamedBlock( "Easting1", "Easting", oCsd.CSD.Projection.FalseEasting );
               _WriteComma();
               _WriteNamedBlock( "Northing1", "Northing", oCsd.CSD.Projection.FalseNorthing );
            }
            break;
            case ProjectionID.kProjPTGKRDMaputo:
            {
               _WriteNamedBlock( "Projection", "Name", null, true );
               _WriteComma();
               _WriteNamedBlock( "Lat1", "Latitude", _RadianToDegree( oCsd.CSD.Projection.CentralLatitude ) );
               _WriteComma();
               _WriteNamedBlock( "Long1", "Longitude", _RadianToDegree( oCsd.CSD.Projection.CentralLongitude ) );
               _WriteComma();
               _WriteNamedBlock( "Scale1", "Scale", oCsd.CSD.Projection.ScaleFactor );
               _WriteComma();
               _WriteNamedBlock( "Easting1", "Easting", oCsd.CSD.Projection.FalseEasting );
               _WriteComma();
               _WriteNamedBlock( "Northing1", "Northing", oCsd.CSD.Projection.FalseNorthing );
            }
            break;
            case ProjectionID.kProjPhilippinePRS_124_ZONE:
            {
               // The cast result is discarded; its only effect is to throw if the projection
               // object is not a PrjPlaneZone.
               _ = ( Brimeto.Vce.Coordinates.CoordinateSystemDefinition.PrjPlaneZone ) oCsd.CSD.Projection;
               _WriteNamedBlock( "Projection", "Name", null, true );
               _WriteComma();
               _WriteNamedBlock( "Lat1", "Latitude", _RadianToDegree( oCsd.CSD.Projection.CentralLatitude ) );
               _WriteComma();
               _WriteNamedBlock( "Long1", "Longitude", _RadianToDegree( oCsd.CSD.Projection.CentralLongitude ) );
               _WriteComma();
               _WriteNamedBlock( "Scale1", "Scale", oCsd.CSD.Projection.ScaleFactor );
               _WriteComma();
               _WriteNamedBlock( "Easting1", "Easting", oCsd.CSD.Projection.FalseEasting );
               _WriteComma();
               _WriteNamedBlock( "Northing1", "Northing", oCsd.CSD.Projection.FalseNorthing );
            }
            break;
            case ProjectionID.kProjPhilippinePRS_124_RECT:
            {
               // The cast is needed for RotationAboutOrigin, which the base projection does not
               // expose here.
               Brimeto.Vce.Coordinates.CoordinateSystemDefinition.PrjPlaneZone oPrj = ( Brimeto.Vce.Coordinates.CoordinateSystemDefinition.PrjPlaneZone ) oCsd.CSD.Projection;
               _WriteNamedBlock( "Projection", "Name", null, true );
               _WriteComma();
               // Unlike the Krovak case, rotation comes from the definition, converted from
               // radians, and is written before Lat1.
               _WriteNamedBlock( "Rotation", "Rotation", _RadianToDegree( oPrj.RotationAboutOrigin ) );
               _WriteComma();
               _WriteNamedBlock( "Lat1", "Latitude", _RadianToDegree( oCsd.CSD.Projection.CentralLatitude ) );
               _WriteComma();
               _WriteNamedBlock( "Long1", "Longitude", _RadianToDegree( oCsd.CSD.Projection.CentralLongitude ) );
               _WriteComma();
               _WriteNamedBlock( "Scale1", "Scale", oCsd.CSD.Projection.ScaleFactor );
               _WriteComma();
               _WriteNamedBlock( "Easting1", "Easting", oCsd.CSD.Projection.FalseEasting );
               _WriteComma();
               _WriteNamedBlock( "Northing1", "Northing", oCsd.CSD.Projection.FalseNorthing );
            }
            break;
            // Both ids share one layout: Long1 before Lat1 and no scale parameter.
            case ProjectionID.kProjTransMercGuamOld:
            case ProjectionID.kProjTransMercGuamNew:
            {
               _WriteNamedBlock( "Projection", "Name", null, true );
               _WriteComma();
               _WriteNamedBlock( "Long1", "Longitude", _RadianToDegree( oCsd.CSD.Projection.CentralLongitude ) );
               _WriteComma();
               _WriteNamedBlock( "Lat1", "Latitude", _RadianToDegree( oCsd.CSD.Projection.CentralLatitude ) );
               _WriteComma();
               _WriteNamedBlock( "Easting1", "Easting", oCsd.CSD.Projection.FalseEasting );
               _WriteComma();
               _WriteNamedBlock( "Northing1", "Northing", oCsd.CSD.Projection.FalseNorthing );
            }
            break;
            case ProjectionID.kProjNone:
            case ProjectionID.kProjOrdinal:
            default:
            {
               // Nothing is appended for the projection, but the separator the caller wrote before
               // this call is already in the buffer.
               return new CResult( WINERROR.E_INVALIDARG, "Projection not supported" );
            }
            }

            return CResult.Success;
         }
         catch( Exception e )
         {
            return CResult.FromException( e );
         }
      }

      /// <summary>
      /// This function writes the GeographicCoordinateSystem block of the Manifold projection file
      /// </summary>
      protected virtual CResult _WriteGeographicCoordinateSystem( CSDContainer oCsd )
      {
         try
         {
            // The block is always labelled "WGS 84", whatever datum the definition carries.
            _WriteStartBlock( "Geographic Coordinate System" );
            _WriteAttribute( "WGS 84", false );
            _WriteComma();
            _WriteDatum( oCsd );
            // When a datum was written, its CRLF puts this GCS line on a new line; with no datum
            // it follows "WGS 84 , " on the same line.
            _WriteNamedBlock( "GCS", "Key", 0.0 );
            _WriteEndBlock();
            return CResult.Success;
         }
         catch( Exception e )
         {
            return CResult.FromException( e );
         }
      }

      /// <summary>
      /// Writes "Datum &lt;name&gt;" and CRLF, or nothing when the definition has no datum.
      /// </summary>
      protected virtual CResult _WriteDatum( CSDContainer oCsd )
      {
         try
         {
            // A missing datum is not an error: the method succeeds with nothing appended.
            if( oCsd.CSD.Datum == null )
            {
               return CResult.Success;
            }

            _WriteStartBlock( "Datum" );
            // The datum name is appended without quotes.
            _WriteAttribute( oCsd.CSD.Datum.Name, false );
            _WriteEndBlock();
            return CResult.Success;
         }
         catch( Exception e )
         {
            return CResult.FromException( e );
         }
      }

      /***********************************************
       * Write Functions
       **********************************************/
      protected virtual void _WriteNamedBlock( string sBlockName, string sParameterName, string sParameterValue, bool bAddQuotes )
      {
         // With a null value only the block and parameter names are written, with no separator,
         // and bAddQuotes has no effect; "Projection Name" is written this way.
         _WriteStartBlock( sBlockName );
         _WriteAttribute( sParameterName, false );

         if( sParameterValue != null )
         {
            _WriteComma();
            _WriteAttribute( sParameterValue, bAddQuotes );
         }

         _WriteEndBlock();
      }

      /// <summary>
      /// The numeric form always adds a separator and a quoted value, for example "Scale1 Scale ,
      /// "0.9996"".
      /// </summary>
      protected virtual void _WriteNamedBlock( string sBlockName, string sParameterName, double nParameterValue )
      {
         _WriteStartBlock( sBlockName );
         _WriteAttribute( sParameterName, false );
         _WriteComma();
         _WriteAttribute( nParameterValue );
         _WriteEndBlock();
      }

      protected virtual void _WriteAttribute( double nAttribute )
      {
         // The format rounds to four decimals and keeps them, so 1.23456 becomes "1.2346" and
         // 500000 becomes "500000.0000"; ToString with a format string uses the current culture's
         // decimal separator.
         _WriteAttribute( nAttribute.ToString( "0.0000" ), true );
      }

      protected virtual void _WriteAttribute( string sAttribute, bool bAddQuotes )
      {
         if( bAddQuotes )
         {
            // Wraps the text in double quotes as it stands.
            Output.AppendFormat( "\"{0}\"", sAttribute );
         }
         else
         {
            Output.Append( sAttribute );
         }
      }

      protected virtual void _WriteComma()
      {
         // Spaces on both sides give separators such as "Key , "0.0000"".
         Output.Append( " , " );
      }

      protected virtual void _WriteStartBlock( string sName )
      {
         // The trailing space separates the block name from the first attribute.
         Output.AppendFormat( "{0} ", sName );
      }

      protected virtual void _WriteEndBlock()
      {
         // Always CRLF, whatever the platform.
         Output.Append( "\r\n" );
      }

      protected double _RadianToDegree( double nRadian )
      {
         // π gives 180 and -π/2 gives -90; the result is not wrapped into any range.
         return nRadian * 180 / Math.PI;
      }

      /// <summary>
      /// Shared buffer that every write helper appends to and GenerateProjectionFile writes to
      /// disk; nothing in this class clears it.
      /// </summary>
      protected StringBuilder Output = new StringBuilder();
   }
}
