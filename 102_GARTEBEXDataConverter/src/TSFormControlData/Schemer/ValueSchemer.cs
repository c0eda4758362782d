using System;

namespace GARTEBEX.Data.Converter.TSFormControlData.Schemer
{
    /// <summary>
    /// Schemer 不只可以對集合也可以對非集合作畫
    /// 部份結構是不能使用集合來作畫的
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public abstract class ValueSchemer<T> : Schemer
    {
        /// <summary>
        /// 提供委派用值
        /// </summary>
        public abstract T Val { get; set; }
    }


} // namespace GARTEBEX.Data.Converter.TSFormControlData.Schemer
