/*
 * Wraps a native handle from NTBridgeLib and exposes its calls as instance methods. Each method
 * passes the stored handle plus its own arguments, and most of them turn a nonzero native result
 * into true. The handle is created in the constructor and released in Dispose, and IsOK reports
 * whether creation produced a nonzero handle. Text comes back through a StringBuilder that the
 * native call writes into: a fixed 1024-character buffer for paths, and a length query followed by
 * a sized buffer for the error message. Beyond the handle, the class keeps no state, so any call
 * order between Top/Next or Init/Add pairs is left to the caller.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using Brimeto.Sdk.Data;
using Brimeto.Sdk.DiskIO;

namespace GARTEBEX.Data.Converter.Dorsatra
{
    /// <summary>
    /// NTBridgeApi.cs
    /// Dorsatra（NTBridge）ラッピング用クラス
    /// Dorsatra（NTBridge）本体からの情報のやり取りに使用する
    /// </summary>
    public class NTBridgeApi : IDisposable
    {
        /// <summary>
        /// 初期化
        /// </summary>
        private void initialize()
        {
            // Stores whatever the native initializer returns. A zero result raises no error here;
            // it only shows up later as IsOK returning false.
            ptrNTBridge = NTBridgeLib.NTBridge_Initialize();
        }

        /// <summary>
        /// 解放
        /// </summary>
        private void finalize()
        {
            // The zero guard skips NTBridge_Finalize when initialization failed or the handle was
            // already released.
            if (ptrNTBridge != IntPtr.Zero)
            {
                // NTBridgeの破棄
                NTBridgeLib.NTBridge_Finalize(ptrNTBridge);
                // Resetting the handle to zero makes a second Dispose call do nothing and makes
                // IsOK report false afterwards.
                ptrNTBridge = IntPtr.Zero;
            }
        }

        /// <summary>
        /// NTBridgeハンドル
        /// </summary>
        private IntPtr ptrNTBridge = IntPtr.Zero;

        /// <summary>
        /// NTBridgeAPIクラスのコンストラクタ
        /// </summary>
        public NTBridgeApi()
        {
            // The constructor does not throw when the native initializer returns zero, so callers
            // should check IsOK before using the instance.
            this.initialize();
        }

        /// <summary>
        /// NTBridgeAPIクラスのデストラクタ
        /// </summary>
        public void Dispose()
        {
            // This is the only path that releases the handle. The class defines no finalizer, so
            // an instance that is never disposed keeps its native handle.
            this.finalize();
        }

        /*
         * メソッド内で参照している入出力に対応した型
         *　[in]param  string
         *　[out]param [MarshalAs(UnmanagedType.LPStr)] StringBuuilder
         *　戻り値型 long
         */

        /// <summary>
        /// 正常に作成できているかどうかを調べます。
        /// </summary>
        /// <returns>正常に作成できている/true</returns>
        public bool IsOK()
        {
            // Only this method tests the handle. Every other method forwards it unchecked, so
            // after a failed start or after Dispose they pass IntPtr.Zero to the native side.
            return (this.ptrNTBridge != IntPtr.Zero);
        }

        /// <summary>
        /// 最後に発生したエラー/警告メッセージを取得します。
        /// </summary>
        public string GetLastErrorMessage() 
        {
            // The message is read in two native calls. The first call, with a null buffer, returns
            // the required length. The second call receives a buffer of that capacity.
            int bufLength = 0;
            StringBuilder buf = null;
            // Starts as the empty string, which is what the method returns when no message length
            // is reported.
            string retString = "";

            // The loop body runs at most once. Its only purpose is to let break leave the lookup
            // early when the length is not positive.
            while (true)
            {
                bufLength = NTBridgeLib.NTBridge_GetLastErrorMessage(this.ptrNTBridge, null);

                // A length of zero or less means there is nothing to copy, so the method falls
                // through and returns the empty string.
                if (bufLength <= 0)
                {
                    break;
                }
                // Capacity equals the reported length. For example, a reported length of 42 gives
                // a StringBuilder with capacity 42 for the second call.
                buf = new StringBuilder(bufLength);

                // 値取得
                NTBridgeLib.NTBridge_GetLastErrorMessage(this.ptrNTBridge, buf);
                // 格納
                retString = buf.ToString();

                // The second call's return value is not examined. Whatever the buffer holds
                // becomes the result.
                break;
            }

            // Never returns null. The result is either the initial empty string or the buffer
            // contents.
            return retString;
        }

        /// <summary>
        /// 取り込み済みデータ管理フォルダパスを格納
        /// </summary>
        /// <param name="rootFolder">取り込み済みデータ管理フォルダパス</param>
        /// <returns>true:成功 false:失敗</returns>
        public bool StoreCurrentRootFolder(string rootFolder)
        {
            // The native return is compared with zero, so any nonzero value, including a negative
            // one, counts as success.
            return (NTBridgeLib.NTBridge_StoreCurrentRootFolder(this.ptrNTBridge, rootFolder) != 0);
        }

        /// <summary>
        /// 取り込み済みデータ管理フォルダパスを取得
        /// </summary>
        /// <param name="rootFolder">取り込み済みデータ管理フォルダパス</param>
        /// <returns>true:成功 false:失敗</returns>
        public bool GetStoredCurrentRootFolder(out string rootFolder)
        {
            // Uses a fixed 1024-character buffer. Unlike GetLastErrorMessage, it makes no length
            // query first.
            StringBuilder sb = new StringBuilder(1024);
            long ret = NTBridgeLib.NTBridge_GetStoredCurrentRootFolder(this.ptrNTBridge, sb);
            // rootFolder is assigned even when the native call returns zero, so its value means
            // something only when the method returns true.
            rootFolder = sb.ToString();
            return (ret != 0);
        }

        /// <summary>
        /// データ一覧を取得する
        /// </summary>
        /// <param name="rootFolder">データを取得するフォルダのパス</param>
        /// <returns>true:成功 false:失敗</returns>
        public bool GetDataList(string rootFolder)
        {
            // Only a success flag comes back. No list object is returned to the caller through
            // this wrapper.
            return (NTBridgeLib.NTBridge_GetDataList(this.ptrNTBridge, rootFolder) != 0);
        }

        /// <summary>
        /// データ一覧の先頭ポインターを取得する
        /// </summary>
        /// <returns>true:成功 false:失敗</returns>
        public bool TopData()
        {
            // Takes only the handle and no output argument. Nothing in this class records that it
            // ran before NextData.
            return (NTBridgeLib.NTBridge_TopData(this.ptrNTBridge) != 0);
        }

        /// <summary>
        /// データ一覧の次ポインターを取得する
        /// </summary>
        /// <param name="dataPath">データパス</param>
        /// <returns>true:成功 false:失敗</returns>
        public bool NextData(out string dataPath)
        {
            // Same 1024-character buffer pattern as GetStoredCurrentRootFolder.
            StringBuilder sb = new StringBuilder(1024);
            long ret = NTBridgeLib.NTBridge_NextData(this.ptrNTBridge, sb);
            // dataPath is set from the buffer even when the call returns zero. A loop over entries
            // should test the return value before using the path.
            dataPath = sb.ToString();
            return (ret != 0);
        }

        /// <summary>
        /// 構造体初期化
        /// </summary>
        public void InitData()
        {
            // Returns void and reads no result from the native call, so the caller gets no success
            // indication.
            NTBridgeLib.NTBridge_InitData(this.ptrNTBridge);
        }

        /// <summary>
        /// 旧データを取得する
        /// </summary>
        /// <param name="dataPath">データパス</param>
        /// <returns>true:成功 false:失敗</returns>
        public bool GetData(string dataPath)
        {
            // The path goes in as a plain string. Only zero versus nonzero comes back.
            return (NTBridgeLib.NTBridge_GetData(this.ptrNTBridge, dataPath) != 0);
        }

        /// <summary>
        /// データを新規作成する
        /// </summary>
        /// <returns>true:成功 false:失敗</returns>
        public bool AddNewData(out string dataPath)
        {
            // The new entry's path comes back through a 1024-character buffer.
            StringBuilder sb = new StringBuilder(1024);
            long ret = NTBridgeLib.NTBridge_AddNewData(this.ptrNTBridge, sb);
            // dataPath is assigned whether or not creation succeeded, so read it only after a true
            // result.
            dataPath = sb.ToString();
            return (ret != 0);
        }

        /// <summary>
        /// データを更新する
        /// </summary>
        /// <returns>true:成功 false:失敗</returns>
        public bool UpdateData()
        {
            // Passes only the handle. Nothing identifying the data is handed over here, unlike
            // GetData and RemoveData, which take a path.
            return (NTBridgeLib.NTBridge_UpdateData(this.ptrNTBridge) != 0);
        }

        /// <summary>
        /// データを破棄する
        /// </summary>
        /// <returns>true:成功 false:失敗</returns>
        public bool RemoveData(string dataPath)
        {
            // Removal is addressed by path string. The result is reduced to a bool like the other
            // calls.
            return (NTBridgeLib.NTBridge_RemoveData(this.ptrNTBridge, dataPath) != 0);
        }

        /// <summary>
        /// 共通情報を取得する
        /// </summary>
        /// <param name="genericData">情報格納先</param>
        /// <returns>true:成功 false:失敗</returns>
        public bool GetGenericData(NTBridgeLib.CooperationGenericData genericData)
        {
            // The caller supplies the genericData instance. The wrapper forwards it unchanged,
            // does no null check, and only converts the native result to a bool.
            return (NTBridgeLib.NTBridge_GetGenericData(this.ptrNTBridge, genericData) != 0);
        }

        /// <summary>
        /// プロジェクト情報を取得する
        /// </summary>
        /// <param name="projectData">情報格納先</param>
        /// <returns>true:成功 false:失敗</returns>
        public bool GetProjectData(NTBridgeLib.CooperationProjectData projectData)
        {
            // Same pattern as GetGenericData, applied to projectData.
            return (NTBridgeLib.NTBridge_GetProjectData(this.ptrNTBridge, projectData) != 0);
        }

        /// <summary>
        /// ラインデータ一覧の先頭ポインターを取得する
        /// </summary>
        /// <returns>true:成功 false:失敗</returns>
        public bool TopCadData()
        {
            // Follows the shape of TopData. Its Next partner hands over a CooperationCadData
            // object instead of a string buffer.
            return (NTBridgeLib.NTBridge_TopCadData(this.ptrNTBridge) != 0);
        }

        /// <summary>
        /// ラインデータ一覧の次ポインターを取得する
        /// </summary>
        /// <param name="cadData">情報格納先</param>
        /// <returns>true:成功 false:失敗</returns>
        public bool NextCadData(NTBridgeLib.CooperationCadData cadData)
        {
            // When the result is false, this wrapper makes no statement about what cadData holds.
            // A caller looping over records stops on false.
            return (NTBridgeLib.NTBridge_NextCadData(this.ptrNTBridge, cadData) != 0);
        }

        /// <summary>
        /// 路線データ一覧の先頭ポインターを取得する
        /// </summary>
        /// <returns>true:成功 false:失敗</returns>
        public bool TopRoadData()
        {
            // Road records use the same Top/Next shape as CAD records.
            return (NTBridgeLib.NTBridge_TopRoadData(this.ptrNTBridge) != 0);
        }

        /// <summary>
        /// 路線データ一覧の次ポインターを取得する
        /// </summary>
        /// <param name="roadData">情報格納先</param>
        /// <returns>true:成功 false:失敗</returns>
        public bool NextRoadData(NTBridgeLib.CooperationRoadData roadData)
        {
            // roadData is forwarded as given. No null check or copy happens in this class.
            return (NTBridgeLib.NTBridge_NextRoadData(this.ptrNTBridge, roadData) != 0);
        }

        /// <summary>
        /// サーフェスデータ一覧の先頭ポインターを取得する
        /// </summary>
        /// <returns>true:成功 false:失敗</returns>
        public bool TopSurfaceData()
        {
            // Surface records follow the same Top/Next shape.
            return (NTBridgeLib.NTBridge_TopSurfaceData(this.ptrNTBridge) != 0);
        }

        /// <summary>
        /// サーフェスデータ一覧の次ポインターを取得する
        /// </summary>
        /// <param name="surfaceData">情報格納先</param>
        /// <returns>true:成功 false:失敗</returns>
        public bool NextSurfaceData(NTBridgeLib.CooperationSurfaceData surfaceData)
        {
            // Zero from the native call becomes false, which is the usual stop signal for a Next
            // loop.
            return (NTBridgeLib.NTBridge_NextSurfaceData(this.ptrNTBridge, surfaceData) != 0);
        }

        /// <summary>
        /// ポイントデータ一覧の先頭ポインターを取得する
        /// </summary>
        /// <returns>true:成功 false:失敗</returns>
        public bool TopPointData()
        {
            // Point records follow the same Top/Next shape.
            return (NTBridgeLib.NTBridge_TopPointData(this.ptrNTBridge) != 0);
        }

        /// <summary>
        /// ポイントデータ一覧の次ポインターを取得する
        /// </summary>
        /// <param name="pointData">情報格納先</param>
        /// <returns>true:成功 false:失敗</returns>
        public bool NextPointData(NTBridgeLib.CooperationPointData pointData)
        {
            // pointData is forwarded unchanged, and only the bool conversion happens here.
            return (NTBridgeLib.NTBridge_NextPointData(this.ptrNTBridge, pointData) != 0);
        }

        /// <summary>
        /// ポイントクラウド一覧の先頭ポインターを取得する
        /// </summary>
        /// <returns>true:成功 false:失敗</returns>
        public bool TopPointCloudData()
        {
            // Point cloud records follow the same Top/Next shape.
            return (NTBridgeLib.NTBridge_TopPointCloudData(this.ptrNTBridge) != 0);
        }

        /// <summary>
        /// ポイントクラウド一覧の次ポインターを取得する
        /// </summary>
        /// <param name="pointCloudData">情報格納先</param>
        /// <returns>true:成功 false:失敗</returns>
        public bool NextPointCloudData(NTBridgeLib.CooperationPointCloudData pointCloudData)
        {
            // Same forwarding and bool conversion as the other Next methods.
            return (NTBridgeLib.NTBridge_NextPointCloudData(this.ptrNTBridge, pointCloudData) != 0);
        }

        /// <summary>
        /// 画像一覧の先頭ポインターを取得する
        /// </summary>
        /// <returns>true:成功 false:失敗</returns>
        public bool TopImageData()
        {
            // Image records follow the same Top/Next shape.
            return (NTBridgeLib.NTBridge_TopImageData(this.ptrNTBridge) != 0);
        }

        /// <summary>
        /// 画像一覧の次ポインターを取得する
        /// </summary>
        /// <param name="imageData">情報格納先</param>
        /// <returns>true:成功 false:失敗</returns>
        public bool NextImageData(NTBridgeLib.CooperationImageData imageData)
        {
            // imageData is passed straight through, with no validation in this class.
            return (NTBridgeLib.NTBridge_NextImageData(this.ptrNTBridge, imageData) != 0);
        }

        /// <summary>
        /// 一般電子媒体の先頭ポインターを取得する
        /// </summary>
        /// <returns>true:成功 false:失敗</returns>
        public bool TopCommonFileData()
        {
            // Common file records follow the same Top/Next shape.
            return (NTBridgeLib.NTBridge_TopCommonFileData(this.ptrNTBridge) != 0);
        }

        /// <summary>
        /// 一般電子媒体の次ポインターを取得する
        /// </summary>
        /// <param name="commonFileData">情報格納先</param>
        /// <returns>true:成功 false:失敗</returns>
        public bool NextCommonFileData(NTBridgeLib.CooperationCommonFileData commonFileData)
        {
            // Same forwarding and bool conversion as the other Next methods.
            return (NTBridgeLib.NTBridge_NextCommonFileData(this.ptrNTBridge, commonFileData) != 0);
        }

        /// <summary>
        /// 共通情報を設定する
        /// </summary>
        /// <param name="genericData">共通情報格納先</param>
        public void SetGenericData(NTBridgeLib.CooperationGenericData genericData)
        {
            // Unlike the Get counterparts, the setters return void. A failed native set is
            // therefore not reported to the caller.
            NTBridgeLib.NTBridge_SetGenericData(this.ptrNTBridge, genericData);
        }

        /// <summary>
        /// プロジェクト情報を設定する
        /// </summary>
        /// <param name="projectData">プロジェクト情報格納先</param>
        public void SetProjectData(NTBridgeLib.CooperationProjectData projectData)
        {
            // Same as SetGenericData for projectData: no result is read.
            NTBridgeLib.NTBridge_SetProjectData(this.ptrNTBridge, projectData);
        }

        /// <summary>
        /// ラインデータ構造体を初期化する
        /// </summary>
        public void InitCadData()
        {
            // Init and Add come in pairs for each record kind. This class does not check that
            // InitCadData ran before AddCadData.
            NTBridgeLib.NTBridge_InitCadData(this.ptrNTBridge);
        }

        /// <summary>
        /// ラインデータリストに追加する
        /// </summary>
        /// <param name="cadData">データ構造体</param>
        public void AddCadData(NTBridgeLib.CooperationCadData cadData)
        {
            // cadData is forwarded as given. Nothing here validates it, and Add returns void.
            NTBridgeLib.NTBridge_AddCadData(this.ptrNTBridge, cadData);
        }

        /// <summary>
        /// 路線データ構造体を初期化する
        /// </summary>
        public void InitRoadData()
        {
            // Same Init pattern for road records, with no result returned.
            NTBridgeLib.NTBridge_InitRoadData(this.ptrNTBridge);
        }

        /// <summary>
        /// 路線データリストに追加する
        /// </summary>
        /// <param name="roadData">データ構造体</param>
        public void AddRoadData(NTBridgeLib.CooperationRoadData roadData)
        {
            // roadData is passed straight through, and no outcome is reported.
            NTBridgeLib.NTBridge_AddRoadData(this.ptrNTBridge, roadData);
        }

        /// <summary>
        /// サーフェスデータ構造体を初期化する
        /// </summary>
        public void InitSurfaceData()
        {
            // Same Init pattern for surface records.
            NTBridgeLib.NTBridge_InitSurfaceData(this.ptrNTBridge);
        }

        /// <summary>
        /// サーフェスデータリストに追加する
        /// </summary>
        /// <param name="surfaceData">データ構造体</param>
        public void AddSurfaceData(NTBridgeLib.CooperationSurfaceData surfaceData)
        {
            // No result comes back, so a rejected record cannot be detected through this method.
            NTBridgeLib.NTBridge_AddSurfaceData(this.ptrNTBridge, surfaceData);
        }

        /// <summary>
        /// ポイントデータ構造体を初期化する
        /// </summary>
        public void InitPointData()
        {
            // Same Init pattern for point records.
            NTBridgeLib.NTBridge_InitPointData(this.ptrNTBridge);
        }

        /// <summary>
        /// ポイントデータリストに追加する
        /// </summary>
        /// <param name="pointData">データ構造体</param>
        public void AddPointData(NTBridgeLib.CooperationPointData pointData)
        {
            // pointData is forwarded unchanged.
            NTBridgeLib.NTBridge_AddPointData(this.ptrNTBridge, pointData);
        }

        /// <summary>
        /// ポイントクラウド構造体を初期化する
        /// </summary>
        public void InitPointCloudData()
        {
            // Same Init pattern for point cloud records.
            NTBridgeLib.NTBridge_InitPointCloudData(this.ptrNTBridge);
        }

        /// <summary>
        /// ポイントクラウドリストに追加する
        /// </summary>
        /// <param name="pointCloudData">データ構造体</param>
        public void AddPointCloudData(NTBridgeLib.CooperationPointCloudData pointCloudData)
        {
            // pointCloudData is forwarded unchanged, and no result is read.
            NTBridgeLib.NTBridge_AddPointCloudData(this.ptrNTBridge, pointCloudData);
        }

        /// <summary>
        /// 画像データ構造体を初期化する
        /// </summary>
        public void InitImageData()
        {
            // Same Init pattern for image records.
            NTBridgeLib.NTBridge_InitImageData(this.ptrNTBridge);
        }

        /// <summary>
        /// 画像データリストに追加する
        /// </summary>
        /// <param name="imageData">データ構造体</param>
        public void AddImageData(NTBridgeLib.CooperationImageData imageData)
        {
            // imageData is forwarded unchanged.
            NTBridgeLib.NTBridge_AddImageData(this.ptrNTBridge, imageData);
        }

        /// <summary>
        /// 一般電子媒体構造体を初期化する
        /// </summary>
        public void InitCommonFileData()
        {
            // Same Init pattern for common file records.
            NTBridgeLib.NTBridge_InitCommonFileData(this.ptrNTBridge);
        }

        /// <summary>
        /// 一般電子媒体リストに追加する
        /// </summary>
        /// <param name="commonFileData">データ構造体</param>
        public void AddCommonFileData(NTBridgeLib.CooperationCommonFileData commonFileData)
        {
            // commonFileData is forwarded unchanged, and no result is read.
            NTBridgeLib.NTBridge_AddCommonFileData(this.ptrNTBridge, commonFileData);
        }

        /// <summary>
        /// データ変更監視を登録する
        /// </summary>
        /// <param name="hwnd">受信したいウィンドウハンドル</param>
        /// <param name="msg">受信したいウィンドウメッセージ</param>
        /// <returns>true:成功 false:失敗</returns>
        public bool BeginObservingDataChange(uint hwnd, uint msg)
        {
            // hwnd and msg are passed through as 32-bit unsigned values. A nonzero native result
            // becomes true.
            return (NTBridgeLib.NTBridge_BeginObservingDataChange(this.ptrNTBridge, hwnd, msg) != 0);
        }

        /// <summary>
        /// データ変更監視を解除する
        /// </summary>
        public void EndObservingDataChange()
        {
            // Returns void, so the caller learns nothing about whether an observation was active.
            NTBridgeLib.NTBridge_EndObservingDataChange(this.ptrNTBridge);
        }

        /// <summary>
        /// データ変更判定
        /// </summary>
        /// <param name="checkDateTime">指定日時</param>
        /// <returns>true:変更あり false:変更なし</returns>
        public bool CheckDataChanged(NTBridgeLib.SystemTime checkDateTime)
        {
            // checkDateTime is forwarded as a SystemTime value. A nonzero native result is
            // returned as true, zero as false.
            return (NTBridgeLib.NTBridge_CheckDataChanged(this.ptrNTBridge, checkDateTime) != 0);
        }

        /// <summary>
        /// 変更データリストを取得する
        /// </summary>
        /// <returns>true:成功 false:失敗</returns>
        public bool TopChangedData()
        {
            // Pairs with NextChangedData the way TopData pairs with NextData.
            return (NTBridgeLib.NTBridge_TopChangedData(this.ptrNTBridge) != 0);
        }

        /// <summary>
        /// 変更データリストの次を取得する
        /// </summary>
        /// <param name="dataPath">データパス</param>
        /// <returns>true:成功 false:失敗</returns>
        public bool NextChangedData(out string dataPath)
        {
            // Same 1024-character buffer as NextData.
            StringBuilder sb = new StringBuilder(1024);
            long ret = NTBridgeLib.NTBridge_NextChangedData(this.ptrNTBridge, sb);
            // dataPath is assigned even on failure, so use it only after the method returns true.
            dataPath = sb.ToString();
            return (ret != 0);
        }
    }
}
