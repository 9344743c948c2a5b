using System;
using System.Diagnostics;
using System.Threading;

namespace FloodAreaExtension.Core
{
    /// <summary>
    /// This runs the flood engine as a child process on one thread and receives its progress on
    /// another.
    /// </summary>
    public class CalculationControl
    {
        #region Variables
        private const int KILL_TIMEOUT_MS = 4000;
        private const int KILL_THREAD_TIMEOUT_MS = 2000;

        // Own DTO for passing multiple parameters to a thread body.
        internal struct ThreadParameters
        {
            public int str_argc;
            public String[] str_argv;
            public CalculationInfo calculationInfo;
        }
        private ThreadParameters parameters;

        private Thread floodThread;
        private Process floodProcess;
        public Thread serverThread;

        /// <summary>
        /// This is written by the calculation thread. A value of 0 means no message, a key of
        /// ErrDict gets a localized message, and -1 means starting or waiting threw.
        /// </summary>
        public int CalculationResultCode { get; private set; }

        public bool IsAlive
        {
            get
            {
                return floodThread != null ? floodThread.IsAlive : false;
            }
        }
        #endregion

        public CalculationControl()
        {
            parameters = new ThreadParameters();
        }

        public void StartCalculation(CalculationInfo calculationInfo, FloodAreaExt ext)
        {
            parameters.calculationInfo = calculationInfo;

            //start server thread
            ThreadStart server = new ThreadStart(() => { FngUdpListener.StartListener(ref calculationInfo.calcStatus); });
            // The listener starts before the engine so the port is bound before any progress is
            // sent. It writes through a ref into the calcStatus of the CalculationInfo passed in.
            serverThread = new Thread(server);
            // The listener stays in its receive loop until DisconnectUdp closes the socket.
            serverThread.Start();

            //start flood thread
            ThreadStart job = new ThreadStart(() => { CalcThreadBody(ext); });
            floodThread = new Thread(job);
            floodThread.Start();
            
        }

        /// <summary>
        /// This method will be executed by the calc thread.
        /// It runs FloodArea and reports a failing result code to the user.
        /// </summary>
        /// <param name="ext">ArcGIS instance</param>
        private void CalcThreadBody(FloodAreaExt ext)
        {
            try
            {
                CalculationResultCode = StartFloodArea(ext);

                // A code with an ErrDict entry shows its resource text. Any other nonzero code
                // shows only the number, and 0 shows nothing.
                if (Utils.ErrDict.ContainsKey(CalculationResultCode))
                {
                    Utils.MsgError(Core.FloodAreaExt.ResourceManager.GetString("stuff_operationFailed") + Core.FloodAreaExt.ResourceManager.GetString("stuff_InterruptCalculation") + "\n\n" + Core.FloodAreaExt.ResourceManager.GetString(Utils.ErrDict[CalculationResultCode])+ " Error Code: " +CalculationResultCode.ToString());
                }
                else if(CalculationResultCode != 0)
                {
                    Utils.MsgError(Core.FloodAreaExt.ResourceManager.GetString("stuff_operationFailed") + Core.FloodAreaExt.ResourceManager.GetString("stuff_InterruptCalculation")+ "\n\n" + CalculationResultCode.ToString());
                }

                


            }
            catch (Exception e)
            {
                // Exceptions here are logged but not shown to the user.
                Utils.Logger.Error("Core-call in CalcThreadBody failed!!!", e);
                this.CalculationResultCode = -1;
            }
        }

        private int StartFloodArea(FloodAreaExt ext)
        {
            floodProcess = new Process();
            floodProcess.StartInfo.FileName = (Utils.assemblyFolder + "\\" + Utils.FLOODAREAEXE).Replace('\\', System.IO.Path.DirectorySeparatorChar);
            // The temp directory is concatenated directly, so it must end with a separator:
            // "C:\tmp\" gives "C:\tmp\fng.xml". Quoted, so that its backslashes reach the engine.
            floodProcess.StartInfo.Arguments = "\"" + ext.Parameter.Settings_tBoxTmpDir + "fng.xml\"";
            // Output redirection requires UseShellExecute to be false.
            floodProcess.StartInfo.UseShellExecute = false;
            floodProcess.StartInfo.RedirectStandardOutput = true;
            floodProcess.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            floodProcess.StartInfo.CreateNoWindow = true;
            floodProcess.Start();
            // The output is discarded but drained so the child cannot block on a full pipe.
            // ReadToEnd returns once the child closes its output.
            floodProcess.StandardOutput.ReadToEnd();
            floodProcess.WaitForExit();
            int exitCode = floodProcess.ExitCode;
            floodProcess.Dispose();

            // Where exit statuses are 0..255 an ErrDict code arrives as its low byte (-100 as 156).
            foreach (int code in Utils.ErrDict.Keys)
                if ((code & 0xFF) == exitCode)
                    return code;
            return exitCode;
        }

        /// <summary>
        /// Kills the C++ FloodArea process causing it to wrap up itself.
        /// The FloodArea thread calling it is assumed to terminate shortly thereafter.
        /// The KILL_TIMEOUT ensures that on faulty thread termination in any cirumstances it aborts the thread.
        /// If the thread is also still alive after KILL_THREAD_TIMEOUT, the user is informed about the not terminated thread. 
        /// </summary>
        internal void KillInitiated()
        {
            // The process may not be started yet or may have ended already; the watchdog runs
            // either way.
            try
            {
                floodProcess.Kill();
            }
            catch (Exception e)
            {
                Utils.Logger.Warn("The FloodArea process could not be killed: " + e.Message);
            }

            new Thread(new ThreadStart(() => 
            {
                // The watchdog runs on its own thread so the caller returns at once. The worst
                // case before the user is told is 4 s plus 2 s.
                Thread.Sleep(KILL_TIMEOUT_MS);

                if (floodThread.IsAlive)
                {
                    Utils.Logger.Error("The FloodArea calculation thread was still alive after the timeout! Trying to kill the thread...");
                    AbortCoreThread();
                }
            })).Start();
        }

        /// <summary>
        /// Tries to abort the core thread and if not terminated alerts the user about it.
        /// </summary>
        private void AbortCoreThread()
        {
            floodThread.Abort();
            Thread.Sleep(KILL_THREAD_TIMEOUT_MS);

            if (floodThread.IsAlive)
            {
                InformUserThreadNotTerminated();
            }
        }

        private void InformUserThreadNotTerminated()
        {
            Utils.Logger.Fatal("The FloodArea calculation thread could not be aborted.");
            Utils.MsgError("The FloodArea calculation threads could not be terminated.\n" +
                "The only way to terminate the calculation is to close the ArcMap process!");
            // Dropping the reference makes IsAlive report false.
            floodThread = null; //bring the calculation into a consistent state
        }
    }
}
