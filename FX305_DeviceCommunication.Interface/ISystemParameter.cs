/*
 * Describes one set of solder pot system settings together with the operations that act on them.
 * Besides plain values such as solder type, pot size, life timer, ready alarm, lock flags,
 * password and temperature unit, it carries settable delegates. This way the code that applies
 * settings, sets the temperature mode, or reads and writes parameter files is plugged in from
 * outside rather than fixed here. Each delegate takes an ISystemParameter as its first argument,
 * and the file delegates also take a string.
 */
using System;
using System.Collections.Generic;

namespace FX305_DeviceCommunication.Interface
{
    /// <summary>
    /// OutPutParameter has only a getter, so callers can change its entries but cannot swap the
    /// dictionary through this interface. Every other member, delegates included, can be
    /// reassigned. The two Func members return a string built from the settings and their string
    /// argument.
    /// </summary>
    public interface ISystemParameter
    {
        /// <summary>
        /// ハンダの種類
        /// </summary>
        CodeDefinitions.SolderType SolderTypeParam { get; set; }

        /// <summary>
        /// ハンダ容量
        /// </summary>
        string SolderPotSizeParam { get; set; }

        /// <summary>
        /// 寿命タイマーを使用するか
        /// </summary>
        bool IsLifeTimerEnabled { get; set; }

        /// <summary>
        /// 寿命タイマー稼働時間
        /// </summary>
        int LifeTimerTime { get;  set; }

        /// <summary>
        /// ハンダレディ音
        /// </summary>
        bool IsReadyAlarmEnabled { get; set; }

        /// <summary>
        /// パスワードロック
        /// </summary>
        CodeDefinitions.LockStatus PasswordLock { get; set; }

        /// <summary>
        /// Off set変更を許可にするか
        /// </summary>
        bool OffsetLockOnPartialLock { get; set; }

        /// <summary>
        /// プリセットの切替を許可にするか
        /// </summary>
        bool PresetSelectLockOnPartialLock { get; set; }

        /// <summary>
        /// 温度設定することを許可にするか
        /// </summary>
        bool TempSetLockOnPartialLock { get; set;}

        /// <summary>
        /// Password設定
        /// </summary>
        string Password { get; set; }

        /// <summary>
        /// Passwordが設定しているか
        /// </summary>
        bool IsPasswordSet { get; set; }

        /// <summary>
        /// 温度単位
        /// </summary>
        CodeDefinitions.TempUnit TempUnit { get; set; }

        /// <summary>
        /// System設定をセットする
        /// </summary>
        Action<ISystemParameter> SetSystemParameter{ get; set; }

        /// <summary>
        /// パラメータファイルを読み込む
        /// </summary>
        Action<ISystemParameter,string> ReadParameterFile { get; set; }

        /// <summary>
        /// 温度モードをセットする
        /// </summary>
        Action<ISystemParameter> SetTempMode { get; set; }

        /// <summary>
        /// パラメータファイルに書き出す情報
        /// </summary>
        Func<ISystemParameter,string,string> WriteParameterFile{ get; set; }

        /// <summary>
        /// Save時に使う情報が出力される
        /// </summary>
        Func<ISystemParameter,string,string> WriteParameterSaveFile{get;set;}

        /// <summary>
        /// 出力用のパラメータ
        /// </summary>
        Dictionary<string,string> OutPutParameter { get;}
    }



}
