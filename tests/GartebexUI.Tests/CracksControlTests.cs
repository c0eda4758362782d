using System;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Alignment.CrackModel;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.UI.Controls.PropertyGrid;
using GARTEBEX.UI.CracksControl;
using Xunit;

namespace GartebexUI.Tests
{
    /// <summary>051's crack property grid: each crack field's editor, edit data and value.</summary>
    public class CracksControlTests
    {
        /// <summary>
        /// The two points lie 3 and 4 apart in plan and 9 apart in height. The length read back is
        /// 5 (the square root of 3² + 4²), not the 3D distance of about 10.3, so height plays no
        /// part.
        /// </summary>
        private static CrackElm Crack(Project project)
        {
            var crack = project.Add<CrackElm>();
            crack.CrackName = "C-1";
            crack.Layer = 7;
            crack.CrackPoints.Add(new CrackElm.CrackPoint { Point = new Point3D(0, 0, 0), Width = 0.2 });
            crack.CrackPoints.Add(new CrackElm.CrackPoint { Point = new Point3D(3, 4, 9), Width = 0.4 });
            return crack;
        }

        [Fact]
        public void TheDescriptorCreatorsGiveEachCrackFieldItsEditDataFromTheCrack()
        {
            var project = new Project("Cracks");
            var crack = Crack(project);

            var name = new PDCrackElmNamePropertyDescriptorCreator(Guid.NewGuid(), "Crack", project, null).CreateEditData(crack);
            var length = new PDCrackElmLengthPropertyDescriptorCreator(Guid.NewGuid(), "Crack", project, null).CreateEditData(crack);
            var layer = new PDCrackElmLayerPropertyDescriptorCreator(Guid.NewGuid(), "Crack", project, null).CreateEditData(crack);
            // The maximum width comes from the crack's points, 0.2 and 0.4, so it reads 0.4.
            var maximum = new PDCrackElmMaximumWidthPropertyDescriptorCreator(Guid.NewGuid(), "Crack", project, null).CreateEditData(crack);

            Assert.Equal("C-1", ((TypeConverterTextBoxEdit.TypeConverterTextBoxEditData)name).Value);
            Assert.Equal(5.0, ((DistanceEditData)length).Distance, 9);
            var lengthCreator = new PDCrackElmLengthPropertyDescriptorCreator(Guid.NewGuid(), "Crack", project, null);
            Assert.Equal("Length", lengthCreator.CreatePropertyDescriptor(crack, length).DisplayName);
            // Layer 7 comes back as an unsigned 7u.
            Assert.Equal(7u, ((LayerEditData)layer).Layer);
            var width = (UnitEditData<Brimeto.Vce.Interfaces.Units.NumericType>)maximum;
            // The width editor allows no empty text, has no value below 0, and shows four
            // decimals.
            Assert.Equal(0.4, width.Value, 9);
            Assert.Equal(0, width.MinValue);
            Assert.False(width.AllowEmptyString);
            Assert.Equal(4, width.FormatProperties.NumberOfDecimals);
        }

        [Fact]
        public void EachFieldHasItsEditor()
        {
            Assert.Equal(typeof(Layer), PDCrackElm.GetControlType(PDCrackElm.Field.Layer));
            Assert.Equal(typeof(TypeConverterTextBoxEdit), PDCrackElm.GetControlType(PDCrackElm.Field.ReferencedImage));
            Assert.Equal(typeof(Brimeto.Vce.UI.Controls.DistanceEdit), PDCrackElm.GetControlType(PDCrackElm.Field.Length));
            Assert.Equal(typeof(Brimeto.Vce.UI.Controls.NumericEdit), PDCrackElm.GetControlType(PDCrackElm.Field.MinimumWidth));
            // A value outside the Field enum throws rather than falling back to some default
            // editor.
            Assert.Throws<InvalidOperationException>(() => PDCrackElm.GetControlType((PDCrackElm.Field)99));
        }

        [Fact]
        public void ACrackWithoutImageOrStationShowsEmptyReferencesAndACrackOutsideAProjectHasNoEditData()
        {
            var project = new Project("Cracks");
            var crack = Crack(project);
            // This crack is never added to a project. Edit data for it throws, just as it does for
            // an object that is not a crack at all.
            var loose = new CrackElm(1) { CrackName = "loose" };

            // With no image or station set, both references show an empty string, not null.
            Assert.Equal("", PDCrackElm.GetValue(PDCrackElm.Field.ImageStation, crack));
            Assert.Equal("", PDCrackElm.GetValue(PDCrackElm.Field.ReferencedImage, crack));
            Assert.Throws<InvalidOperationException>(() =>
                new PDCrackElmNamePropertyDescriptorCreator(Guid.NewGuid(), "Crack", project, null).CreateEditData(loose));
            Assert.Throws<InvalidOperationException>(() =>
                new PDCrackElmNamePropertyDescriptorCreator(Guid.NewGuid(), "Crack", project, null).CreateEditData("not a crack"));
        }

        [Fact]
        public void AnImageWithoutCalibrationFolderShowsMissing()
        {
            var project = new Project("Cracks");
            var image = project.Add<OrthoReferencedImage>();
            var creator = new PDOrthoReferencedImageCreator(Guid.NewGuid(), "Calibration", "Calibration folder", "Image", project);

            var data = (TypeConverterTextBoxEdit.TypeConverterTextBoxEditData)creator.CreateEditData(image);

            // An image with no calibration folder shows the text "Missing" rather than an empty
            // value.
            Assert.Equal("Missing", data.Value);
            Assert.Equal("Calibration folder", creator.GetDescription());
            Assert.IsType<PDOrthoReferencedImage>(creator.CreatePropertyDescriptor(image, data));
        }
    }
}
