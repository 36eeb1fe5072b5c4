// Example caller: implements the four interfaces, plugs the five operations into a settings object
// and runs them on a parameter file.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using FX305 = FX305_DeviceCommunication.Interface;
using FX305Codes = FX305_DeviceCommunication.CodeDefinitions;
using FX805 = FX805_DeviceCommunication.Interface;
using FX805_DeviceCommunication.CodeDefinitions;

namespace Example
{
    /// <summary> 両方の本体設定に共通の設定と操作 (T はその I/F) </summary>
    public class ParameterBase<T>
    {
        public bool IsReadyAlarmEnabled { get; set; }
        public bool OffsetLockOnPartialLock { get; set; }
        public bool PresetSelectLockOnPartialLock { get; set; }
        public bool TempSetLockOnPartialLock { get; set; }
        public string Password { get; set; }
        public bool IsPasswordSet { get; set; }
        /// <summary>
        /// The five operations stay null until Caller.Plug assigns them, and each takes the
        /// settings object itself as its first argument; Settings skips these delegate-typed
        /// properties, so they are never loaded from or written to a file.
        /// </summary>
        public Action<T> SetSystemParameter { get; set; }
        public Action<T> SetTempMode { get; set; }
        public Action<T, string> ReadParameterFile { get; set; }
        public Func<T, string, string> WriteParameterFile { get; set; }
        public Func<T, string, string> WriteParameterSaveFile { get; set; }
        /// <summary>
        /// Getter-only, so Settings skips it: it is filled only by SetSystemParameter, with one
        /// text entry per setting, and never comes from a file.
        /// </summary>
        public Dictionary<string, string> OutPutParameter { get; } = new Dictionary<string, string>();
    }

    public class PotParameter : ParameterBase<FX305.ISystemParameter>, FX305.ISystemParameter
    {
        public FX305Codes.SolderType SolderTypeParam { get; set; }
        public string SolderPotSizeParam { get; set; }
        public bool IsLifeTimerEnabled { get; set; }
        public int LifeTimerTime { get; set; }
        public FX305Codes.LockStatus PasswordLock { get; set; }
        public FX305Codes.TempUnit TempUnit { get; set; }
    }

    public class SensorTemperature : FX305.ISensorTemperature
    {
        public List<string> TemperatureList { get; set; } = new List<string>();
        public string DisplayTemperature { get; set; }
    }

    /// <summary> 範囲はこの例で決めた値 </summary>
    public class StationParameter : ParameterBase<FX805.ISystemParameter>, FX805.ISystemParameter
    {
        public bool IsSleepEnabled { get; set; }
        public int SleepActiveTime { get; set; }
        public int SleepTemp { get; set; }
        public bool IsAutoShutOffEnabled { get; set; }
        public int AutoShutOffActiveTime { get; set; }
        public bool IsErrorAlarmEnabled { get; set; }
        public int LowTempAlarm { get; set; }
        public PowerMode PowerMode { get; set; }
        public bool PowerModeIsPower { get; set; }
        public LockStatus PasswordLock { get; set; }
        public TempUnit TempUnit { get; set; }
        /// <summary>
        /// Getter-only bounds, so they are not settings; Run pairs each XMin and XMax with the int
        /// property X and only reports values outside them, e.g. SleepTemp=400 against 200..300.
        /// </summary>
        public int SleepActiveTimeMin => 1;
        public int SleepActiveTimeMax => 60;
        public int SleepTempMin => 200;
        public int SleepTempMax => 300;
        public int AutoShutOffActiveTimeMin => 1;
        public int AutoShutOffActiveTimeMax => 60;
        public int LowTempAlarmMin => 30;
        public int LowTempAlarmMax => 150;
    }

    public class TipInformation : FX805.ITipInformation
    {
        public string TipType { get; set; }
        public string TipSerialNumber { get; set; }
    }

    /// <summary> 差し込む操作と、それが表示に渡す温度単位・読めなかった行 </summary>
    public class Caller
    {
        /// <summary>
        /// Built by SetTempMode from the first letter of the TempUnit name, e.g. Fahrenheit gives
        /// °F; it stays °C if SetTempMode is not called.
        /// </summary>
        public string Unit = "°C";
        /// <summary>
        /// Lines that neither the settings nor the device object could take; null until
        /// ReadParameterFile runs, so Print needs the file read first.
        /// </summary>
        public List<string> Unread;

        /// <summary> device はセンサー温度・チップ情報の行を受け取る </summary>
        public T Plug<T>(ParameterBase<T> p, object device) where T : class
        {
            // The settings object gets first pick of each line, whatever it rejects is offered to
            // device, and only what both reject ends up in Unread.
            p.ReadParameterFile = (s, path) => Unread = Load(device, Load(s, File.ReadAllLines(path)));
            // Copies the current value of every setting into OutPutParameter as text, so it must
            // run after the file is read and after any derived value is set; s must be the
            // ParameterBase itself.
            p.SetSystemParameter = s =>
            {
                foreach (var m in Settings(s))
                    (s as ParameterBase<T>).OutPutParameter[m.Name] = Format(m.GetValue(s));
            };
            // Needs a TempUnit property on s, which Get finds by name at run time.
            p.SetTempMode = s => Unit = "°" + Get(s, "TempUnit").ToString()[0];
            p.WriteParameterFile = Write;
            // Saves the settings followed by the device lines, so reading the save file back
            // routes those lines to the device again and produces the same text.
            p.WriteParameterSaveFile = (s, path) =>
            {
                var text = Write(s, Text(device));
                File.WriteAllText(path, text);
                return text;
            };
            return p as T;
        }

        /// <summary>
        /// Adds extra on a new line only when it is non-empty, so no trailing blank line appears.
        /// </summary>
        private static string Write(object p, string extra) => Text(p) + (extra == "" ? "" : "\n" + extra);

        /// <summary>
        /// Looks the property up by exact name and throws if it does not exist.
        /// </summary>
        public static object Get(object p, string name) => p.GetType().GetProperty(name).GetValue(p);

        /// <summary> 操作と読み取り専用のメンバーを除いた設定 </summary>
        private static IEnumerable<PropertyInfo> Settings(object p) =>
            p.GetType().GetProperties().Where(m => m.CanWrite && !typeof(Delegate).IsAssignableFrom(m.PropertyType));

        /// <summary>
        /// One Name=Value line per setting, in the order GetProperties returns them.
        /// </summary>
        private static string Text(object p) => string.Join("\n", Settings(p).Select(m => m.Name + "=" + Format(m.GetValue(p))));

        /// <summary>
        /// Lists are joined with commas and no spaces, which Load splits and trims again; null
        /// becomes an empty string, and bools and enums become their names, e.g. False or Leaded.
        /// </summary>
        private static string Format(object value) =>
            value is List<string> list ? string.Join(",", list) : Convert.ToString(value, CultureInfo.InvariantCulture);

        /// <summary> Name=Value の行を p の同名のメンバーに入れ、入らなかった行を返す </summary>
        private static List<string> Load(object p, IEnumerable<string> lines)
        {
            // Rejected lines are collected rather than dropped, so bad content never raises an
            // error out of Load.
            var rest = new List<string>();
            // Blank lines are skipped and not reported.
            foreach (var line in lines.Where(line => line.Trim() != ""))
            {
                // Splits at the first = only, so Password=a=b keeps a=b as its value.
                var pair = line.Split(new[] { '=' }, 2);
                // The name match is exact and case-sensitive after trimming, and getter-only and
                // delegate members can never be targets.
                var member = Settings(p).FirstOrDefault(m => m.Name == pair[0].Trim());
                // A line without = or one naming no setting goes back to the caller unchanged.
                if (member == null || pair.Length < 2)
                {
                    rest.Add(line);
                    continue;
                }
                try
                {
                    var type = member.PropertyType;
                    var value = pair[1].Trim();
                    // Enum names go through Enum.Parse, lists are split at commas with each item
                    // trimmed (250, 251 gives 250 and 251), and everything else is converted with
                    // the invariant culture, so an empty value works for a string but not for an
                    // int.
                    member.SetValue(p, type.IsEnum ? Enum.Parse(type, value)
                        : type == typeof(List<string>) ? value.Split(',').Select(t => t.Trim()).ToList()
                        : Convert.ChangeType(value, type, CultureInfo.InvariantCulture));
                }
                catch (Exception e) when (e is FormatException || e is ArgumentException || e is OverflowException)
                {
                    // Parse failures such as LifeTimerTime=abc are returned as unread lines, and
                    // the member keeps its earlier value.
                    rest.Add(line);
                }
            }
            return rest;
        }
    }

    public static class Program
    {
        public static int Main(string[] args) => Run(args, Console.Out);

        public static int Run(string[] args, TextWriter output)
        {
            // Returns 1 without reading anything if fewer than two arguments are given, the file
            // is missing or the part is unknown.
            if (args.Length < 2 || !File.Exists(args[1]) || (args[0] != "FX305" && args[0] != "FX805"))
            {
                output.WriteLine("usage: dotnet run --project example -- FX305|FX805 <parameter file> [<save file>]");
                return 1;
            }
            // A third argument that is null, as the tests pass it, means no save.
            var save = args.Length > 2 ? args[2] : null;
            if (args[0] == "FX305")
            {
                var sensor = new SensorTemperature();
                var caller = new Caller();
                var p = caller.Plug(new PotParameter(), sensor);
                // Reading comes first: SetTempMode and SetSystemParameter use the loaded values,
                // and Print needs Unread.
                p.ReadParameterFile(p, args[1]);
                p.SetTempMode(p);
                p.SetSystemParameter(p);
                Print(output, caller, p.OutPutParameter);
                output.WriteLine("TemperatureList: " + string.Join(", ", sensor.TemperatureList.Select(t => t + caller.Unit)));
                output.WriteLine("DisplayTemperature: " + sensor.DisplayTemperature + caller.Unit);
                if (save != null)
                    p.WriteParameterSaveFile(p, save);
            }
            else
            {
                var tip = new TipInformation();
                var caller = new Caller();
                var p = caller.Plug(new StationParameter(), tip);
                p.ReadParameterFile(p, args[1]);
                p.SetTempMode(p);
                // Derived before SetSystemParameter so the output shows it; any value loaded from
                // the file for it is overwritten here.
                p.PowerModeIsPower = p.PowerMode == PowerMode.Power;
                p.SetSystemParameter(p);
                Print(output, caller, p.OutPutParameter);
                output.WriteLine($"TipType: {tip.TipType}, TipSerialNumber: {tip.TipSerialNumber}");
                // Each property ending in Min names a bound pair; Replace strips Min, so
                // SleepTempMin yields SleepTemp, which is checked against SleepTempMin and
                // SleepTempMax.
                foreach (var name in p.GetType().GetProperties().Where(m => m.Name.EndsWith("Min")).Select(m => m.Name.Replace("Min", "")))
                {
                    // The cast requires X and both of its bounds to be int.
                    int Get(string member) => (int)Caller.Get(p, member);
                    // Out-of-range values are only reported; they stay loaded and are saved as
                    // read.
                    if (Get(name) < Get(name + "Min") || Get(name) > Get(name + "Max"))
                        output.WriteLine($"out of range: {name}={Get(name)} ({Get(name + "Min")}..{Get(name + "Max")})");
                }
                if (save != null)
                    p.WriteParameterSaveFile(p, save);
            }
            return 0;
        }

        /// <summary>
        /// Prints the setting snapshot first, then each unread line with a not read prefix.
        /// </summary>
        private static void Print(TextWriter output, Caller caller, Dictionary<string, string> settings)
        {
            foreach (var setting in settings)
                output.WriteLine($"{setting.Key}={setting.Value}");
            foreach (var line in caller.Unread)
                output.WriteLine("not read: " + line);
        }
    }
}
