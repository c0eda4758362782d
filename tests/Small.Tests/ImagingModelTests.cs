using System.Collections.Generic;
using GARTEBEX.Imaging.Model;
using GARTEBEX.Imaging.Model.Calibration;
using GARTEBEX.Imaging.Model.Geometry;
using Xunit;

namespace Small.Tests
{
    public class ImagingModelTests
    {
        [Fact]
        public void CloneRebuildsEachCalibrationKindAsItsOwnCopy()
        {
            var nivo = new OrthographicImagingModel { CalibrationModel = new NivoCalibration("/cal/nivo") };
            var custom = new OrthographicImagingModel { CalibrationModel = new CustomCalibration("/cal/own", new[] { "a.calib2" }) };

            var nivoClone = new OrthographicImagingModel(nivo, false);
            var customClone = new OrthographicImagingModel(custom, false);

            Assert.IsType<NivoCalibration>(nivoClone.CalibrationModel);
            Assert.True(nivoClone.CalibrationModel.UsesNivoCalibration);
            Assert.Equal("/cal/nivo", nivoClone.CalibrationModel.BasePath);
            // A Nivo calibration always has five file names and refuses any assignment to them.
            Assert.Equal(5, nivoClone.CalibrationModel.FileNames.Length);
            Assert.Throws<System.InvalidOperationException>(() => nivoClone.CalibrationModel.FileNames = new string[0]);

            Assert.IsType<CustomCalibration>(customClone.CalibrationModel);
            // The clone must own a new calibration object, not share the source's.
            Assert.NotSame(custom.CalibrationModel, customClone.CalibrationModel);
            Assert.Equal(new[] { "a.calib2" }, customClone.CalibrationModel.FileNames);
        }

        [Fact]
        public void CrackMidPointLiesHalfWayAlongItsLength()
        {
            var crack = new Crack2D(new List<CrackPoint2D>
            {
                new CrackPoint2D(new Pointf(0, 0), 0.1, double.NaN),
                new CrackPoint2D(new Pointf(10, 0), 0.1, double.NaN),
                new CrackPoint2D(new Pointf(10, 2), 0.1, double.NaN),
            });

            // The length is 10 along x plus 2 along y. Half of that is 6, which still lies on the
            // first segment, so the midpoint is (6, 0).
            Assert.Equal(12.0, crack.Length, 3);
            Assert.Equal(6.0, crack.MidPoint.X, 6);
            Assert.Equal(0.0, crack.MidPoint.Y, 6);
        }

        [Fact]
        public void ResultReportsAnErrorFromAnyImage()
        {
            var result = new TotalStationImagingResult();
            result.TotalStationImageResults.Add(new TotalStationImageResult());
            // An image result with no error code does not count as an error. One FileLoadFailed
            // image is enough to flag the whole result.
            Assert.False(result.ResultedInError);

            result.TotalStationImageResults.Add(new TotalStationImageResult { ErrorCode = ErrorCodes.FileLoadFailed });
            Assert.True(result.ResultedInError);
        }

        [Fact]
        public void ModelCloneKeepsTheImageMask()
        {
            var image = new OrthographicImage { UseMaskToMeasure = true, Mask = new[] { new[] { true, false }, new[] { false, true } } };
            var model = new OrthographicImagingModel();
            model.OrthographicImages.Add(image);

            var clone = new OrthographicImagingModel(model, false).OrthographicImages[0];

            Assert.True(clone.UseMaskToMeasure);
            // The mask must be equal element by element, yet its rows must be new arrays, so
            // changing the clone leaves the source untouched.
            Assert.Equal(image.Mask, clone.Mask);
            Assert.NotSame(image.Mask[0], clone.Mask[0]);
        }
    }
}
