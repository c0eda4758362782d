/*
 * Base for commands. Init checks the native CalcSettings.grx library and its license result before
 * logging START. Exit logs END, and subclasses supply the work in OnCommand.
 */
using System;
using System.Runtime.InteropServices;
using Mechcalc.Utility;

namespace Mechcalc.Command
{
    public abstract class BaseCommand
    {
        public abstract void OnCommand();

        protected virtual void Init() {
            if (!GrxInitialize()) {
                throw new ApplicationException("本バージョンでは起動不可のコマンドです。");
            }

            int licenseType = GrxLicenseType();
            Logger.Log.Info(string.Format("licenseType 【{0}】", licenseType));
            // Any negative license result stops the command with an exception, while zero and
            // positive values pass. The value is logged first either way.
            if (licenseType < 0) {
                throw new ApplicationException("体験版の期限切れのため、コマンドを使用できません。");
            }

            Logger.Log.Info(string.Format("START 【{0}】", GetType().Name));
        }

        protected virtual void Exit() {
            Logger.Log.Info(string.Format("END   【{0}】", GetType().Name));
        }


        [DllImport("CalcSettings.grx", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool GrxInitialize();

        [DllImport("CalcSettings.grx", CallingConvention = CallingConvention.Cdecl)]
        public static extern int GrxLicenseType();
    }
}
