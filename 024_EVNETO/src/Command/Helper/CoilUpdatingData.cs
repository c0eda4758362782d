/*
 * Pairs a coil symbol's handle with its status and is the element type of CoilUpdatingDatas.
 */
using Itjp.Ijcad.DatabaseServices;

namespace EVNETO.Command.Helper
{
    /// <summary>
    /// コイルのハンドルと状態情報を保持するクラス
    /// </summary>
    public class CoilUpdatingData
    {

        public string Handle { get; set; }

        public CoilStatus CoilStatus { get; set; }

        public CoilUpdatingData(string handle, CoilStatus coilStatus)
        {
            this.Handle = handle;
            this.CoilStatus = coilStatus;
        }
        /// <summary>
        /// Copies the handle; the status object itself is shared, not duplicated.
        /// </summary>
        public CoilUpdatingData(CoilUpdatingData coilUpdatingData)
        {
            this.Handle = coilUpdatingData.Handle;
            this.CoilStatus = coilUpdatingData.CoilStatus;
        }

    }
}
