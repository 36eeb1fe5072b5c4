/*
 * Holds sensor temperatures as a list of strings, plus a separate string for display.
 */
using System.Collections.Generic;

namespace FX305_DeviceCommunication.Interface
{
    public interface ISensorTemperature
    {
        List<string> TemperatureList { get; set; }
        string DisplayTemperature { get; set;}
    }
}
