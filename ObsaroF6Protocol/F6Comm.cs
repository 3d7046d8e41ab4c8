/*
 * Frames a command as a request, exchanges it over a locked channel and parses the reply back into
 * the same object. Execute serializes through ByteSerialize, retries writes and reads, then calls
 * ByteDeserialize and the channel's response check. F6ProtocolBase fixes the frame as a command
 * byte plus body, so derived commands supply only the body and the response fields. Execute sets
 * the serial flag that trailer counting later reads.
 */
using System;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;

using Obsaro.Communications;
using Obsaro.Core;

namespace Obsaro.F6.Protocol
{
	public abstract class ProtocolBase : IByteSerializable
	{
		/// <summary>
		/// RemainingResponseBytes picks the trailer length from this flag, so the flag only holds a
		/// meaningful value once Execute has run.
		/// </summary>
		protected bool m_bIsSerial;
		protected int  m_iExtraTimeout = 0;

		public abstract void ByteSerialize(ByteSerializer oSerializer);
		public abstract void ByteDeserialize(ByteSerializer oSerializer);

		// Transaction
		public void Execute(FChannel oChannel)
		{
			m_bIsSerial = (oChannel is FChannelSerial);

			// Send request
			MemoryStream oStream = new MemoryStream();
			ByteSerializer oSerializer = new ByteSerializer(oStream, true);
			this.ByteSerialize(oSerializer);
			byte[] abData = oStream.ToArray();

			// Receive response
			byte[] abResponse = null;
			int iWritten = -1;
			lock (oChannel)
			{
				// Zero for serial, one otherwise. The loops test the count before decrementing it,
				// so serial gets one write with one read, and other channels get up to two writes
				// with up to two reads each.
				int iTryCount = m_bIsSerial ? 0 : 1;
				int iWriteCount = iTryCount;
				while (iWriteCount-- >= 0)
				{				
					iWritten = oChannel.Write(abData);
					int iReadCount = iTryCount;
					while (iReadCount-- >= 0)
					{
						bool bIsSoftCorrect;
						abResponse = oChannel.Read(out bIsSoftCorrect, m_iExtraTimeout);
						// A missing or soft-correct reply stops the read attempts; a reply that is
						// not soft-correct is read past, but kept if it is the last one read.
						if (abResponse == null || bIsSoftCorrect)
							break;
					}
					if (abResponse != null)
						break;               // success
				}
			}
			if (abResponse == null)
			{
				// Reached when each write attempt ended on an empty read, which can also overwrite
				// an earlier reply that was not soft-correct.
				LogHelper.Throw(new TimeoutException(), this);
				return;
			}
			ByteSerializer oDeserializer = new ByteSerializer(new MemoryStream(abResponse), true);
			this.ByteDeserialize(oDeserializer);
			oDeserializer.Indent();
			// The channel check gets the byte count of the last write, and runs only after the
			// command body has been parsed.
			oChannel.CheckResponse(oDeserializer, iWritten);
			oDeserializer.Outdent();
			oDeserializer.Newline();
			oDeserializer.DeserializeDone();
		}
	}

	public abstract class F6ProtocolBase : ProtocolBase
	{
		public const int CURRENT_PROTOCOL_REVISION = 2;
		public const int MAX_SOURCES = 12;
		public const int MAX_SV_SOURCES = 36;

		protected abstract EF6CommandNumber CommandNumber {get;}

		// Request
		protected virtual void SerializeRequest(ByteSerializer oSerializer) {}
		protected virtual void DeserializeResponse(ByteSerializer oSerializer) {}
		protected virtual bool HasExtraResponseBytes {get {return false;}}

		// Command Name
		public sealed override void ByteSerialize(ByteSerializer oSerializer)
		{
			oSerializer.ByteSerialize(this.GetType().Name, (byte)this.CommandNumber);
			oSerializer.Indent();
			SerializeRequest(oSerializer);
			oSerializer.Outdent();
		}

		// Response
		public sealed override void ByteDeserialize(ByteSerializer oSerializer)
		{
			// Error & command returned
			int iError = oSerializer.ByteDeserializeByte("Error");
			oSerializer.Indent();
			byte bCommandReceived = oSerializer.ByteDeserializeByte("Command");
			// Only the top bit of the error byte flags an error: 0x81 throws below, 0x01 does not.
			bool bHasError = ((iError & 0x80) != 0);
			EF6CommandNumber eCommand = (EF6CommandNumber)bCommandReceived;
			// A mismatched reply skips body parsing but still balances the indent before the
			// exception below.
			if (eCommand == CommandNumber)
			{
				// Derived specifics
				DeserializeResponse(oSerializer);
			}
			if (HasExtraResponseBytes)
			{
				IgnoreExtraResponseBytes(oSerializer);
			}
			oSerializer.Outdent();

			// Check integrity
			if (eCommand != CommandNumber)
				throw new ProtocolException(string.Format("Response command mismatch: received {0}, expected {1}", eCommand, CommandNumber));
			// The two error-list commands are exempt, so they can read or clear errors while the
			// flag is set.
			if (bHasError
				&& CommandNumber != EF6CommandNumber.GetSystemErrors
				&& CommandNumber != EF6CommandNumber.ClearSystemErrors)
				throw new SystemErrorException();
		}

		// Protocol Object Utility Functions

		// Tally remaining bytes
		protected int RemainingResponseBytes(ByteSerializer oSerializer)
		{
			// Example: a 40-byte serial reply read up to position 30 leaves 40 - 30 - 1 = 9 body
			// bytes.
			return (int)(oSerializer.Stream.Length - oSerializer.Stream.Position) 
				- (m_bIsSerial ? 1 : 4);      // Checksum or CRC
		}

		// Ignore response bytes
		protected void IgnoreExtraResponseBytes(ByteSerializer oSerializer)
		{
			int iExtraCount = RemainingResponseBytes(oSerializer);
			// A zero or negative count reads nothing.
			if (iExtraCount > 0)
			{
				oSerializer.ByteDeserializeByteArray("Extra Data", iExtraCount);
			}
		}

		// Parse IPAddress from bytes
		protected IPAddress ParseIPBytes(byte[] abData)
		{
			// Needs at least four bytes; only the first four are used, as a dotted quad.
			return IPAddress.Parse(string.Format("{0}.{1}.{2}.{3}", abData[0], abData[1], abData[2], abData[3]));
		}
	}

	// Custom subclass for dealing with the 0x80 error code
	public class SystemErrorException : ProtocolException
	{
		public SystemErrorException() : base("System Error") {}
	}
}
