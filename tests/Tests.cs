using System;
using Xunit;

public class Tests
{
    [Theory]
    [InlineData(typeof(FX305_DeviceCommunication.Interface.ISystemParameter))]
    [InlineData(typeof(FX805_DeviceCommunication.Interface.ISystemParameter))]
    public void OnlyOutputAndRangesAreGetterOnly(Type settings)
    {
        foreach (var m in settings.GetProperties())
            Assert.True(m.CanWrite != (m.Name == "OutPutParameter" || m.Name.EndsWith("Min") || m.Name.EndsWith("Max")), m.Name);
    }
}
