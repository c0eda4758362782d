using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.ServiceModel;
using Brimeto.IS.PPx.Constants;

namespace Brimeto.IS.PPx.Messages
{
    // -------------------------------------------------------------------------------------------
    ///<summary>
    ///   Request to upload an order file.
    ///</summary>
    // -------------------------------------------------------------------------------------------
    [MessageContract]
    public class PrepareOrderRequestMessage : IDisposable
    {
        [MessageHeader(MustUnderstand = true)]
        public string UserName;

        [MessageHeader(MustUnderstand = true)]
        public string Password;

        [MessageHeader(MustUnderstand = true)]
        public string ReferenceSearchString;

        [MessageHeader(MustUnderstand = true)]
        public string FileName;

        /// <summary>
        /// Optional field for specification of destination email address.
        /// Additions to the header before March 2015 require null-able types for wire-compatibility.
        /// Therefore the MustUnderstand flag may have to be false as well.
        /// </summary>
        [MessageHeader(MustUnderstand = false)]
        public string EmailAddress;

        /// <summary>
        /// The uploaded file is the streamed body. Dispose closes it.
        /// </summary>
        [MessageBodyMember(Order = 1)]
        public Stream FileStream;

        // -------------------------------------------------------------------------------------------
        /// <summary>
        /// Configures a search string so that the order on the server is stored as a code bias
        /// calibration order.</summary>
        /// <param name="userGroup">User group to be assigned to the result.</param>
        /// <param name="stationCode">Station code to be assigned to the result.</param>
        /// <param name="firmwareVersion">Firmware version to be assigned to the result.</param>
        /// <param name="coordinates">Coordinates of the station to be assigned to the result</param>
        // -------------------------------------------------------------------------------------------
        public void SetReferenceSearchStringForCodeBiasCalibration(string userGroup, string stationCode, string firmwareVersion, double[] coordinates)
        {
            if (userGroup.Contains(CodeBiasCalibrationConstants.PrefixForStationCode) || userGroup.Contains(CodeBiasCalibrationConstants.PrefixForFirmwareVersion))
            {
                throw new ArgumentException("Invalid user group.", "userGroup");
            }
            if (userGroup.Length > 100)
            {
                throw new ArgumentException("Invalid user group length. Maximum length for user groups: 100 characters.", "userGroup");
            }
            // An empty station code is allowed and left out. Otherwise it must be exactly four
            // characters.
            if (!string.IsNullOrEmpty(stationCode) && stationCode.Length != 4)
            {
                throw new ArgumentException("Invalid station code: " + stationCode, "stationCode");
            }
            if ((coordinates != null) && (coordinates.Length != 3))
            {
                throw new ArgumentException("Invalid coordinates. Must be XYZ.", "coordinates");
            }

            // Overwrites any earlier ReferenceSearchString. The order is fixed: group, then
            // station, then firmware, then coordinates.
            ReferenceSearchString = userGroup;
            if (!string.IsNullOrEmpty(stationCode))
            {
                ReferenceSearchString += CodeBiasCalibrationConstants.PrefixForStationCode + stationCode;
            }
            if(!string.IsNullOrEmpty(firmwareVersion))
            {
                ReferenceSearchString += CodeBiasCalibrationConstants.PrefixForFirmwareVersion + firmwareVersion;
            }
            if (coordinates != null)
            {
                // Four decimals in the invariant culture, joined by ';'. Example: {1.5, 2, -3.25}
                // gives "1.5000;2.0000;-3.2500". A comma decimal separator would clash with other
                // separators.
                ReferenceSearchString += CodeBiasCalibrationConstants.PrefixForCoordinates + string.Join(";", coordinates.Select(c => c.ToString("0.0000", CultureInfo.InvariantCulture)));
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        ~PrepareOrderRequestMessage()
        {
            Dispose(false);
        }

        /// <summary>
        /// Disposes the stream whichever way it is called, from Dispose or from the finalizer.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (FileStream != null)
            {
                FileStream.Dispose();
            }
        }
    }
}
