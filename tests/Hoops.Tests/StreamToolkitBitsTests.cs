using HOOPS;
using Xunit;

namespace Hoops.Tests
{
    // The stream toolkit's option bits: composites, masks and the flags that say another word follows.
    public class StreamToolkitBitsTests
    {
        [Fact]
        public void Composite_bits_are_the_union_of_their_parts()
        {
            Assert.Equal(TKO_Geometry_Bits.TKO_Geo_Ambient_Up | TKO_Geometry_Bits.TKO_Geo_Ambient_Down, TKO_Geometry_Bits.TKO_Geo_Ambient);
            // Every_Colors takes Ambient_Up but not Ambient_Down, so it does not contain the full
            // Ambient composite.
            Assert.Equal(TKO_Geometry_Bits.TKO_Geo_Geom_Colors | TKO_Geometry_Bits.TKO_Geo_Window | TKO_Geometry_Bits.TKO_Geo_Extended
                | TKO_Geometry_Bits.TKO_Geo_Ambient_Up | TKO_Geometry_Bits.TKO_Geo_Light, TKO_Geometry_Bits.TKO_Geo_Every_Colors);
            Assert.Equal(TKO_Heuristic_Bits.TKO_Heuristic_Internal_Polyline_Limit | TKO_Heuristic_Bits.TKO_Heuristic_Internal_Shell_Limit,
                TKO_Heuristic_Bits.TKO_Heuristic_Internal_Select_Limit);
            Assert.Equal(TKO_Rendering_Option_Bits.TKO_Interp_Lighting_Faces | TKO_Rendering_Option_Bits.TKO_Interp_Lighting_Edges,
                TKO_Rendering_Option_Bits.TKO_Interp_Lighting);
            Assert.Equal(TKO_Rendering_Option_Bits.TKO_Rendo_NURBS_Curve_Options | TKO_Rendering_Option_Bits.TKO_Rendo_NURBS_Surface_Options,
                TKO_Rendering_Option_Bits.TKO_Rendo_NURBS_Options);
        }

        [Fact]
        public void The_rendering_words_flag_their_extension_with_the_top_bit_alone()
        {
            // The extension flag is bit 31 alone, 1u << 31 = 2147483648. The uint cast keeps it
            // from comparing as a negative int.
            Assert.Equal(1u << 31, (uint)TKO_Rendering_Option_Bits.TKO_Rendo_Extended);
            // The NURBS options never use bit 31, so the extension flag can be set alongside them
            // without ambiguity.
            Assert.Equal(0u, (uint)(TKO_Rendering_Option_Bits.TKO_Rendo_Extended & TKO_Rendering_Option_Bits.TKO_Rendo_NURBS_Options));
            // Extended2 uses the same bit 31, and the Gooch lighting bit stays clear of it.
            Assert.Equal(1u << 31, (uint)TKO_Rendering_Option_Bits.TKO_Rendo_Extended2);
            Assert.Equal(0u, (uint)(TKO_Rendering_Option_Bits.TKO_Rendo_Extended2 & TKO_Rendering_Option_Bits.TKO_Interp_Lighting_Gooch));
        }

        [Fact]
        public void An_image_format_and_its_options_share_one_word_without_overlap()
        {
            // The format and options masks share no bit and together cover all 32, so every bit
            // belongs to exactly one of them.
            Assert.Equal(0u, (uint)(TKO_Image_Formats.TKO_Image_Format_Mask & TKO_Image_Formats.TKO_Image_Options_Mask));
            Assert.Equal(uint.MaxValue, (uint)(TKO_Image_Formats.TKO_Image_Format_Mask | TKO_Image_Formats.TKO_Image_Options_Mask));

            var named = TKO_Image_Formats.TKO_Image_PNG | TKO_Image_Formats.TKO_Image_Is_Named;
            // Masking a combined value splits it back into its format and its options.
            Assert.Equal(TKO_Image_Formats.TKO_Image_PNG, named & TKO_Image_Formats.TKO_Image_Format_Mask);
            Assert.Equal(TKO_Image_Formats.TKO_Image_Is_Named, named & TKO_Image_Formats.TKO_Image_Options_Mask);
        }

        [Fact]
        public void Text_justification_round_trips_through_its_mask_and_shift()
        {
            int shift = (int)TKO_Enumerations.TKO_Text_Justification_Shift;
            // << binds tighter than |, so the justification goes above the shift and the alignment
            // stays in the low bits.
            int packed = (int)TKO_Enumerations.TKO_Text_Justification_Right << shift | (int)TKO_Enumerations.TKO_Text_Alignment_Top;

            Assert.Equal((int)TKO_Enumerations.TKO_Text_Justification_Right, (packed & (int)TKO_Enumerations.TKO_Text_Justification_Mask) >> shift);
            // The packed value has no bit in common with both the unspecified-alignment value and
            // the justification mask.
            Assert.Equal(0, packed & (int)TKO_Enumerations.TKO_Text_Alignment_Unspecified & (int)TKO_Enumerations.TKO_Text_Justification_Mask);
        }
    }
}
