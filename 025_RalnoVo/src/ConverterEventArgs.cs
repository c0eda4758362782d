using System;

namespace RalnoVo
{
    /// <summary>
    /// 変換処理の状態を通知するイベント引数
    /// </summary>
    public class ConverterEventArgs : EventArgs
    {
        /// <summary>
        /// Set only in the constructor.
        /// </summary>
        public ConverterStatus Status { get; private set; }

        public ConverterEventArgs(ConverterStatus status)
        {
            Status = status;
        }
    }
}
