// Stand-in for Brimeto.Vce.Interfaces.ICommandSettings of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Interfaces
{
    public interface ICommandSettings
    {
        int GetInt32(string key, int defaultValue);
        uint GetUInt32(string key, uint defaultValue);
        double GetDouble(string key, double defaultValue);
        bool GetBoolean(string key, bool defaultValue);
        string GetString(string key, string defaultValue);
        void SetInt32(string key, int value);
        void SetUInt32(string key, uint value);
        void SetDouble(string key, double value);
        void SetBoolean(string key, bool value);
        void SetString(string key, string value);
    }
}
