/*
 * Code definitions that the solder pot system settings are typed with.
 */
namespace FX305_DeviceCommunication.CodeDefinitions
{
    /// <summary>
    /// ハンダの種類
    /// </summary>
    public enum SolderType
    {
        /// <summary>
        /// 鉛フリーハンダ
        /// </summary>
        LeadFree,

        /// <summary>
        /// 鉛入りハンダ
        /// </summary>
        Leaded,
    }

    /// <summary>
    /// パスワードロック状態
    /// </summary>
    public enum LockStatus
    {
        /// <summary>
        /// ロックなし
        /// </summary>
        NotLocked,

        /// <summary>
        /// 部分ロック
        /// </summary>
        PartialLock,

        /// <summary>
        /// 全ロック
        /// </summary>
        FullLock,
    }

    /// <summary>
    /// 温度単位
    /// </summary>
    public enum TempUnit
    {
        /// <summary>
        /// 摂氏
        /// </summary>
        Celsius,

        /// <summary>
        /// 華氏
        /// </summary>
        Fahrenheit,
    }
}
