using System;

namespace Brimeto.MGISSDK.Geometries
{
    /// <summary>
    /// Thrown when a rectangle is used before any point has set its extent.
    /// </summary>
    public sealed class WorldRectangleNotSetException : Exception
    {
        public WorldRectangleNotSetException() : base("The rectangle has not been set.")
        {
        }
    }
}
