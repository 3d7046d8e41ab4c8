/*
 * Carries one progress stage and its message; FlashLoaderProgram.SendStatus builds one per report
 * and hands it to BackgroundWorker.ReportProgress as the user state.
 */
using System.IO.Ports;
using System;
using MultiF63xxDataLib.LocalizedStrings;

using Obsaro.F6.Protocol;
using Obsaro.Communications;

namespace MultiF63xxDataLib
{
    public class FlashStatus
    {
        public EFlashProgress FlashProgress { get; set; }
        public string Message { get; set; }

        public FlashStatus(EFlashProgress eFlashProgress, String sMsg)
        {
            this.FlashProgress = eFlashProgress;
            this.Message = sMsg;
        }
    }
}
