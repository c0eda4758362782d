using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using IfcExportSDK.CLI;
using IfcExportSDK.CLI.Spatial;
using IfcExportSDK.CLI.Structural;
using Xunit;

namespace Ifc.Tests
{
    // A small model built through the wrappers: until the exporter attaches native records, every
    // setter is dropped and Freeze gives 0; once a record is attached, the call goes to the native SDK.
    public class ModelTests
    {
        private sealed class AttachedWall : IfcWall
        {
            /// <summary>
            /// Setting m_Instance directly attaches the record, as the exporter does.
            /// </summary>
            public unsafe AttachedWall(IntPtr record) { m_Instance = (NativeLayouts.LongBlock68*)record; }
            public unsafe IntPtr Record { get { return (IntPtr)m_Instance; } }
        }

        private static IntPtr NewRecord()
        {
            IntPtr record = Marshal.AllocHGlobal(64);
            Marshal.WriteInt64(record, 42);
            return record;
        }

        [Fact]
        public void A_model_without_native_records_takes_every_setting_and_freezes_to_zero()
        {
            var site = new IfcSite();
            site.SetLatitude(52, 31, 12);
            site.SetLongitude(13, 24, 36, 500000);
            site.SetElevationToSeaLevel(34.5);
            var building = new IfcBuilding();
            building.SetElevationToTerrainLevel(33.0);
            var storey = new IfcBuildingStorey();
            var wall = new IfcWall();
            wall.SetPredefinedType(IfcWallTypeEnum.NOTDEFINED);
            var door = new IfcDoor();
            door.SetOverallHeight(2.1);
            door.SetOverallWidth(0.9);
            var grid = new IfcGrid();
            grid.SetAxes(new List<IfcGridAxis>(), new List<IfcGridAxis>());

            // Every setter above was dropped, and Freeze gives 0 without a record.
            Assert.Equal(0u, site.Freeze());
            Assert.Equal(0u, building.Freeze());
            Assert.Equal(0u, storey.Freeze());
            Assert.Equal(0u, wall.Freeze());
            Assert.Equal(0u, door.Freeze());
            Assert.Equal(0u, grid.Freeze());
            site.Dispose();
            building.Dispose();
            storey.Dispose();
            wall.Dispose();
            grid.Dispose();
        }

        [Fact]
        public void An_attached_record_sends_settings_and_Freeze_to_the_native_SDK()
        {
            IntPtr record = NewRecord();
            var wall = new AttachedWall(record);
            try
            {
                // With a record attached, setters and Freeze reach native code, which fails here
                // because the SDK library cannot load.
                Assert.Throws<DllNotFoundException>(() => wall.SetPredefinedType(IfcWallTypeEnum.USERDEFINED));
                Assert.Throws<DllNotFoundException>(() => wall.Freeze());
            }
            finally
            {
                // Dispose runs in finally so the unmanaged record is freed even when an assertion
                // fails.
                wall.Dispose();
            }
        }

        private sealed class AttachedSilencer : IfcExportSDK.CLI.MEP.IfcDuctSilencer
        {
            public unsafe AttachedSilencer(IntPtr record) { m_Instance = (NativeLayouts.NativeRecord116*)record; }
            public unsafe IntPtr Record { get { return (IntPtr)m_Instance; } }
        }

        [Fact]
        public void Dispose_frees_the_attached_record_once_and_detaches_it()
        {
            var silencer = new AttachedSilencer(NewRecord());

            silencer.Dispose();
            // The second Dispose finds the record detached and frees nothing twice.
            silencer.Dispose();

            Assert.Equal(IntPtr.Zero, silencer.Record);
            // Once detached, Freeze falls back to 0, as for a wrapper never attached.
            Assert.Equal(0u, silencer.Freeze());
        }

        [Fact]
        public void A_wall_frees_its_record_on_Dispose()
        {
            var wall = new AttachedWall(NewRecord());

            wall.Dispose();

            Assert.Equal(IntPtr.Zero, wall.Record);
        }

        private sealed class AttachedType : IfcElementType
        {
            public unsafe AttachedType(IntPtr record) { m_Instance = (NativeLayouts.NativeRecord033*)record; }
            public unsafe IntPtr Record { get { return (IntPtr)m_Instance; } }
        }

        [Fact]
        public void An_element_type_frees_its_record_on_Dispose()
        {
            var type = new AttachedType(NewRecord());

            type.Dispose();

            Assert.Equal(IntPtr.Zero, type.Record);
        }

        [Fact]
        public void A_space_boundary_without_a_native_record_takes_its_kind()
        {
            var boundary = new IfcRelSpaceBoundary();

            // Setting the kind without a record is dropped, not thrown.
            boundary.SetInternalOrExternalBoundary(IfcRelSpaceBoundary.IfcInternalOrExternalEnum.EXTERNAL);

            Assert.Equal(0u, boundary.Freeze());
        }

        [Fact]
        public void Dimensional_exponents_are_built_by_the_native_SDK()
        {
            // The constructor itself calls the SDK, so it fails even with no record involved.
            Assert.Throws<DllNotFoundException>(() => new IfcExportSDK.CLI.IfcUnit.DimensionalExponents(1, 0, -1, 0, 0, 0, 0));
        }
    }
}
