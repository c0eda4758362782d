/*
 * Starts external programs with Windows CreateProcess and, depending on the call, waits for them,
 * gets their exit code, returns the process handle, or captures their console output. The blocking
 * GUI variants disable a form, pump application messages until the ProcessFinished flag turns
 * true, then enable the form again and bring the application forward. ProcessInfo, ActiveForm,
 * ProcessFinished and TerminateRequested are static and shared by every call and by the
 * ProcessWatcher each blocking call creates. Because of that, only one such blocking run can be
 * under way at a time. ExecConsoleApp redirects stdout and stderr into pipes that StartPipeReader
 * threads drain, and copies the collected bytes into the caller's lists once the child's output
 * ends.
 */
using System;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Classfwd;
using Borland.Vcl.Controls;
using Borland.Vcl.Units;
using execute;
using execute.Units;

namespace execute.Units
{
    
    public sealed partial class execute
    {
        /// <summary>
        /// Shared between the blocking calls and the ProcessWatcher they create. Each blocking call
        /// resets the two flags before it waits.
        /// </summary>
        internal static Borland.Vcl._PROCESS_INFORMATION ProcessInfo;
        internal static Borland.Vcl.TForm ActiveForm;
        internal static bool ProcessFinished;
        internal static bool TerminateRequested;
        static execute()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(execute).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NativeApi).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
            InitializeExecute();
        }
        public static bool ExecuteNonCancellableExclusiveProcess(string CmdLine)
        {
            // uint.MaxValue is the Win32 INFINITE timeout, so this overload waits as long as the
            // process runs.
            bool Result = ExecuteNonCancellableExclusiveProcess(CmdLine, uint.MaxValue);
            return Result;
        }
        public static bool ExecuteNonCancellableExclusiveProcess(string CmdLine, uint TimeoutMilliseconds)
        {
            bool Result = false;
            Borland.Vcl._STARTUPINFO SInfo = new Borland.Vcl._STARTUPINFO();
            SInfo.cb = (uint)(System.Runtime.InteropServices.Marshal.SizeOf(SInfo));
            Borland.Vcl._PROCESS_INFORMATION PInfo;
            if (NativeApi.CreateProcess(null, new System.Text.StringBuilder(CmdLine), System.IntPtr.Zero, System.IntPtr.Zero, (Borland.Delphi.LongBool)0, 0, null, null, ref SInfo, out PInfo) != (Borland.Delphi.LongBool)0)
            {
                try
                {
                    // Zero from WaitForSingleObject means the process ended within the timeout. A
                    // timeout or wait failure leaves Result false.
                    Result = NativeApi.WaitForSingleObject(PInfo.hProcess, TimeoutMilliseconds) == 0;
                    if (!Result)
                    {
                        uint ExitCode;
                        NativeApi.GetExitCodeProcess(PInfo.hProcess, out ExitCode);
                        // A process still running after the timeout is killed, using the exit code
                        // it reports at that moment as its termination code.
                        NativeApi.TerminateProcess(PInfo.hProcess, ExitCode);
                    }
                }
                finally
                {
                    NativeApi.CloseHandle(PInfo.hProcess);
                }
            }
            return Result;
        }
        public static bool ExecuteNonCancellableExclusiveProcessAndGetExitCode([System.Runtime.InteropServices.InAttribute()] string CmdLine, ref uint ExitCode)
        {
            bool Result = false;
            Borland.Vcl._STARTUPINFO SInfo = new Borland.Vcl._STARTUPINFO();
            SInfo.cb = (uint)(System.Runtime.InteropServices.Marshal.SizeOf(SInfo));
            Borland.Vcl._PROCESS_INFORMATION PInfo;
            if (NativeApi.CreateProcess(null, new System.Text.StringBuilder(CmdLine), System.IntPtr.Zero, System.IntPtr.Zero, (Borland.Delphi.LongBool)0, 0, null, null, ref SInfo, out PInfo) != (Borland.Delphi.LongBool)0)
            {
                // True means only that the process started. The exit code is reported through
                // ExitCode, and ExitCode is left untouched when CreateProcess fails.
                Result = true;
                NativeApi.WaitForSingleObject(PInfo.hProcess, uint.MaxValue);
                NativeApi.GetExitCodeProcess(PInfo.hProcess, out ExitCode);
                NativeApi.CloseHandle(PInfo.hProcess);
                NativeApi.CloseHandle(PInfo.hThread);
            }
            return Result;
        }
        internal static bool IsModalFormActive()
        {
            bool Result = true;
            int I;
            for (I = 0; I <= Borland.Vcl.Units.Forms.Screen.FormCount - 1; ++(I))
            {
                // Returns true as soon as any form on the screen has bit 8 set in its FormState.
                // It returns false when none has it, including when there are no forms.
                if (((int)(Borland.Vcl.Units.Forms.Screen.get_Forms(I).FormState) & 8) != 0)
                {
                    return Result;
                }
            }
            Result = false;
            return Result;
        }
        public static bool ExecuteExclusiveProcess(string CmdLine, [System.Runtime.InteropServices.DefaultParameterValue(null)] Borland.Vcl.TForm Form, [System.Runtime.InteropServices.DefaultParameterValue(false)] bool RunAs16BitApp, [System.Runtime.InteropServices.DefaultParameterValue(false)] bool HideUI)
        {
            uint flags;
            bool Result = false;
            Borland.Vcl._STARTUPINFO SInfo = new Borland.Vcl._STARTUPINFO();
            SInfo.cb = (uint)(System.Runtime.InteropServices.Marshal.SizeOf(SInfo));
            // dwFlags 1 makes CreateProcess apply wShowWindow, so HideUI chooses between 0
            // (hidden) and 1 (normal).
            SInfo.dwFlags = 1;
            if (HideUI)
            {
                SInfo.wShowWindow = 0;
            }
            else
            {
                SInfo.wShowWindow = 1;
            }
            flags = default(uint);
            if (RunAs16BitApp)
            {
                // Creation flag 2048 is added only when RunAs16BitApp is set.
                flags |= 2048;
            }
            if (NativeApi.CreateProcess(null, new System.Text.StringBuilder(CmdLine), System.IntPtr.Zero, System.IntPtr.Zero, (Borland.Delphi.LongBool)0, flags, null, null, ref SInfo, out ProcessInfo) != (Borland.Delphi.LongBool)0)
            {
                Result = true;
                if (Form != null)
                {
                    ActiveForm = Form;
                }
                else
                {
                    ActiveForm = Borland.Vcl.Units.Forms.Application.MainForm;
                }
                // The form is disabled only while no modal form is open and it is visible. The
                // same test decides below whether it is enabled again.
                if (!IsModalFormActive() && ActiveForm.Visible)
                {
                    ActiveForm.Enabled = false;
                }
                // Waits until the new process is ready for input before the message loop starts.
                NativeApi.WaitForInputIdle(ProcessInfo.hProcess, uint.MaxValue);
                // Cleared before the watcher starts, so a true value left by an earlier run can't
                // end this wait at once.
                ProcessFinished = false;
                new ProcessWatcher(uint.MaxValue);
                do
                {
                    // HandleMessage processes one queued message at a time, so the GUI keeps
                    // responding while the loop waits for ProcessFinished.
                    Borland.Vcl.Units.Forms.Application.HandleMessage();
                } while (!ProcessFinished);
                if (!IsModalFormActive() && ActiveForm.Visible)
                {
                    ActiveForm.Enabled = true;
                }
                NativeApi.CloseHandle(ProcessInfo.hProcess);
                NativeApi.CloseHandle(ProcessInfo.hThread);
                // Brings the calling application back to the foreground after the child has
                // finished.
                NativeApi.SetForegroundWindow(Borland.Vcl.Units.Forms.Application.Handle);
            }
            return Result;
        }
        public static bool ExecuteProcess(string CmdLine)
        {
            bool Result;
            System.IntPtr dummy = default(System.IntPtr);
            Result = ExecuteProcess(CmdLine, ref dummy);
            return Result;
        }
        public static bool ExecuteProcess(string CmdLine, [Borland.Vcl.THandle()] ref System.IntPtr ProcessHandle)
        {
            bool Result;
            Borland.Vcl._STARTUPINFO SInfo = new Borland.Vcl._STARTUPINFO();
            SInfo.cb = (uint)(System.Runtime.InteropServices.Marshal.SizeOf(SInfo));
            SInfo.dwFlags = 1;
            SInfo.wShowWindow = 1;
            Borland.Vcl._PROCESS_INFORMATION PInfo;
            Result = NativeApi.CreateProcess(null, new System.Text.StringBuilder(CmdLine), System.IntPtr.Zero, System.IntPtr.Zero, (Borland.Delphi.LongBool)0, 0, null, null, ref SInfo, out PInfo) != (Borland.Delphi.LongBool)0;
            if (Result)
            {
                // The process handle is returned open. Closing it is the caller's job, and the
                // thread handle in PInfo is not passed back.
                ProcessHandle = PInfo.hProcess;
            }
            return Result;
        }
        public static void ExecConsoleApp(string ExeName, string Arguments, Borland.Vcl.TStringList Output, Borland.Vcl.TStringList Errors, bool Block, [System.Runtime.InteropServices.DefaultParameterValue(null)] Borland.Vcl.TForm Form, [System.Runtime.InteropServices.DefaultParameterValue(true)] bool DisableForm, [System.Runtime.InteropServices.DefaultParameterValue(null)] TExecCancellationFunc CancelledFunc, [System.Runtime.InteropServices.DefaultParameterValue(0)] int TimeoutInMSecs)
        {
            bool NoErrors;
            Borland.Vcl.TMemoryStream AStream;
            bool Cancelled = false;
            Borland.Vcl._SECURITY_ATTRIBUTES securityAttributes = new Borland.Vcl._SECURITY_ATTRIBUTES();
            Borland.Vcl._STARTUPINFO startupInfo = new Borland.Vcl._STARTUPINFO();
            System.IntPtr stdOutRead;
            System.IntPtr stdOutWrite;
            System.IntPtr stdErrRead;
            System.IntPtr stdErrWrite;
            uint numBytesRead;
            byte[] Buffer = new byte[256];
            System.Threading.Thread OutReader = null;
            System.Threading.Thread ErrReader = null;
            System.IO.MemoryStream OutData = new System.IO.MemoryStream();
            System.IO.MemoryStream ErrData = new System.IO.MemoryStream();
            securityAttributes.nLength = (uint)(System.Runtime.InteropServices.Marshal.SizeOf(securityAttributes));
            // -1 is a true LongBool, so both pipe handles can be inherited by the child.
            securityAttributes.bInheritHandle = unchecked((Borland.Delphi.LongBool)(-1));
            securityAttributes.lpSecurityDescriptor = System.IntPtr.Zero;
            NativeApi.CreatePipe(out stdOutRead, out stdOutWrite, ref securityAttributes, 0);
            NativeApi.CreatePipe(out stdErrRead, out stdErrWrite, ref securityAttributes, 0);
            startupInfo.cb = (uint)(System.Runtime.InteropServices.Marshal.SizeOf(startupInfo));
            // 257 is 256 + 1. The 1 is the same show-window flag as above, paired with wShowWindow
            // 0 (hidden), and the 256 makes the child use hStdOutput and hStdError, the write ends
            // of the two pipes.
            startupInfo.dwFlags = 257;
            startupInfo.wShowWindow = 0;
            startupInfo.hStdInput = System.IntPtr.Zero;
            startupInfo.hStdOutput = stdOutWrite;
            startupInfo.hStdError = stdErrWrite;
            // The inherit-handles argument is true, which is what lets the child receive the pipe
            // write ends. Creation flags are 48.
            NoErrors = NativeApi.CreateProcess(null, new System.Text.StringBuilder(ExeName + " " + Arguments), System.IntPtr.Zero, System.IntPtr.Zero, unchecked((Borland.Delphi.LongBool)(-1)), 48u, null, null, ref startupInfo, out ProcessInfo) != (Borland.Delphi.LongBool)0;
            if (NoErrors)
            {
                // Readers start only when the process was created. If creation failed, they stay
                // null and the method throws below before it would join them.
                OutReader = StartPipeReader(stdOutRead, OutData);
                ErrReader = StartPipeReader(stdErrRead, ErrData);
            }
            TerminateRequested = false;
            // With Block false there is no message loop. The Join calls later still wait until the
            // child's output ends.
            if (NoErrors && Block)
            {
                if (Form != null)
                {
                    ActiveForm = Form;
                }
                else
                {
                    ActiveForm = Borland.Vcl.Units.Forms.Application.MainForm;
                }
                if (ActiveForm != null)
                {
                    // With DisableForm false, the form stays enabled during the run. Either way it
                    // is set back to enabled after the loop.
                    ActiveForm.Enabled = !DisableForm;
                }
                ProcessFinished = false;
                TerminateRequested = false;
                // TimeoutInMSecs is passed as an unsigned value, so its default of 0 becomes 0.
                new ProcessWatcher((uint)TimeoutInMSecs);
                do
                {
                    if (ActiveForm != null)
                    {
                        Borland.Vcl.Units.Forms.Application.HandleMessage();
                        if (CancelledFunc != null && CancelledFunc())
                        {
                            Cancelled = true;
                        }
                    }
                    else
                    {
                        // Without any form there is no message pump, so the loop just polls
                        // ProcessFinished every 10 ms.
                        Borland.Vcl.Units.SysUtils.Sleep(10);
                    }
                } while (!(ProcessFinished || Cancelled));
                if (ActiveForm != null)
                {
                    ActiveForm.Enabled = true;
                    NativeApi.SetForegroundWindow(Borland.Vcl.Units.Forms.Application.Handle);
                }
            }
            if (TerminateRequested)
            {
                // Kills the child when TerminateRequested was set while it ran.
                NativeApi.TerminateProcess(ProcessInfo.hProcess, 0);
            }
            // The parent's copies of the write ends must be closed first. Until they are, the
            // pipes can't report end of data, ReadFile in the reader threads would not fail, and
            // the Join calls would never return.
            NativeApi.CloseHandle(stdOutWrite);
            NativeApi.CloseHandle(stdErrWrite);
            // A failed start or a termination request closes the read ends and raises an exception
            // naming the program and arguments, and Output and Errors are not filled.
            if (!NoErrors || TerminateRequested)
            {
                NativeApi.CloseHandle(stdOutRead);
                NativeApi.CloseHandle(stdErrRead);
                throw new System.Exception(Borland.Vcl.Units.SysUtils.Format("Unable to execute '%s' with arguments '%s'", new System.Object[]{ExeName, Arguments}));
            }
            try
            {
                // On cancellation the output is not read and the lists are left as they were.
                if (!(Cancelled || TerminateRequested))
                {
                    AStream = new Borland.Vcl.TMemoryStream();
                    try
                    {
                        // Stdout and stderr are drained by background readers while the child
                        // runs, so neither pipe buffer can fill and stall the child.
                        OutReader.Join();
                        AStream.Write(OutData.ToArray(), (int)OutData.Length);
                        // The reader thread only stops once ReadFile fails, so this loop usually
                        // ends on its first call. Any bytes it does get are added after the
                        // thread's data.
                        while (true)
                        {
                            NoErrors = NativeApi.ReadFile(stdOutRead, Buffer, (uint)(Buffer != null ? Buffer.Length : 0), out numBytesRead, System.IntPtr.Zero) != (Borland.Delphi.LongBool)0;
                            {
                                if (!NoErrors)
                                {
                                    break;
                                }
                                AStream.Write(Buffer, (int)numBytesRead);
                            }
                        }
                        AStream.Position = 0;
                        Output.LoadFromStream(AStream);
                    }
                    finally
                    {
                        AStream.Free();
                    }
                    AStream = new Borland.Vcl.TMemoryStream();
                    try
                    {
                        // Join must come before ErrData is read, because the reader thread writes
                        // to that MemoryStream without any locking.
                        ErrReader.Join();
                        AStream.Write(ErrData.ToArray(), (int)ErrData.Length);
                        while (true)
                        {
                            NoErrors = NativeApi.ReadFile(stdErrRead, Buffer, (uint)(Buffer != null ? Buffer.Length : 0), out numBytesRead, System.IntPtr.Zero) != (Borland.Delphi.LongBool)0;
                            {
                                if (!NoErrors)
                                {
                                    break;
                                }
                                AStream.Write(Buffer, (int)numBytesRead);
                            }
                        }
                        AStream.Position = 0;
                        Errors.LoadFromStream(AStream);
                    }
                    finally
                    {
                        AStream.Free();
                    }
                }
            }
            finally
            {
                NativeApi.CloseHandle(stdOutRead);
                NativeApi.CloseHandle(stdErrRead);
                NativeApi.CloseHandle(ProcessInfo.hProcess);
                NativeApi.CloseHandle(ProcessInfo.hThread);
            }
        }
        private static System.Threading.Thread StartPipeReader(System.IntPtr ReadHandle, System.IO.MemoryStream Data)
        {
            // Reads 256-byte chunks until ReadFile fails, which happens once every write end of
            // the pipe is closed. Each chunk is appended to Data in arrival order.
            System.Threading.Thread Reader = new System.Threading.Thread(new System.Threading.ThreadStart(delegate()
            {
                byte[] Chunk = new byte[256];
                uint Count;
                while (NativeApi.ReadFile(ReadHandle, Chunk, (uint)Chunk.Length, out Count, System.IntPtr.Zero) != (Borland.Delphi.LongBool)0)
                {
                    Data.Write(Chunk, 0, (int)Count);
                }
            }));
            // As a background thread it can't keep the process alive if a pipe never closes.
            Reader.IsBackground = true;
            Reader.Start();
            return Reader;
        }
        public static void InitializeExecute()
        {
        }
    }
}
