/*
 * Base for fixed-size binary parts: it holds a part id and a private copy of the payload. GetBytes
 * frames the payload behind a big-endian 32-bit part id, optionally followed by the 32-bit payload
 * size. Derived constructors pass either a zeroed array or received bytes, then write fields into
 * Buffer after this constructor has run.
 */
using System;
using Brimeto.Rw.Core.Serialization ;

namespace Brimeto.Rw.Core.IMU.BinaryHeaders
{
  public class ImuBinaryHeaderBase
  {
    private readonly int size ;

    protected readonly byte [] Buffer ;

    protected ImuBinaryHeaderBase ( int size , ImuBinaryHeaderPartId partId , byte [] bytes , bool writesSize )
    {
      this.size = size ;

      PartId = partId ;

      // Zero is rejected as well as negative sizes.
      if (size <= 0)
        throw new InvalidOperationException ( $"Constructor Argument Exception. Negative Size value: {size}" ) ;

      if (bytes == null)
        throw new ArgumentNullException () ;

      if (bytes.Length != this.size)
        throw new ArgumentException ( $"Byte array argument must contain {this.size} element(s). Actual length: {bytes.Length}" ) ;

      // Copying keeps Buffer independent of the caller's array, so later changes on either side do
      // not leak across.
      Buffer = new byte [ size ] ;

      Array.Copy ( bytes , 0 , Buffer , 0 , size ) ;

      WritesSize = writesSize ;
    }

    public ImuBinaryHeaderPartId PartId    { get ; private set ; }
    public bool                  WritesSize { get ; private set ; }

    public byte [] GetBytes ()
    {
      return WritesSize ? GetBufferWithHeaderAndSize () : GetBufferWithHeader () ;
    }

    private byte [] GetBufferWithHeaderAndSize ()
    {
      // Layout is id at 0, size at 4 and payload from 8. For example, a 480-byte payload gives 488
      // bytes.
      var ret = new byte [ 8 + size ] ;

      BigEndian.WriteInt32 ( ret , 0 , (int) PartId ) ;
      BigEndian.WriteInt32 ( ret , 4 , size ) ;
      Array.Copy ( Buffer , 0 , ret , 8 , size ) ;

      return ret ;
    }

    private byte [] GetBufferWithHeader ()
    {
      // Layout is id at 0 and payload from 4. For example, a 232-byte payload gives 236 bytes.
      var ret = new byte [ 4 + size ] ;

      BigEndian.WriteInt32 ( ret , 0 , (int) PartId ) ;
      Array.Copy ( Buffer , 0 , ret , 4 , size ) ;

      return ret ;
    }
  }
}
