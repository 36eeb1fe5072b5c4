/*
 * Runs Program.Run end to end on temporary parameter files and checks the printed output and the
 * saved files. RoundTrip saves, reads the saved text back and saves again, asserting that both
 * saves match. It returns the first output followed by the saved text, so a single assertion can
 * span both. A reflection test checks which interface members are getter-only.
 */
using System;
using System.IO;
using Example;
using Xunit;

public class Tests
{
    [Theory]
    [InlineData(typeof(FX305_DeviceCommunication.Interface.ISystemParameter))]
    [InlineData(typeof(FX805_DeviceCommunication.Interface.ISystemParameter))]
    public void OnlyOutputAndRangesAreGetterOnly(Type settings)
    {
        // The getter-only members must be exactly OutPutParameter and the Min and Max bounds, the
        // same members Caller leaves out of the settings text because they cannot be written.
        foreach (var m in settings.GetProperties())
            Assert.True(m.CanWrite != (m.Name == "OutPutParameter" || m.Name.EndsWith("Min") || m.Name.EndsWith("Max")), m.Name);
    }

    private static string Run(string part, string parameters, string save = null)
    {
        var file = Path.GetTempFileName();
        File.WriteAllText(file, parameters);
        var output = new StringWriter();
        // Fails the test unless Run returns 0; a null save skips saving.
        Assert.Equal(0, Program.Run(new[] { part, file, save }, output));
        return output.ToString();
    }

    // The saved text, read back, saves the same text.
    private static string RoundTrip(string part, string parameters)
    {
        var save = Path.GetTempFileName();
        var output = Run(part, parameters, save);
        var saved = File.ReadAllText(save);
        // Reading the saved file routes the device lines back to the device, so the second save
        // must equal the first.
        Run(part, saved, save);
        Assert.Equal(saved, File.ReadAllText(save));
        return output + saved;
    }

    [Fact]
    public void Fx305Settings()
    {
        // Password=a=b checks splitting at the first =, and unset members are saved as empty or
        // False.
        var text = RoundTrip("FX305", "SolderTypeParam=Leaded\nLifeTimerTime=120\nPassword=a=b");
        Assert.Contains("SolderTypeParam=Leaded\nSolderPotSizeParam=\nIsLifeTimerEnabled=False\nLifeTimerTime=120", text);
        Assert.Contains("Password=a=b", text);
    }

    [Fact]
    public void Fx305SensorTemperaturesCarryTheUnit()
    {
        // Fahrenheit gives the °F suffix, and the spaces in the list are trimmed away.
        var output = Run("FX305", "TempUnit=Fahrenheit\nTemperatureList=250, 251\nDisplayTemperature=250");
        Assert.Contains("TemperatureList: 250°F, 251°F\nDisplayTemperature: 250°F", output);
    }

    [Fact]
    public void Fx805SettingsAndRanges()
    {
        // SleepActiveTime and SleepTemp are out of range while AutoShutOffActiveTime and
        // LowTempAlarm are not; the range lines end the output, so the saved text that starts with
        // IsSleepEnabled follows them directly.
        var text = RoundTrip("FX805", "PowerMode=Sleep\nSleepTemp=400\nLowTempAlarm=100\nSleepActiveTime=0\nAutoShutOffActiveTime=30");
        Assert.Contains("PowerMode=Sleep\nPowerModeIsPower=False", text);
        Assert.Contains("out of range: SleepActiveTime=0 (1..60)\nout of range: SleepTemp=400 (200..300)\nIsSleepEnabled", text);
    }

    [Fact]
    public void Fx805TipInformation()
    {
        var text = RoundTrip("FX805", "TipType=T12\nTipSerialNumber=0042");
        Assert.Contains("TipType: T12, TipSerialNumber: 0042", text);
        // Device lines are appended after the settings, so the saved text ends with them.
        Assert.EndsWith("TipType=T12\nTipSerialNumber=0042", text);
    }

    [Fact]
    public void BadInputIsReportedNotThrown()
    {
        // An unknown name, an unparsable int and a line without = are each reported, and Run still
        // returns 0.
        var output = Run("FX305", "Unknown=1\nLifeTimerTime=abc\nno equals sign");
        Assert.Contains("not read: Unknown=1\nnot read: LifeTimerTime=abc\nnot read: no equals sign", output);
        // An unknown part or a missing file makes Run return 1.
        foreach (var args in new[] { new[] { "FX905", "x" }, new[] { "FX805", "/no/such/file" } })
            Assert.Equal(1, Program.Run(args, new StringWriter()));
    }
}
