/*
 * Models the firmware package header that FlashLoaderProgram reads: a printable string, a version
 * of four text fields, the boot struct location, the six-word boot struct and the package
 * checksum. The constructor creates the nested version and boot objects so the reader can fill
 * their properties directly. PackageBoot can also rebuild its 24 bytes for writing back.
 */
using System.IO.Ports;
using System;
using System.Text;
using MultiF63xxDataLib.LocalizedStrings;

using Obsaro.F6.Protocol;
using Obsaro.Communications;

namespace MultiF63xxDataLib
{
    public class PackageHeader
    {

        public string PrintableString { get; set; }
        public PackageVersion PkgVersion  { get; set; }
        public UInt32 BootStructLocationInROM { get; set; }
        public PackageBoot PkgBoot { get; set; }
        public UInt32 PackageCheckSum { get; set; }

        public PackageHeader()
        {
            PkgVersion = new PackageVersion();
            PkgBoot = new PackageBoot();
        }
    }

    public class PackageBoot
    {
        public UInt32 StartingRomAddress { get; set; }
        public UInt32 RAMStartAddress { get; set; }
        public UInt32 ROMLength { get; set; }
        public UInt32 CheckSum { get; set; }
        public UInt32 StartLocation { get; set; }
        public UInt32 StructureCheckSum { get; set; }

        public byte[] GetPackageBootAsBytes()
        {
            // Six 4-byte words at offsets 0, 4, 8, 12, 16 and 20, each in the host byte order that
            // BitConverter.GetBytes gives, the same order ToUInt32 used when reading, so the
            // result reproduces the file's bytes 92 to 115.
            byte[] bytes = new byte[24];
            int index = 0;
            WriteUintBytes(bytes, StartingRomAddress, index);
            WriteUintBytes(bytes, RAMStartAddress, (index += 4));
            WriteUintBytes(bytes, ROMLength,(index += 4));
            WriteUintBytes(bytes, CheckSum, (index += 4));
            WriteUintBytes(bytes, StartLocation, (index += 4));
            WriteUintBytes(bytes, StructureCheckSum, (index += 4));

           return bytes;
        }

        private void WriteUintBytes(byte[] bytes, UInt32 uiValue, int index)
        {
            byte[] b = BitConverter.GetBytes(uiValue);
            Array.Copy(b, 0, bytes, index, 4);
        }
    }

    public class PackageVersion
    {
        public string VersionName { get; set; }
        public string VersionString { get; set; }
        public string VersionDate { get; set; }
        public string VersionTime { get; set; }

        public override bool Equals(object obj)
        {
            PackageVersion buildVersion;

            buildVersion = obj as PackageVersion;

            if (buildVersion == null)
            {
                return false;
            }

            // Ordinal, field-by-field comparison of the raw text, NUL padding included; a null or
            // non-PackageVersion argument gives false.
            return ((VersionName == buildVersion.VersionName) && (VersionString == buildVersion.VersionString)
                && (VersionDate == buildVersion.VersionDate) && (VersionTime == buildVersion.VersionTime));
        }

        public override int GetHashCode()
        {
            // Sums the four fields' hashes, so equal versions hash equally as Equals requires;
            // every field must be non-null.
            return VersionName.GetHashCode() + VersionString.GetHashCode() + VersionDate.GetHashCode() + VersionTime.GetHashCode();
        }

        public string GetVersionString()
        {
            // Strips NUL padding and whitespace from each field for display: fields A, B, C and D
            // become "A:B  C-D", with two spaces.
            return string.Format("{0}:{1}  {2}-{3}", VersionName.Trim('\0').Trim(), VersionString.Trim('\0').Trim(), VersionDate.Trim('\0').Trim(), VersionTime.Trim('\0').Trim());
        }

    }

}
