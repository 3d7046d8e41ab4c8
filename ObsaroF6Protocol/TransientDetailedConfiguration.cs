using System;
using System.Collections.Generic;

using Obsaro.Core;

namespace Obsaro.F6.Protocol
{
    /// <summary>
    /// The F6 transient detailed configuration protocol.
    /// </summary>
    public class TransientDetailedConfiguration : F6ProtocolBase
    {
        /// <summary>
        /// The F6 command number.
        /// </summary>
        protected override EF6CommandNumber CommandNumber
        {
            get { return EF6CommandNumber.TransientDetailedConfiguration; }
        }

        /// <summary>
        /// Name of the report: max length 64, last byte has to be zero.
        /// </summary>
        public string TestName;

        /// <summary>
        /// Battery mode to use in the test.
        /// </summary>
        public EBatteryAmplitude BatteryAmplitude;

        /// <summary>
        /// Battery state junk for HIL.
        /// </summary>
        public EBatteryState BatteryState;

        /// <summary>
        /// Start sample 
        /// </summary>
        public uint StartSample;

        /// <summary>
        /// Number of samples to run
        /// </summary>
        public uint NumberOfSamplesToRun;

        /// <summary>
        /// Set the application:  Donothing, Hil, Cid
        /// </summary>
        public ETrMode TrMode;

        /// <summary>
        /// Sample rate of the waveform
        /// </summary>
        public uint SampleRate;
        
        /// <summary>
        /// Filter to be used.  
        /// </summary>
        public uint FilterFrequency;

        /// <summary>
        /// Used at the F6350 to reject bad data.
        /// </summary>
        public EFilterType FilterType;

        /// <summary>
        /// Timers.
        /// </summary>
        public List<TrTimerCfg> Timers = new List<TrTimerCfg>();

        /// <summary>
        /// Sources.
        /// </summary>
        public List<TrDetailedSrcCfg> SourceConfigurations = new List<TrDetailedSrcCfg>();

        /// <summary>
        /// Logic output state
        /// </summary>
        public List<TrLogicOutState> LogicOutStates = new List<TrLogicOutState>();

        /// <summary>
        /// Result of the configuration request, read from the response.
        /// </summary>
        public ETrConfigError Error;

        /// <summary>
        /// Convert the F6 request data into the low level wire protocol format.
        /// </summary>
        protected override void SerializeRequest(ByteSerializer oSerializer)
        {
            // Each list is preceded by its count, so a list must not change between the count and
            // its items. Timer and source counts are sent as 16-bit signed, the logic output count
            // as unsigned; counts above the type's range would be truncated.
            oSerializer.ByteSerializeAllNamed("TestName", oSerializer.PadString(TestName, 64),
                                          "BatteryAmplitude", BatteryAmplitude,
                                          "BatteryState", BatteryState,
                                          "StartSample", StartSample,
                                          "NumberOfSamplesToRun", NumberOfSamplesToRun,
                                          "TrMode", TrMode,
                                          "SampleRate", SampleRate,
                                          "FilterFrequency", FilterFrequency,
                                          "FilterType", FilterType,
                                          "TimerCount", (short)Timers.Count,
                                          "Timers", Timers,
                                          "SourceCount", (short)SourceConfigurations.Count,
                                          "Sources", SourceConfigurations,
                                          "LogicOutStateCount", (ushort)LogicOutStates.Count,
                                          "LogicOutStates", LogicOutStates);
        }

        /// <summary>
        /// Convert the low level wire protocol format to the F6 response packet format.
        /// </summary>
        protected override void DeserializeResponse(ByteSerializer oSerializer)
        {
            // Read as a 16-bit enum.
            Error = oSerializer.ByteDeserializeShortEnum<ETrConfigError>("Error");
        }
    }
}
