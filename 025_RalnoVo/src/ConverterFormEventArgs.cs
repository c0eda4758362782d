using System;

namespace RalnoVo
{
    /// <summary>
    /// 変換フォームが閉じられたことを通知するイベント引数
    /// </summary>
    public class ConverterFormEventArgs : EventArgs
    {
    }
}
