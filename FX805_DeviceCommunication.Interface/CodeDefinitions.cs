// コード品質の規約違反を抑制
#pragma warning disable CS1591
#pragma warning disable IDE1006

namespace FX805_DeviceCommunication.CodeDefinitions
{
    /// <summary>
    /// 動作モード
    /// </summary>
    public enum PowerMode
    {
        /// <summary> 加熱 </summary>
        Power,
        /// <summary> スリープ </summary>
        Sleep,
        /// <summary> 無操作時「待ち(スタンバイ)」 </summary>
        AutoShutOff,
    }

    /// <summary>
    /// パスワードロック状態
    /// </summary>
    public enum LockStatus
    {
        /// <summary> ロックなし </summary>
        NotLocked,
        /// <summary> 部分ロック </summary>
        PartialLock,
        /// <summary> 全ロック </summary>
        FullLock,
    }

    /// <summary>
    /// 温度単位
    /// </summary>
    public enum TempUnit
    {
        /// <summary> 摂氏 </summary>
        Celsius,
        /// <summary> 華氏 </summary>
        Fahrenheit,
    }
}
