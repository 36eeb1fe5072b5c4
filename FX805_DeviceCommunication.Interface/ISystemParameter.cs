// コード品質の規約違反を抑制
#pragma warning disable CS1591
#pragma warning disable IDE1006
#pragma warning disable CS1030

using System;
using System.Collections.Generic;
using FX805_DeviceCommunication.CodeDefinitions;

namespace FX805_DeviceCommunication.Interface
{
    /// <summary>
    /// 本体設定情報用 I/F 定義クラス
    /// </summary>
    public interface ISystemParameter
    {
        /// <summary> スリープ機能有効設定 </summary>
        bool IsSleepEnabled { get; set; }

        /// <summary> スリープ移行時間(min) </summary>
        int SleepActiveTime { get; set; }

        /// <summary> スリープ温度(M) </summary>
        int SleepTemp { get; set; }

        /// <summary> 無操作時「待ち(スタンバイ)」機能有効設定 </summary>
        bool IsAutoShutOffEnabled { get; set; }

        /// <summary> 無操作時「待ち(スタンバイ)」移行時間(min) </summary>
        int AutoShutOffActiveTime { get; set; }

        /// <summary> エラーアラーム有効設定 </summary>
        bool IsErrorAlarmEnabled { get; set; }

        /// <summary> 昇温完了ブザー有効設定 </summary>
        bool IsReadyAlarmEnabled { get; set; }

        /// <summary> 低温アラーム温度(M) </summary>
        int LowTempAlarm { get; set; }

        /// <summary> 動作モード</summary>
        PowerMode PowerMode { get; set; }

        /// <summary> 動作モードは加熱状態であるか判定 </summary>
        bool PowerModeIsPower { get; set; }

        /// <summary> パスワードロック状態</summary>
        LockStatus PasswordLock { get; set; }

        /// <summary> 部分ロック時のオフセットロック状態 </summary>
        bool OffsetLockOnPartialLock { get; set; }

        /// <summary> 部分ロック時のプリセットロック状態 </summary>
        bool PresetSelectLockOnPartialLock { get; set; }

        /// <summary> 部分ロック時の設定温度ロック状態 </summary>
        bool TempSetLockOnPartialLock { get; set; }

        /// <summary> パスワード</summary>
        string Password { get; set; }

        /// <summary> パスワードが設定済みであるか判定 </summary>
        bool IsPasswordSet { get; set; }

        /// <summary> 温度単位 </summary>
        TempUnit TempUnit { get; set; }

        /// <summary> システムパラメータ設定コールバック</summary>
        Action<ISystemParameter> SetSystemParameter { get; set; }

        /// <summary> 温度モード設定コールバック</summary>
        Action<ISystemParameter> SetTempMode { get; set; }

        /// <summary> ファイル出力コールバック</summary>
        Func<ISystemParameter, string, string> WriteParameterFile { get; set; }

        /// <summary> ファイル読込コールバック</summary>
        Action<ISystemParameter, string> ReadParameterFile { get; set; }

        /// <summary> ファイル保存コールバック</summary>
        Func<ISystemParameter, string, string> WriteParameterSaveFile { get; set; }

        /// <summary> システムパラメーター出力情報格納用ディクショナリー</summary>
        Dictionary<string, string> OutPutParameter { get; }

        /// <summary> スリープ移行時間最小値 </summary>
        int SleepActiveTimeMin { get; }

        /// <summary> スリープ移行時間最大値 </summary>
        int SleepActiveTimeMax { get; }

        /// <summary> スリープ温度最小値 </summary>
        int SleepTempMin { get; }

        /// <summary> スリープ温度最大値 </summary>
        int SleepTempMax { get; }

        /// <summary> 待ち機能移行時間最小値 </summary>
        int AutoShutOffActiveTimeMin { get; }

        /// <summary> 待ち機能移行時間最大値 </summary>
        int AutoShutOffActiveTimeMax { get; }

        /// <summary> 低温アラーム温度最小値 </summary>
        int LowTempAlarmMin { get; }

        /// <summary> 低温アラーム温度最大値 </summary>
        int LowTempAlarmMax { get; }
    }
}
