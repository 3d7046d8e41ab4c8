/*
 * Writes a firmware package file to an instrument over an FChannel, or with the verify-only flag
 * only compares versions, and reports progress through a BackgroundWorker. UploadFirmware checks
 * the file's header checksum and asks the instrument for its version through FlashLoaderVersion.
 * It then calls ProgramFirmware three times: 0xFF filler over the boot struct location, then the
 * package data, then the real boot struct. ProgramFirmware runs one load session per block: it
 * creates the session, writes chunks of up to 512 bytes, compares a locally computed checksum with
 * the instrument's, and then either merge-writes or aborts. Each step reports a FlashStatus
 * through SendStatus, and failures return false instead of throwing.
 */
using System.IO.Ports;
using System;
using System.ComponentModel;
using System.Text;
using System.Net;
using System.IO;
using System.Drawing;
using MultiF63xxDataLib.LocalizedStrings;

using Obsaro.F6.Protocol;
using Obsaro.Communications;

namespace MultiF63xxDataLib
{
    public class FlashLoaderProgram
    {
        string m_sFirmwareFile = string.Empty;
        bool m_bVerifyOnly;
        FChannel m_oFChannel;
        /// <summary>
        /// Zero-length payload reused for the read-checksum and merge-write requests.
        /// </summary>
        byte[] abEmpty = new byte[0];

        public FlashLoaderProgram(FChannel oFChannel, string sFilename, bool bVerifyOnly)
        {
            m_sFirmwareFile = sFilename;
            m_bVerifyOnly = bVerifyOnly;
            m_oFChannel = oFChannel;
        }

        /// <summary>
        /// Upload firmware package to F6300.
        /// </summary>
        /// <param name="worker"></param>
        /// <param name="workerArgs"></param>
        /// <returns></returns>
        public bool UploadFirmware(BackgroundWorker worker, DoWorkEventArgs workerArgs)
        {
            // Reads CancellationPending before anything else, so UploadFirmware needs a non-null
            // worker even though SendStatus accepts null; cancellation is checked only here.
            if (worker.CancellationPending)
            {
                workerArgs.Cancel = true;
                return false;
            }

            SendStatus(worker, EFlashProgress.Header, SR.FirmwareUpdateDialog_ReadingHeader);

            uint uiBytesRead = 0;
            UInt32 uiChecksumCal = 0;
            using (BinaryReader reader = new BinaryReader(File.Open(m_sFirmwareFile, FileMode.Open, FileAccess.Read)))
            {
                // Sums the 116 header bytes in BYTES_IN_LONGWORD steps, each converted to a UInt32
                // in host byte order. The bytes are 50 printable, four 9-byte version fields, 2
                // skipped and seven 4-byte words. The result must equal the PackageCheckSum word
                // stored right after them.
                while (uiBytesRead < 116)
                {
                    uiChecksumCal += BitConverter.ToUInt32(reader.ReadBytes(Constants.BYTES_IN_LONGWORD), 0);
                    uiBytesRead += Constants.BYTES_IN_LONGWORD;
                }

                reader.Close();
            }

            FileInfo fileInfo = new FileInfo(m_sFirmwareFile);
            UInt32 uiPkgSize = (UInt32)fileInfo.Length;

            byte[] packageData = new byte[uiPkgSize + 256];
            PackageHeader pkgHeader = new PackageHeader();

            // Reopens the file to parse the same 116 bytes field by field; by the sizes above, the
            // boot struct location sits at byte 88 and the six PackageBoot words at bytes 92 to
            // 115.
            using (BinaryReader reader = new BinaryReader(File.Open(m_sFirmwareFile, FileMode.Open, FileAccess.Read)))
            {
                pkgHeader.PrintableString = System.Text.Encoding.UTF8.GetString(reader.ReadBytes(50));
                pkgHeader.PkgVersion.VersionName = System.Text.Encoding.UTF8.GetString(reader.ReadBytes(9));
                pkgHeader.PkgVersion.VersionString = System.Text.Encoding.UTF8.GetString(reader.ReadBytes(9));
                pkgHeader.PkgVersion.VersionDate = System.Text.Encoding.UTF8.GetString(reader.ReadBytes(9));
                pkgHeader.PkgVersion.VersionTime = System.Text.Encoding.UTF8.GetString(reader.ReadBytes(9));

                reader.ReadBytes(2);

                pkgHeader.BootStructLocationInROM = BitConverter.ToUInt32(reader.ReadBytes(4), 0);
                pkgHeader.PkgBoot.StartingRomAddress = BitConverter.ToUInt32(reader.ReadBytes(4), 0);
                pkgHeader.PkgBoot.RAMStartAddress = BitConverter.ToUInt32(reader.ReadBytes(4), 0);
                pkgHeader.PkgBoot.ROMLength = BitConverter.ToUInt32(reader.ReadBytes(4), 0);
                pkgHeader.PkgBoot.CheckSum = BitConverter.ToUInt32(reader.ReadBytes(4), 0);
                pkgHeader.PkgBoot.StartLocation = BitConverter.ToUInt32(reader.ReadBytes(4), 0);
                pkgHeader.PkgBoot.StructureCheckSum = BitConverter.ToUInt32(reader.ReadBytes(4), 0);


                pkgHeader.PackageCheckSum = BitConverter.ToUInt32(reader.ReadBytes(4), 0);

                // Replaces the earlier buffer with every byte after the 120-byte prefix, for
                // example 10,120 bytes for a 10,240-byte file; this array's length later sets how
                // much data is programmed.
                packageData = reader.ReadBytes((int)uiPkgSize - 120);//120->Header information 116 bytes, checksum 4- bytes

                reader.Close();
            }

            // A header mismatch stops here, before any request is sent to the instrument.
            if (pkgHeader.PackageCheckSum != uiChecksumCal)
            {
                SendStatus(worker, EFlashProgress.Error, SR.FirmwareUpdateDialog_PkgChecksumFailed);
                return false;
            }

            //check instrument version by sendign flashloaderversion request.
            PackageVersion oInstrVersion = null; // temp variable.
            // FlashLoaderVersion has already reported its own error, so this path returns without
            // another status.
            if (!FlashLoaderVersion(m_oFChannel, worker, out oInstrVersion))
            {
                return false;
            }
            string strVersions = string.Empty;

            // Verify-only mode compares the raw fields, NUL padding included, through
            // PackageVersion.Equals and reports the trimmed strings, returning true whether they
            // match or not.
            if (m_bVerifyOnly)
            {
                //check versions
                if (pkgHeader.PkgVersion.Equals(oInstrVersion))
                {
                    strVersions = SR.FirmwareUpdateDialog_VersionMatch(pkgHeader.PkgVersion.GetVersionString(), oInstrVersion.GetVersionString(), Environment.NewLine);
                }
                else
                {
                    strVersions = SR.FirmwareUpdateDialog_VersionMisMatch(pkgHeader.PkgVersion.GetVersionString(), oInstrVersion.GetVersionString(), Environment.NewLine);
                }

                SendStatus(worker, EFlashProgress.VersionVerify, strVersions);

                //exit verify only - just return. no need to program flash.
                return true;
            }

            // Program EmptyBytes:Boot Struct TE Size 24
            byte[] bootStructBytes = new byte[24];
            // Filling the boot struct region with 0xFF first means that region holds no boot
            // struct while the package data is written; the real one from the header is written
            // only after the data block has been programmed and its checksum confirmed.
            for (int i = 0; i < 24; i++)
            {
                bootStructBytes[i] = 255;
            }

            // Each ProgramFirmware call reports its own error first; the extra status here names
            // which of the three blocks failed.
            if (!ProgramFirmware(m_oFChannel, bootStructBytes, 24, pkgHeader.BootStructLocationInROM, worker, EFlashProgress.EmptyBytes))
            {
                SendStatus(worker, EFlashProgress.Error, SR.FirmwareUpdateDialog_ProgramBootStructEmpty);
                return false;
            }

            // Program PackageData
            if (!ProgramFirmware(m_oFChannel, packageData, (uint)packageData.Length, GetHostToNetworkOrder(pkgHeader.PkgBoot.StartingRomAddress), worker, EFlashProgress.PackageData))
            {
                SendStatus(worker, EFlashProgress.Error, SR.FirmwareUpdateDialog_ProgramData);
                return false;
            }

            // Program Boot Struct
            if (!ProgramFirmware(m_oFChannel, pkgHeader.PkgBoot.GetPackageBootAsBytes(), 24, pkgHeader.BootStructLocationInROM, worker, EFlashProgress.PackageBoot))
            {
                SendStatus(worker, EFlashProgress.Error, SR.FirmwareUpdateDialog_ProgramBootStruct);
                return false;
            }

            SendStatus(worker, EFlashProgress.Done, SR.FirmwareUpdateDialog_Complete);

            return true;
        }

        /// <summary>
        /// Returns false on a transport error or a reply too short to hold the version.
        /// </summary>
        public bool FlashLoaderVersion(FChannel oChannel, BackgroundWorker worker, out PackageVersion oInstrumentVersion)
        {
            bool bResult = true;
            oInstrumentVersion = null;

            var packet = new FlashLoader();
            byte[] emptyDataBytes = new byte[0];
            try
            {
                // The request carries the VersionVerify action with address, length and payload
                // all zero, and the reply's Data is then parsed as the version.
                packet.BaseAddress = 0;
                packet.FlashAction = EFlashAction.VersionVerify;
                packet.Length = 0;
                packet.Data = emptyDataBytes;
                packet.Execute(oChannel);
                // A reply of fewer than 38 bytes makes the copy throw, and the catch reports it.
                oInstrumentVersion = GetInstrumentVersion(packet.Data);
            }
            catch (Exception err)
            {
                SendStatus(worker, EFlashProgress.Error, err.Message);
                bResult = false;
            }

            return bResult;
        }

        /// <summary>
        /// Send status event.
        /// </summary>
        /// <param name="worker"></param>
        /// <param name="eFlashProgress"></param>
        /// <param name="sMsg"></param>
        static void SendStatus(BackgroundWorker worker, EFlashProgress eFlashProgress, string sMsg)
        {
            // The progress argument is Constants.COMM_INST_STATUS rather than a percentage, and
            // the FlashStatus travels as the user state; with a null worker nothing is reported.
            FlashStatus flashStatus = new FlashStatus(eFlashProgress, sMsg);

            if (worker != null)
            {
                worker.ReportProgress(Constants.COMM_INST_STATUS, flashStatus);
            }
        }

        /// <summary>
        /// Reads four 9-byte UTF-8 fields at offsets 2, 11, 20 and 29 of the reply, the same widths
        /// as in the file header, so the result compares with PackageHeader.PkgVersion field for
        /// field; reusing the 9-byte buffer is harmless because each GetString call returns a new
        /// string.
        /// </summary>
        private PackageVersion GetInstrumentVersion(byte[] abVersionData)
        {
            byte[] bytes = new byte[9];
            PackageVersion packageVersion = new PackageVersion();
            int index = 2;
            int length = 9;
            Array.Copy(abVersionData, index, bytes, 0, length);
            packageVersion.VersionName = System.Text.Encoding.UTF8.GetString(bytes);

            index += length;
            Array.Copy(abVersionData, index, bytes, 0, length);
            packageVersion.VersionString = Encoding.UTF8.GetString(bytes);

            index += length;
            Array.Copy(abVersionData, index, bytes, 0, length);
            packageVersion.VersionDate = Encoding.UTF8.GetString(bytes);

            index += length;
            Array.Copy(abVersionData, index, bytes, 0, length);
            packageVersion.VersionTime = Encoding.UTF8.GetString(bytes);

            return packageVersion;
        }

        /// <summary>
        /// Sends the AbortLoad action with zero address, length and payload; unlike the other
        /// requests, any exception from Execute reaches the caller.
        /// </summary>
        public void AbortFlash(FChannel oChannel)
        {
            var packet = new FlashLoader();
            packet.Length = 0;
            packet.BaseAddress = 0;
            packet.FlashAction = EFlashAction.AbortLoad;
            packet.Data = new byte[0];

            packet.Execute(oChannel);
        }

        /// <summary>
        /// Sends uiDataLength bytes of dataBytes starting at uiStartAddress as one load session, so
        /// dataBytes must hold at least uiDataLength bytes; any error is reported and false is
        /// returned.
        /// </summary>
        public bool ProgramFirmware(FChannel oChannel, byte[] dataBytes, UInt32 uiDataLength, UInt32 uiStartAddress, BackgroundWorker worker, EFlashProgress eFlashProgress)
        {
            uint uiTempAddress = uiStartAddress;
            bool bCreateFlashActionVerified = false; // var to ensure if we sent initial "ProAct_CreateFlash" & flash created.
            try
            {
                SendStatus(worker, eFlashProgress, SR.FirmwareUpdateDialog_CreatingFlash);

                var packet = new FlashLoader();

                //ProAct_CreateFlash
                packet.Length = uiDataLength;
                packet.BaseAddress = uiStartAddress;
                packet.FlashAction = EFlashAction.LoadFlash;
                // LoadFlash announces the whole block's address and length before any chunk is
                // written.
                packet.Execute(oChannel);

                // Set only after LoadFlash returned, so an abort is sent only for a session the
                // instrument accepted.
                bCreateFlashActionVerified = true;

                uint uiBytesLeft = uiDataLength;
                int dataIndex = 0;

                //ProAct_WriteChunk
                while (uiBytesLeft > 0)
                {
                    SendStatus(worker, eFlashProgress, SR.FirmwareUpdateDialog_RemainingBytes(uiBytesLeft));

                    UInt32 uiDataChunk;

                    // Chunks are 512 bytes with a shorter last one: 1,300 bytes go as 512 at the
                    // start address, 512 at start+512 and 276 at start+1,024.
                    if (uiBytesLeft < 512)
                    {
                        uiDataChunk = uiBytesLeft;
                    }
                    else
                    {
                        uiDataChunk = 512;
                    }

                    byte[] chunkBytes = new byte[uiDataChunk];
                    int maxIndex = dataIndex + (int)uiDataChunk;
                    int index = 0;
                    for (int x = dataIndex; x < maxIndex; x++)
                    {
                        chunkBytes[index++] = dataBytes[x];
                    }

                    packet.BaseAddress = uiTempAddress;
                    packet.Length = uiDataChunk;
                    packet.FlashAction = EFlashAction.WriteChunk;
                    packet.Data = chunkBytes;
                    packet.Execute(oChannel);

                    //get ready for next chunk
                    uiBytesLeft -= uiDataChunk;
                    uiTempAddress += uiDataChunk;
                    dataIndex += (int)uiDataChunk;
                }

                SendStatus(worker, eFlashProgress, SR.FirmwareUpdateDialog_VerifyingChecksums);

                //ProAct_ReadChecksum
                UInt32 uiCalcChecksum;
                uiCalcChecksum = 0;
                byte[] bytes4 = new byte[4];
                // The local checksum adds four-byte groups that start every BYTES_IN_LONGWORD
                // bytes, each byte-swapped by GetHostToNetworkOrder; positions at or past
                // uiDataLength count as zero.
                for (uint index = 0; index < uiDataLength; index += Constants.BYTES_IN_LONGWORD)
                {
                    bytes4[0] = 0;
                    bytes4[1] = 0;
                    bytes4[2] = 0;
                    bytes4[3] = 0;

                    if (index < uiDataLength)
                    {
                        bytes4[0] = dataBytes[index];
                    }

                    if (index + 1 < uiDataLength)
                    {
                        bytes4[1] = dataBytes[index + 1];
                    }

                    if (index + 2 < uiDataLength)
                    {
                        bytes4[2] = dataBytes[index + 2];
                    }

                    if (index + 3 < uiDataLength)
                    {
                        bytes4[3] = dataBytes[index + 3];
                    }

                    uiCalcChecksum += GetHostToNetworkOrder(BitConverter.ToUInt32(bytes4, 0));
                }

                packet.BaseAddress = uiStartAddress;
                packet.Length = uiDataLength;
                packet.FlashAction = EFlashAction.ReadChecksum;
                packet.Data = abEmpty;
                packet.Execute(oChannel);

                // If the reply is too short, the expected value stays 0, and the comparison below
                // then passes only when the local sum is also 0.
                UInt32 uiChecksum = 0;
                if (packet.Data.Length > 5)//Return packet data is 6 bytes, the checksum is in the last 4 bytes.
                {
                    byte[] abTemp = { packet.Data[2], packet.Data[3], packet.Data[4], packet.Data[5] };
                    uiChecksum = GetHostToNetworkOrder(BitConverter.ToUInt32(abTemp, 0));
                }
              
                //compare checksums and write...or abort
                if (uiChecksum == uiCalcChecksum)
                {
                    //ProAct_EraseandWrite
                    packet.BaseAddress = uiStartAddress;
                    packet.Length = uiDataLength;
                    packet.FlashAction = EFlashAction.MergeWrite;
                    packet.Data = abEmpty;
                    packet.Execute(oChannel);
                }
                else //ProAct_AbortLoad
                {
                    if (bCreateFlashActionVerified)
                    {
                        AbortFlash(oChannel);
                    }

                    SendStatus(worker, EFlashProgress.Error, SR.FirmwareUpdateDialog_ChecksumMismatch);
                    return false;
                }
            }
            catch (Exception err)
            {
                // An exception from any request after LoadFlash succeeded ends the session with
                // AbortLoad before the message is reported.
                if (bCreateFlashActionVerified)
                {
                    AbortFlash(oChannel);
                }

                SendStatus(worker, EFlashProgress.Error, err.Message);
                return false;
            }

            SendStatus(worker, eFlashProgress, SR.FirmwareUpdateDialog_ProgrammingFlash);
            return true;
        }

        /// <summary>
        /// IPAddress.HostToNetworkOrder reverses the four bytes on a little-endian host and leaves
        /// them unchanged on a big-endian one, so 0x00010000 becomes 0x00000100 on a little-endian
        /// host.
        /// </summary>
        static UInt32 GetHostToNetworkOrder(UInt32 uiStartAddress)
        {
            return (UInt32)IPAddress.HostToNetworkOrder((int)uiStartAddress);
        }
    }
}
