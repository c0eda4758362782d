/*
 * Maps the parallel-computer API enums for sampler filter, pixel format and sampler address mode
 * onto their SharpDX Direct3D 11 and DXGI counterparts. ToFormat and ToPixelFormat are inverses
 * over the same four formats, so a format converted one way and back comes out unchanged. Any
 * value outside the handled set throws ArgumentOutOfRangeException.
 */
namespace Brimeto.Vce.ParallelComputer.SharpDX {

    using System;

    using Brimeto.Vce.ParallelComputer.Api;

    using global::SharpDX.DXGI;
    using d3d = global::SharpDX.Direct3D11;

    internal static class Extensions {

        /// <summary>
        /// Only linear and point filtering for min, mag and mip are handled; every other filter
        /// value throws.
        /// </summary>
        public static d3d.Filter ToFilter(this PcSamplerFilter my) {
            if (my == PcSamplerFilter.MinMagMipLinear) return d3d.Filter.MinMagMipLinear;
            if (my == PcSamplerFilter.MinMagMiPPoint) return d3d.Filter.MinMagMipPoint;

            throw new ArgumentOutOfRangeException(nameof(my), my, null);
        }

        /// <summary>
        /// Supports exactly the four formats also accepted by ToPixelFormat; any other value
        /// reaches the default branch and throws.
        /// </summary>
        public static Format ToFormat(this PcPixelFormat my) {
            switch (my) {
                case PcPixelFormat.B8G8R8A8_UNORM:
                    return Format.B8G8R8A8_UNorm;
                case PcPixelFormat.R32G32B32A32_FLOAT:
                    return Format.R32G32B32A32_Float;
                case PcPixelFormat.R8G8B8A8_UNORM:
                    return Format.R8G8B8A8_UNorm;
                case PcPixelFormat.R8G8B8A8_UINT:
                    return Format.R8G8B8A8_UInt;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// A DXGI format with no API counterpart, such as a depth or compressed format, throws.
        /// </summary>
        public static PcPixelFormat ToPixelFormat(this Format my) {
            switch (my) {
                case Format.B8G8R8A8_UNorm: return PcPixelFormat.B8G8R8A8_UNORM;
                case Format.R8G8B8A8_UInt: return PcPixelFormat.R8G8B8A8_UINT;
                case Format.R8G8B8A8_UNorm: return PcPixelFormat.R8G8B8A8_UNORM;
                case Format.R32G32B32A32_Float: return PcPixelFormat.R32G32B32A32_FLOAT;
                default: 
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Wrap is the only address mode handled; clamp, mirror or any other mode throws.
        /// </summary>
        public static d3d.TextureAddressMode ToTextureAddressMode(this PcSamplerAddressMode my) {
            if (my == PcSamplerAddressMode.Wrap) return d3d.TextureAddressMode.Wrap;

            throw new ArgumentOutOfRangeException(nameof(my), my, null);
        }

    }

}
