/*
 * Declares the value sets that F6 fields are read into or written from: the unit's model, option
 * bits and detected boards from the hardware report, then field values grouped by front panel,
 * Protest, transient, GOOSE and sampled values. For the 16-bit enums a cast between the enum and
 * its number is exact in both directions, and a number with no member still casts to an unnamed
 * value. The simulator reads these fields with ByteDeserializeShortEnum. EModelId alone keeps the
 * default int base, and the simulator turns each of its members into a raw model code through
 * ModelCode.
 */
using System;

namespace Obsaro.F6.Protocol
{
    // Field enums of the F6 protocol. Those that travel on the wire are 16 bits wide; the two
    // bit sets read from ReadHardwarePresent are 32 bits wide.

    #region Hardware

    /// <summary>
    /// F6 model, mapped from the raw model code of ReadHardwarePresent.
    /// </summary>
    public enum EModelId
    {
        /// <summary>
        /// Unknown = 0 is the value a new EModelId field holds. The members after it count up from
        /// 1 in order (F6150 = 1 through F6350 = 7), so adding a member anywhere but the end
        /// renumbers the rest. Simulator.ModelCode returns 0 for Unknown and for any value it has
        /// no case for.
        /// </summary>
        Unknown = 0,
        F6150,
        F6150A,
        F6150B,
        F6150C,
        F6150S,
        F6300,
        F6350,
    }

    /// <summary>
    /// Options enabled in the unit, one bit each.
    /// </summary>
    [Flags]
    public enum EHardwareOptions : uint
    {
        /// <summary>
        /// Each member takes the next bit in declaration order, not the number in its name: F6001
        /// is bit 0, and F6351 is bit 7 (0x80), the bit the simulator's --enhanced switch adds.
        /// Members combine with |, for example F6001 | F6003 = 0x05.
        /// </summary>
        F6001 = 0x00000001,
        F6002 = 0x00000002,
        F6003 = 0x00000004,
        F6005 = 0x00000008,
        F6010 = 0x00000010,
        F6011 = 0x00000020,
        F6020 = 0x00000040,
        F6351 = 0x00000080,
        F6800 = 0x00000100,
        F6803 = 0x00000200,
        F6810 = 0x00000400,
        F6812 = 0x00000800,
        F6816 = 0x00001000,
        F6820 = 0x00002000,
        F6825 = 0x00004000,
        F6835 = 0x00008000,
        F6841 = 0x00010000,
        F6842 = 0x00020000,
        F6843 = 0x00040000,
        F6844 = 0x00080000,
        F6845 = 0x00100000,
        F6860 = 0x00200000,
        F6865 = 0x00400000,
        F6870 = 0x00800000,
        F6871 = 0x01000000,
        F6875 = 0x02000000,
        F6885 = 0x04000000,
        F6895 = 0x08000000,
        F6909 = 0x10000000,
        F6910 = 0x20000000,
        F6920 = 0x40000000,
        /// <summary>
        /// The top bit, 0x80000000, fits only because the enum is backed by uint; under the default
        /// int base this literal would not compile.
        /// </summary>
        Unknown = 0x80000000,
    }

    /// <summary>
    /// Boards detected in the unit, one bit each.
    /// </summary>
    [Flags]
    public enum EDetectedHardwareBoards : uint
    {
        /// <summary>
        /// None = 0 is the empty set, and HasFlag(None) is true for every value, so test for no
        /// boards with == None. The simulator's default board set Cpu | FrontPanel |
        /// VoltageAmplifier | CurrentAmplifier | Network is 0x8F.
        /// </summary>
        None = 0x00000000,
        Cpu = 0x00000001,
        FrontPanel = 0x00000002,
        VoltageAmplifier = 0x00000004,
        CurrentAmplifier = 0x00000008,
        LogicInputs = 0x00000010,
        LogicOutputs = 0x00000020,
        Battery = 0x00000040,
        Network = 0x00000080,
    }

    #endregion

    #region Front panel

    public enum EFpRangeAcDc : ushort
    {
        /// <summary>
        /// EFpRangeAcDc and EPtRangeAcDc share their numbers but are distinct types, as are the
        /// three Close/Open sense enums, so moving a value from one type to the other needs an
        /// explicit cast.
        /// </summary>
        Ac = 0,
        Dc = 1,
    }

    public enum EFpSourceState : ushort
    {
        /// <summary>
        /// The simulator picks a source's state in this order: Error when its error mask is
        /// non-zero, otherwise Disabled when the source is not enabled, otherwise On or Off.
        /// </summary>
        Off = 0,
        On = 1,
        Disabled = 2,
        Error = 3,
    }

    public enum EFpApplyChangeTo : ushort
    {
        Amplitude = 0,
        Phase = 1,
        Frequency = 2,
    }

    public enum EFpResetFlag : ushort
    {
        NoReset = 0,
        Reset = 1,
    }

    public enum EFpTimerControl : ushort
    {
        None = 0,
        LogicInput = 1,
        Trigger = 2,
        SourceOn = 3,
    }

    public enum EFPInputSense : ushort
    {
        NormallyOpen = 0,
        NormallyClosed = 1,
    }

    public enum ELogicOperator : ushort
    {
        None = 0,
        And = 1,
        Or = 2,
    }

    /// <summary>
    /// Battery simulator presets; the value is the amplitude in volts.
    /// </summary>
    public enum EBatteryAmplitude : ushort
    {
        /// <summary>
        /// Each member's value is the voltage itself, so (ushort)EBatteryAmplitude.Battery_125
        /// gives 125. The simulator keeps the battery amplitude as a plain ushort and accepts
        /// values that match no member.
        /// </summary>
        Battery_0 = 0,
        Battery_48 = 48,
        Battery_125 = 125,
        Battery_250 = 250,
    }

    public enum EBatteryState : ushort
    {
        Off = 0,
        On = 1,
    }

    #endregion

    #region Protest

    public enum EPtTimerStatus : ushort
    {
        Reset = 0,
        Running = 1,
        Stopped = 2,
    }

    public enum EPtTimerSenseContact : ushort
    {
        Close = 0,
        Open = 1,
    }

    public enum EPtSenseContact : ushort
    {
        Close = 0,
        Open = 1,
    }

    public enum EPtRangeAcDc : ushort
    {
        Ac = 0,
        Dc = 1,
    }

    public enum EPtDetailedCfgError : ushort
    {
        NoError = 0,
        InvalidSource = 1,
        InvalidRange = 2,
        InvalidFrequency = 3,
    }

    public enum EPtRunStatus : ushort
    {
        Idle = 0,
        Running = 1,
        Done = 2,
    }

    public enum EManualRampType : ushort
    {
        OperateLimit = 0,
        DropOff = 1,
        Pickup = 2,
    }

    #endregion

    #region Transient

    public enum ETrError : ushort
    {
        OK = 0,
        Failed = 1,
    }

    public enum ETrConfigError : ushort
    {
        NoError = 0,
        InvalidSource = 1,
    }

    public enum ETrMode : ushort
    {
        DoNothing = 0,
        Hil = 1,
        Cid = 2,
    }

    public enum EFilterType : ushort
    {
        None = 0,
        LowPass = 1,
    }

    public enum ETransientTransitionMode : ushort
    {
        Edge = 0,
        Level = 1,
    }

    public enum ETrTimerSenseContact : ushort
    {
        Close = 0,
        Open = 1,
    }

    /// <summary>
    /// 1 starts the stream, 0 marks a mid-block message, 2 the last message.
    /// </summary>
    public enum ETrStreamMode : ushort
    {
        Continue = 0,
        Start = 1,
        Last = 2,
    }

    public enum ETrStreamStatus : ushort
    {
        OK = 0,
        Overflow = 1,
    }

    public enum EWaveform : ushort
    {
        Source = 0,
        LogicOutput = 1,
    }

    #endregion

    #region GOOSE

    public enum EGooseError : ushort
    {
        NoError = 0,
        InvalidMessage = 1,
    }

    public enum EGooseState : ushort
    {
        Disabled = 0,
        Enabled = 1,
    }

    public enum EGooseDataType : ushort
    {
        Boolean = 0,
        Integer = 1,
        Unsigned = 2,
        Float = 3,
        BitString = 4,
        Structure = 5,
    }

    public enum EGooseMsgType : ushort
    {
        Subscribe = 0,
        Publish = 1,
    }

    public enum EGooseCompareType : ushort
    {
        Equal = 0,
        NotEqual = 1,
        Greater = 2,
        Less = 3,
    }

    #endregion

    #region Sampled values

    public enum ESVSubscriptionPacketFormat : ushort
    {
        IEC61850_9_2LE = 0,
        IEC61869_9 = 1,
    }

    public enum ESVSubscriptionErrorHandling : ushort
    {
        HoldLastValue = 0,
        ZeroOutput = 1,
    }

    #endregion
}
