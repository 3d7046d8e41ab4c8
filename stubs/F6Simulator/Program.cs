// Stand-in for one F6 instrument: the console front end of the device simulator.
//   mono F6Simulator.exe --port 50500 [--serial /dev/pts/N] [--model F6350] [--cpuid 123456]
//                        [--fw 1.2.3] [--error 0x...] [--enhanced]
// Console lines: "error 0xMASK" raises system errors, "source N 0xMASK" a source error,
// "clear" clears them, "badcrc" corrupts the next reply, "state" prints the state, "quit" ends.

using System;
using System.Globalization;
using System.Threading;
using Obsaro.F6.Protocol;

namespace F6Simulator
{
    class Program
    {
        static int Main(string[] asArgs)
        {
            Simulator oSimulator = new Simulator();
            int iPort = 50500;
            string sSerial = null;
            try
            {
                for (int i = 0; i < asArgs.Length; i++)
                {
                    string sValue = (i + 1 < asArgs.Length) ? asArgs[i + 1] : null;
                    switch (asArgs[i])
                    {
                        case "--port": iPort = int.Parse(sValue); i++; break;
                        case "--serial": sSerial = sValue; i++; break;
                        case "--model": oSimulator.Model = (EModelId)Enum.Parse(typeof(EModelId), sValue, true); i++; break;
                        case "--cpuid": oSimulator.CpuId = (int)ParseNumber(sValue); i++; break;
                        case "--fw": oSimulator.FirmwareVersion = Version.Parse(sValue); oSimulator.FlashVersion = sValue; i++; break;
                        case "--error": oSimulator.SystemErrorMask = ParseNumber(sValue); i++; break;
                        case "--enhanced": oSimulator.EnhancedRatingCapable = true; oSimulator.Options |= EHardwareOptions.F6351; break;
                        default: throw new ArgumentException("unknown option " + asArgs[i]);
                    }
                }
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex.Message);
                Console.Error.WriteLine("usage: F6Simulator.exe --port 50500 [--serial /dev/pts/N] [--model F6350] [--cpuid N] [--fw 1.2.3] [--error 0xMASK] [--enhanced]");
                return 2;
            }

            oSimulator.Log = Console.Out;
            oSimulator.Start(iPort);
            if (sSerial != null)
                oSimulator.StartSerial(sSerial);
            Console.WriteLine("F6Simulator: {0} listening on udp 127.0.0.1:{1}{2}", oSimulator.Model, oSimulator.Port,
                sSerial != null ? " and " + sSerial : string.Empty);

            string sLine;
            while ((sLine = Console.ReadLine()) != null)
            {
                string[] asWords = sLine.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (asWords.Length == 0)
                    continue;
                try
                {
                    switch (asWords[0])
                    {
                        case "error": oSimulator.RaiseSystemError(ParseNumber(asWords[1])); break;
                        case "source": oSimulator.RaiseSourceError(int.Parse(asWords[1]), (short)ParseNumber(asWords[2])); break;
                        case "clear": oSimulator.HandleRequest(new byte[] { (byte)EF6CommandNumber.ClearSystemErrors }); break;
                        case "badcrc": lock (oSimulator) oSimulator.CorruptNextReply = true; break;
                        case "state": Console.WriteLine(oSimulator.DescribeState()); break;
                        case "quit": oSimulator.Stop(); return 0;
                        default: Console.WriteLine("commands: error 0xMASK | source N 0xMASK | clear | badcrc | state | quit"); break;
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }
            }
            // Without a console (input closed) the simulator runs until it is killed.
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        private static long ParseNumber(string sText)
        {
            if (sText.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
                return long.Parse(sText.Substring(2), NumberStyles.HexNumber);
            return long.Parse(sText);
        }
    }
}
