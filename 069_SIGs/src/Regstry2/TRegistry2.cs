using System;
using System.Runtime.InteropServices;

namespace Regstry2
{
    /// <summary>
    /// Adds read-with-default helpers and locale-independent float storage on top of the
    /// redirecting registry base.
    /// </summary>
    public partial class TRegistry2
        : SeeThruRegistry.TSeeThruRegistry
    {
        // Default constructor
        public TRegistry2([In] [DefaultParameterValue(UserRootAccess.CurrentUser)] UserRootAccess by)
        {
            // HKEY_CURRENT_USER
            base.RootKey = Borland.Vcl.THandleHelper.op_Implicit(0x80000001u);
            // The current-user branch opens the base key with CanCreate true, so a missing key is
            // created rather than failing.
            OpenKey(Regstry2.Units.Regstry2.rkRegBasekey, true);
        }

        // Preserve LOCAL_MACHINE registry access
        public TRegistry2([In] [DefaultParameterValue(LocalRootAccess.LocalMachine)] LocalRootAccess by)
        {
            // HKEY_LOCAL_MACHINE
            base.RootKey = Borland.Vcl.THandleHelper.op_Implicit(0x80000002u);
            // The machine root is opened read-only, so this instance can read settings but not
            // write them under that root.
            OpenKeyReadOnly(Regstry2.Units.Regstry2.rkRegBasekey);
        }

        // Attempts to read a string from the registry, if no
        // entry exists or the value read is null then value of
        // Default is returned
        public string ReadStringDefault(string Name, string Default)
        {
            // Every path below assigns this local, so a default is always returned and no
            // exception escapes.
            string ReadStringDefault;
            // This checks for the value first, so an absent value never reaches ReadString and
            // costs no exception.
            if (ValueExists(Name))
            {
                try
                {
                    // A value that exists but has the wrong type throws here, and that is handled
                    // as if the value were missing.
                    ReadStringDefault = ReadString(Name);
                    // An empty string counts as unset here, so a stored "" can never override
                    // Default.
                    if (string.IsNullOrEmpty(ReadStringDefault))
                    {
                        ReadStringDefault = Default;
                    }
                }
                catch (Exception)
                {
                    ReadStringDefault = Default;
                }
            }
            else
            {
                ReadStringDefault = Default;
            }
            return ReadStringDefault;
        }

        // Attempts to read an Integer from the registry, if no
        // entry exists then value of Default is returned
        public int ReadIntegerDefault(string Name, int Default)
        {
            // Unlike the string reader, a stored 0 is returned as it stands and does not fall back
            // to Default.
            int ReadIntegerDefault;
            if (ValueExists(Name))
            {
                try
                {
                    // A value of the wrong type throws here and falls back to Default.
                    ReadIntegerDefault = ReadInteger(Name);
                }
                catch (Exception)
                {
                    ReadIntegerDefault = Default;
                }
            }
            else
            {
                ReadIntegerDefault = Default;
            }
            return ReadIntegerDefault;
        }

        // Attempts to read an Floating point from the registry, if no
        // entry exists then value of Default is returned
        public double ReadFloatDefault(string Name, double Default)
        {
            double ReadFloatDefault;
            if (ValueExists(Name))
            {
                try
                {
                    // This calls the overridden ReadFloat below, which reports a parse error and
                    // returns 0.0 itself. The catch only sees failures that method lets through.
                    ReadFloatDefault = ReadFloat(Name);
                }
                catch (Exception)
                {
                    ReadFloatDefault = Default;
                }
            }
            else
            {
                ReadFloatDefault = Default;
            }
            return ReadFloatDefault;
        }

        // Attempts to read an Boolean from the registry, if no
        // entry exists then value of Default is returned
        public bool ReadBoolDefault(string Name, bool Default)
        {
            bool ReadBoolDefault;
            if (ValueExists(Name))
            {
                try
                {
                    // This calls base.ReadBool explicitly because this class does not redeclare
                    // it.
                    ReadBoolDefault = base.ReadBool(Name);
                }
                catch (Exception)
                {
                    ReadBoolDefault = Default;
                }
            }
            else
            {
                ReadBoolDefault = Default;
            }
            return ReadBoolDefault;
        }

        // Stores a Floating point number
        public void WriteFloat(string Name, double Value)
        {
            // Floats are written as strings in a fixed, locale-free format, so a value written
            // under one locale reads back the same under another.
            base.WriteString(Name, Locale.Units.Locale.NoLocaleFloatToStr(Value));
        }

        // Reads as Floating point number. Displays error message and
        // returns 0.0 if an Exception is raised, normally if the string
        // cannot be converted to a valid floating point no.
        public new double ReadFloat(string Name)
        {
            // This hides the base ReadFloat and pairs with WriteFloat: the value is stored as a
            // string, not as binary.
            double ReadFloat;
            try
            {
                // Parsing ignores the current locale, so "1.5" reads as one and a half even where
                // the comma is the decimal separator.
                ReadFloat = Locale.Units.Locale.NoLocaleStrToFloat(ReadString(Name));
            }
            catch (Exception)
            {
                // The user sees a message naming the value, and the caller gets 0.0, which cannot
                // be told apart from a stored zero.
                Borland.Vcl.Units.Dialogs.ShowMessage(Pas_lang.Units.Pas_lang.FormatMsg(Pas_lang.Units.Pas_lang.DVMstr(Regstry2.Units.Regstry2.PrimaryCode), new string[] { Name }));
                ReadFloat = 0.0;
            }
            return ReadFloat;
        }

        // Preserve LOCAL_MACHINE registry access and find BASEKEY (read/write)
        public TRegistry2([In] [DefaultParameterValue(LocalRootReadWriteAccess.ReadWriteAccess)] LocalRootReadWriteAccess by)
        {
            // HKEY_LOCAL_MACHINE
            base.RootKey = Borland.Vcl.THandleHelper.op_Implicit(0x80000002u);
            // This opens the machine root for writing and creates the key if it is absent, so it
            // needs write rights under that root.
            OpenKey(Regstry2.Units.Regstry2.rkRegBasekey, true);
        }

        /// <summary>
        /// These plain constructors set no root and open no key; the caller must do both.
        /// </summary>
        public TRegistry2()
        : base()
        {
        }
        public TRegistry2(uint AAccess)
        : base(AAccess)
        {
        }

        /// <summary>
        /// Each single-value enum exists only to pick a constructor overload; the value it holds is
        /// never read.
        /// </summary>
        public enum UserRootAccess : byte
        {
            CurrentUser = 0,
        }

        public enum LocalRootAccess : byte
        {
            LocalMachine = 0,
        }

        public enum LocalRootReadWriteAccess : byte
        {
            ReadWriteAccess = 0,
        }
    }
}
