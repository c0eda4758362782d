namespace Brimeto.MGISSDK.Data.Common
{
    //  Structure for holding 2D Vectors
    struct Vector2D
    {
        /// <summary>
        /// A mutable struct, so it is copied when passed or assigned.
        /// </summary>
        internal double x;
        internal double y;
    }
}
