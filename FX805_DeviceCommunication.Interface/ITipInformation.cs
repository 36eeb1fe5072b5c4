// コード品質の規約違反を抑制
#pragma warning disable CS1591
#pragma warning disable IDE1006

namespace FX805_DeviceCommunication.Interface
{
    /// <summary>
    /// チップ情報用 I/F 定義クラス
    /// </summary>
    public interface ITipInformation
    {
        /// <summary> チップタイプ</summary>
        string TipType { get; set; }
        /// <summary> チップシリアル番号</summary>
        string TipSerialNumber { get; set; }
    }
}
