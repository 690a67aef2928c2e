using System;
using System.Windows.Forms;

namespace SydeNia
{
    public partial class OfficeGlobals
    {
        /// <summary>
        /// Records one event. Every event goes to the debug temp log (DebugMode only) and is kept
        /// as the last error of its kind; showMessage also shows it to the user, and writeToServer
        /// or isSilentCrash send it to the server's exception log (WriteToExceptionEventLog, which
        /// sends at most 15 per session). LogAllEvents sends every event to the server.
        /// </summary>
        public void Logger(string Message, string StackTrace = "", string EventSource = "", bool showMessage = false, bool writeToServer = false, bool isSilentCrash = false, ErrorType errorType = ErrorType.MinorError)
        {
            try
            {
                EventsLogged++;
                WriteToDebugTempLog(EventSource + " : " + errorType.ToString() + " : " + Message + (string.IsNullOrEmpty(StackTrace) ? "" : Environment.NewLine + "\t" + StackTrace));

                if (errorType == ErrorType.AuthenticationError) LastAuthenticationError = Message;
                else if (errorType == ErrorType.MinorError) LastMinorError = Message;
                else if (showMessage || writeToServer || isSilentCrash) LastSeriousError = Message;

                if (writeToServer || isSilentCrash || LogAllEvents)
                {
                    WriteToExceptionEventLog(Message, StackTrace, EventSource);
                }

                if (showMessage)
                {
                    string title = DisplayValues != null ? DisplayValues.TitleText : "Galtenia for Office";
                    MessageBox.Show(Message, title, MessageBoxButtons.OK, errorType == ErrorType.MinorError || errorType == ErrorType.AccessError ? MessageBoxIcon.Warning : MessageBoxIcon.Error);
                }
            }
            catch
            {
                // Logging never breaks the caller.
            }
        }
    }
}
