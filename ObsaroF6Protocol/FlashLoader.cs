using Obsaro.Core;

namespace Obsaro.F6.Protocol
{
    /// <summary>
    /// Steps of loading firmware into the unit's flash.
    /// </summary>
    public enum EFlashAction : ushort
    {
        /// <summary>Read the loaded firmware's name, version, date and time.</summary>
        VersionVerify = 0,
        /// <summary>Open a load of Length bytes at BaseAddress.</summary>
        LoadFlash = 1,
        /// <summary>Write Data (Length bytes) at BaseAddress into the open load.</summary>
        WriteChunk = 2,
        /// <summary>Read the checksum of the open load.</summary>
        ReadChecksum = 3,
        /// <summary>Erase the flash area and write the open load into it.</summary>
        MergeWrite = 4,
        /// <summary>Drop the open load.</summary>
        AbortLoad = 5,
    }

    /// <summary>
    /// Flash loader command. Request: action, base address, length, then Data. After Execute, Data
    /// holds the reply payload: a 16-bit status (0 = done), then for VersionVerify four 9-byte
    /// fields (name, version, date, time) and for ReadChecksum the 32-bit checksum.
    /// </summary>
    public class FlashLoader : F6ProtocolBase
    {
        protected override EF6CommandNumber CommandNumber
        {
            get { return EF6CommandNumber.FlashLoader; }
        }

        public EFlashAction FlashAction;
        public uint BaseAddress;
        public uint Length;

        /// <summary>
        /// Request payload before Execute, reply payload after it.
        /// </summary>
        public byte[] Data;

        protected override void SerializeRequest(ByteSerializer oSerializer)
        {
            oSerializer.ByteSerializeAllNamed(
                "FlashAction", FlashAction,
                "BaseAddress", BaseAddress,
                "Length", Length,
                "Data", Data ?? new byte[0]);
        }

        protected override void DeserializeResponse(ByteSerializer oSerializer)
        {
            // The whole payload is kept, status included, so callers index the fields from 2.
            Data = oSerializer.ByteDeserializeByteArray("Data", RemainingResponseBytes(oSerializer));
            int iStatus = (Data.Length >= 2) ? (Data[0] << 8) | Data[1] : 0;
            if (iStatus != 0)
                throw new ProtocolException(string.Format("Flash loader {0} failed with status {1}", FlashAction, iStatus));
        }
    }
}
