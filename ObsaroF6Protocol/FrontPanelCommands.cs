/*
 * Defines the request and response messages for front panel control, timer and measurement
 * queries, GOOSE setup and a GPS time query. Each command class derives from F6ProtocolBase or
 * FrontPanelStatusRequest and selects its command through the CommandNumber override.
 * SerializeRequest writes the outgoing fields through ByteSerializer, and DeserializeResponse
 * reads the reply. The order of the writes and reads is the byte layout. Subclasses that call the
 * base method first add their fields after the parent's, while some GOOSE classes write their own
 * leading field before calling the base. The Fp, Pt and GOOSE data-member classes serialize nested
 * records, and the edition-2 and routable variants change only MaxLength, IsRoutable and the
 * command number.
 */
using System;
using System.Collections.Generic;
using Obsaro.Core;

namespace Obsaro.F6.Protocol
{
    #region front panel configuration

    /// <summary>
    /// Full front panel setup. The request carries the input, trigger, timer, output and source
    /// settings. The response carries the software revision, the status fields the base class
    /// reads, and one status record per source.
    /// </summary>
    public class FrontPanelConfiguration : FrontPanelStatusRequest
    {
        /// <summary>
        /// Sizes SourceNames with the inherited MAX_SOURCES constant.
        /// </summary>
        public FrontPanelConfiguration()
            : this(MAX_SOURCES)
        { }

        /// <summary>
        /// Fills every Inputs, Triggers and Timers slot with a default fragment, so serializing
        /// those arrays never meets a null element. SourceNames entries stay null until the caller
        /// sets them.
        /// </summary>
        public FrontPanelConfiguration(int icSources)
            : base(true)
        {
            this.SourceNames = new string[icSources];
            for (int i = 0; i < MAX_FP_INPUTS; ++i)
                this.Inputs[i] = new FpInputCfg();
            for (int i = 0; i < MAX_FP_TRIGGERS; ++i)
                this.Triggers[i] = new FpTriggerCfg();
            for (int i = 0; i < MAX_FP_TIMERS; ++i)
                this.Timers[i] = new FpTimerCfg();
        }
        /// <summary>
        /// These counts fix the array lengths and so the number of elements written for each array.
        /// Changing one changes the request layout.
        /// </summary>
        public const int MAX_FP_INPUTS = 8;
        public const int MAX_FP_TRIGGERS = 8;
        public const int MAX_FP_OUTPUTS = 8;
        public const int MAX_FP_TIMERS = 8;

        //request
        public int BaseFrequency;
        /// <summary>
        /// Written as given, unlike the two flags below, which are packed into one word.
        /// </summary>
        public ushort RequestBatteryAmplitude;
        public bool RequestBatteryOn;
        public bool RequestEnhancedRatings;
        public short AutoSense;
        /// <summary>
        /// Starts with eight false values, one per logic output.
        /// </summary>
        public bool[] LogicOutNormallyOpen = new bool[MAX_FP_OUTPUTS];
        public FpInputCfg[] Inputs = new FpInputCfg[MAX_FP_INPUTS];
        public FpTriggerCfg[] Triggers = new FpTriggerCfg[MAX_FP_TRIGGERS];
        public FpTimerCfg[] Timers = new FpTimerCfg[MAX_FP_TIMERS];
        public string[] SourceNames;
        public EFpResetFlag ResetFlag;

        protected override EF6CommandNumber CommandNumber => EF6CommandNumber.FrontPanelConfiguration;

        //response
        public List<FpSrcCfg> SourceConfigurations = new List<FpSrcCfg>();
        /// <summary>
        /// Read from the reply. Its length comes from NumberOfSources as it stands after the base
        /// class has read its fields.
        /// </summary>
        public FpSrcStatus[] SourceStatus;
        public FpSoftwareRevision SoftwareRevision = new FpSoftwareRevision();
        /// <summary>
        /// Overrides the base flag to true. How the flag is used is decided in the base class.
        /// </summary>
        protected override bool HasExtraResponseBytes => true;

        protected override void SerializeRequest(ByteSerializer oSerializer)
        {
            // Packs the two flags into the low bits of one short. Battery on alone gives 0x0001,
            // enhanced ratings alone gives 0x0002, and both give 0x0003.
            int iBatteryOn = 0;
            iBatteryOn |= (RequestBatteryOn) ? 0x0001 : 0;
            iBatteryOn |= (RequestEnhancedRatings) ? 0x0002 : 0;
            // Source names are padded through PadStringArray with width 4. NumberOfSources is
            // taken from SourceConfigurations.Count just before the list is written, so the count
            // matches the entries that follow.
            oSerializer.ByteSerializeAllNamed(
                "BaseFrequency", BaseFrequency,
                "BatteryAmplitude", RequestBatteryAmplitude,
                "BatteryOn/ER", (short)iBatteryOn,
                "AutoSense", AutoSense,
                "LogicOutNormallyOpen", LogicOutNormallyOpen,
                "Inputs", Inputs,
                "Triggers", Triggers,
                "Timers", Timers,
                "SourceNames", oSerializer.PadStringArray(SourceNames, 4),
                "ResetFlag", ResetFlag,
                "NumberOfSources", (ushort)this.SourceConfigurations.Count,
                "SourceConfigurations", this.SourceConfigurations
                );
        }
        /// <summary>
        /// The reply starts with the software revision, so it is read before the base class reads
        /// the shared status fields. The per-source statuses come last.
        /// </summary>
        protected override void DeserializeResponse(ByteSerializer oSerializer)
        {
            this.SoftwareRevision.ByteDeserialize(oSerializer);
            base.DeserializeResponse(oSerializer);
            this.SourceStatus = oSerializer.ByteDeserializeArray<FpSrcStatus>("SourceStatus", this.NumberOfSources);
        }
    }

    /// <summary>
    /// Base for commands aimed at one source. The request starts with SourceIndex, and the reply
    /// must echo that same index before the source status follows.
    /// </summary>
    public class FrontPanelSourceRequest : F6ProtocolBase
    {
        public FrontPanelSourceRequest()
        {
        }

        /// <summary>
        /// Created up front so DeserializeResponse can fill it in place.
        /// </summary>
        public FpSrcStatus SourceStatus = new FpSrcStatus();
        public short SourceIndex;

        protected override EF6CommandNumber CommandNumber => EF6CommandNumber.FrontPanelSourceRequest;

        /// <summary>
        /// Subclasses call this first, so SourceIndex always leads their payload.
        /// </summary>
        protected override void SerializeRequest(ByteSerializer oSerializer)
        {
            oSerializer.ByteSerializeAllNamed(
                "SourceIndex", this.SourceIndex);
        }
        protected override void DeserializeResponse(ByteSerializer oSerializer)
        {
            // A reply for a different source than the one requested throws ProtocolException, and
            // the status is then left unread.
            short sResponseSourceIndex = oSerializer.ByteDeserializeShort("SourceIndex");
            if (sResponseSourceIndex != this.SourceIndex)
                throw new ProtocolException("mismatched source index in FrontPanelSourceNumericValue response");
            this.SourceStatus.ByteDeserialize(oSerializer);
        }
    }

    /// <summary>
    /// Request is SourceIndex, Amplitude, Phase. The reply uses the parent's index check and status
    /// read.
    /// </summary>
    public class FrontPanelSourceNumericValue : FrontPanelSourceRequest
    {
        public FrontPanelSourceNumericValue()
        {
        }

        public int Amplitude;
        public int Phase;

        protected override EF6CommandNumber CommandNumber => EF6CommandNumber.FrontPanelSourceNumericValue;

        protected override void SerializeRequest(ByteSerializer serializer)
        {
            base.SerializeRequest(serializer);
            serializer.ByteSerializeAllNamed(
                "Amplitude", this.Amplitude,
                "Phase", this.Phase
                );
        }
    }

    /// <summary>
    /// Request is SourceIndex followed by the TurnOn flag.
    /// </summary>
    public class FrontPanelSourceOnOff : FrontPanelSourceRequest
    {
        public FrontPanelSourceOnOff()
        {
        }

        public bool TurnOn;

        protected override EF6CommandNumber CommandNumber => EF6CommandNumber.FrontPanelTurnSourcesOnOrOff;

        protected override void SerializeRequest(ByteSerializer serializer)
        {
            base.SerializeRequest(serializer);
            serializer.ByteSerializeAllNamed(
                "TurnOn", this.TurnOn
                );
        }
    }

    /// <summary>
    /// Request is SourceIndex followed by the Enable flag.
    /// </summary>
    public class FrontPanelSourceEnableDisable : FrontPanelSourceRequest
    {
        public FrontPanelSourceEnableDisable()
        {
        }

        public bool Enable;

        protected override EF6CommandNumber CommandNumber => EF6CommandNumber.FrontPanelEnableOrDisableSource;

        protected override void SerializeRequest(ByteSerializer serializer)
        {
            base.SerializeRequest(serializer);
            serializer.ByteSerializeAllNamed(
                "Enable", this.Enable
                );
        }
    }

    /// <summary>
    /// Request is SourceIndex followed by UpButton, which picks the step direction.
    /// </summary>
    public class FrontPanelSourceRangeUpDown : FrontPanelSourceRequest
    {
        public FrontPanelSourceRangeUpDown()
        {
        }

        public bool UpButton;

        protected override EF6CommandNumber CommandNumber => EF6CommandNumber.FrontPanelSourceRangeUpOrDown;

        protected override void SerializeRequest(ByteSerializer serializer)
        {
            base.SerializeRequest(serializer);
            serializer.ByteSerializeAllNamed(
                "UpButton", this.UpButton
                );
        }
    }

    /// <summary>
    /// Sends the same SourceIndex plus UpButton payload as the range command. Only the command
    /// number differs.
    /// </summary>
    public class FrontPanelSourceFrequencyUpDown : FrontPanelSourceRangeUpDown
    {
        public FrontPanelSourceFrequencyUpDown()
        {
        }

        protected override EF6CommandNumber CommandNumber => EF6CommandNumber.FrontPanelSourceFrequencyUpOrDown;
    }

    /// <summary>
    /// Ramp or set step applied to the sources selected in RampSetSource. The reply echoes the
    /// change type and returns one value per source.
    /// </summary>
    public class FrontPanelRampSetUpDown : F6ProtocolBase
    {
        public FrontPanelRampSetUpDown()
        {
        }

        public int DeltaStep;
        public bool UpButton;
        public bool ButtonPressed;
        public bool SetMode;
        public EFpApplyChangeTo ApplyChangeTo;
        /// <summary>
        /// One flag per source, MAX_SOURCES long, written as a whole array.
        /// </summary>
        public bool[] RampSetSource = new bool[MAX_SOURCES];

        //response
        public bool AutoSenseOccurred;
        public int[] Values;

        protected override EF6CommandNumber CommandNumber => EF6CommandNumber.FrontPanelRampSetUpOrDown;

        protected override void SerializeRequest(ByteSerializer oSerializer)
        {
            oSerializer.ByteSerializeAllNamed(
                "DeltaStep", this.DeltaStep,
                "UpButton", this.UpButton,
                "ButtonPressed", this.ButtonPressed,
                "SetMode", this.SetMode,
                "ApplyChangeTo", this.ApplyChangeTo,
                "RampSetSource", RampSetSource);
        }
        /// <summary>
        /// The reply's first field is compared with the ApplyChangeTo that was sent. A mismatch
        /// throws before AutoSenseOccurred or Values are read.
        /// </summary>
        protected override void DeserializeResponse(ByteSerializer oSerializer)
        {
            EFpApplyChangeTo eRampType = oSerializer.ByteDeserializeShortEnum<EFpApplyChangeTo>("RampType");
            if (eRampType != this.ApplyChangeTo)
                throw new ProtocolException("RampType doesn't match ApplyChangeTo in FrontPanelRampSetUpDown response");

            this.AutoSenseOccurred = oSerializer.ByteDeserializeBool("AutoSenseOccurred");
            // Always reads exactly MAX_SOURCES integers, whichever sources were flagged.
            this.Values = oSerializer.ByteDeserializeIntArray("Values", MAX_SOURCES);
        }
    }

    /// <summary>
    /// Request is TurnOn then SetMode. The reply is read by FrontPanelStatusRequest.
    /// </summary>
    public class FrontPanelSystemOutputOnOff : FrontPanelStatusRequest
    {
        public FrontPanelSystemOutputOnOff()
        {
        }

        public bool TurnOn;
        public bool SetMode;

        protected override EF6CommandNumber CommandNumber => EF6CommandNumber.FrontPanelSystemOutputOnOrOff;

        protected override void SerializeRequest(ByteSerializer oSerializer)
        {
            oSerializer.ByteSerializeAllNamed(
                "TurnOn", this.TurnOn,
                "SetMode", this.SetMode
                );
        }
    }

    /// <summary>
    /// Request is TurnOn then the battery amplitude enum.
    /// </summary>
    public class FrontPanelBatteryOnOff : FrontPanelStatusRequest
    {
        public FrontPanelBatteryOnOff()
        {
        }

        public bool TurnOn;
        public EBatteryAmplitude SetBatteryAmplitude;

        protected override EF6CommandNumber CommandNumber => EF6CommandNumber.FrontPanelBatteryOnOrOff;

        protected override void SerializeRequest(ByteSerializer oSerializer)
        {
            oSerializer.ByteSerializeAllNamed(
                "TurnOn", this.TurnOn,
                "BatteryAmplitude", this.SetBatteryAmplitude);
        }
    }

    /// <summary>
    /// Adds only a command number. Request and reply handling come from FrontPanelStatusRequest.
    /// </summary>
    public class FrontPanelFaultRotate : FrontPanelStatusRequest
    {
        public FrontPanelFaultRotate()
        {
        }

        protected override EF6CommandNumber CommandNumber => EF6CommandNumber.FrontPanelFaultRotate;
    }

    /// <summary>
    /// Shared payload for the timer commands, a single SetMode flag. Subclasses supply only the
    /// command number.
    /// </summary>
    public abstract class FrontPanelTimerBase : FrontPanelStatusRequest
    {
        protected FrontPanelTimerBase()
        {
        }

        public bool SetMode;

        protected override void SerializeRequest(ByteSerializer oSerializer)
        {
            oSerializer.ByteSerializeAllNamed("SetMode", this.SetMode);
        }
    }

    /// <summary>
    /// Sends SetMode under the stop command.
    /// </summary>
    public class FrontPanelTimerStop : FrontPanelTimerBase
    {
        public FrontPanelTimerStop()
        {
        }

        protected override EF6CommandNumber CommandNumber => EF6CommandNumber.FrontPanelTimerStop;
    }

    /// <summary>
    /// Sends SetMode under the reset command.
    /// </summary>
    public class FrontPanelTimerReset : FrontPanelTimerBase
    {
        public FrontPanelTimerReset()
        {
        }

        protected override EF6CommandNumber CommandNumber => EF6CommandNumber.FrontPanelTimerReset;
    }

    /// <summary>
    /// Sends a values word and a mask word for the logic outputs. The reply is a single fixed-width
    /// string.
    /// </summary>
    public class FrontPanelLogicOutputOverride : F6ProtocolBase
    {
        public FrontPanelLogicOutputOverride()
        {
        }

        public ushort LPStates;  // normally 0, depends on default state of LOs
        public bool IsManualControl;

        /// <summary>
        /// Holds the raw reply text.
        /// </summary>
        public string mbz;

        protected override EF6CommandNumber CommandNumber => EF6CommandNumber.FrontPanelLogicOutputOverride;

        /// <summary>
        /// LPStates goes out unchanged as the values word. The mask is 0xffff when IsManualControl
        /// is true and 0 otherwise, so turning manual control off sends a zero mask whatever
        /// LPStates holds.
        /// </summary>
        protected override void SerializeRequest(ByteSerializer serializer)
        {
            serializer.ByteSerializeAllNamed(
                "LPOverrideValues", this.LPStates,
                "LPOverrideMask", (ushort)(this.IsManualControl ? 0xffff : 0));
        }
        protected override void DeserializeResponse(ByteSerializer serializer)
        {
            // Reads a 32-wide string, the whole reply body.
            this.mbz = serializer.ByteDeserializeString("response", 32);
        }
    }

    /// <summary>
    /// Reply fragment of four strings, each read with width 8 in the order Name, Version, Date,
    /// Time.
    /// </summary>
    public class FpSoftwareRevision : ProtocolResponseFragment
    {
        public FpSoftwareRevision()
        {
        }

        public string Name;
        public string Version;
        public string Date;
        public string Time;
        public override void ByteDeserialize(ByteSerializer serializer)
        {
            this.Name = serializer.ByteDeserializeString("Name", 8);
            this.Version = serializer.ByteDeserializeString("Version", 8);
            this.Date = serializer.ByteDeserializeString("Date", 8);
            this.Time = serializer.ByteDeserializeString("Time", 8);
        }
    }

    /// <summary>
    /// One front panel input setting, written as one element of FrontPanelConfiguration.Inputs. The
    /// field order below is its layout.
    /// </summary>
    public class FpInputCfg : ProtocolRequestFragment
    {
        public FpInputCfg()
        {
        }

        public bool DryContact;
        public bool HighRange;
        public bool AcInput;
        public EFPInputSense InputSense;

        public override void ByteSerialize(ByteSerializer oSerializer)
        {
            oSerializer.ByteSerializeAllNamed(
                    "DryContact", DryContact,
                    "HighRange", HighRange,
                    "AcInput", AcInput,
                    "InputSense", InputSense
                );
        }
    }

    /// <summary>
    /// One trigger setting: a logic operator followed by two short masks.
    /// </summary>
    public class FpTriggerCfg : ProtocolRequestFragment
    {
        public FpTriggerCfg()
        {
        }

        public ELogicOperator OpState;
        public short Mask1;
        public short Mask2;
        public override void ByteSerialize(ByteSerializer oSerializer)
        {
            oSerializer.ByteSerializeAllNamed(
                    "OpState", this.OpState,
                    "Mask1", this.Mask1,
                    "Mask2", this.Mask2
                );
        }
    }

    /// <summary>
    /// One timer setting: start control and index, then stop control and index.
    /// </summary>
    public class FpTimerCfg : ProtocolRequestFragment
    {
        public FpTimerCfg()
        {
        }

        public EFpTimerControl TimerStart;
        public short TimerStartIndex;
        public EFpTimerControl TimerStop;
        public short TimerStopIndex;

        public override void ByteSerialize(ByteSerializer oSerializer)
        {
            oSerializer.ByteSerializeAllNamed(
                "TimerStart", this.TimerStart,
                "TimerStartIndex", this.TimerStartIndex,
                "TimerStop", this.TimerStop,
                "TimerStopIndex", this.TimerStopIndex
                );
        }
    }

    /// <summary>
    /// Fields shared by source configuration and source status. Serialize and deserialize use the
    /// same order, so the two derived records agree on the common part.
    /// </summary>
    public abstract class FpSrcBase : IByteSerializable
    {
        protected FpSrcBase()
        { }

        public int Amplitude;
        public int Phase;
        public int Frequency;
        public int Range;
        public EFpRangeAcDc RangeAcDc;

        public virtual void ByteSerialize(ByteSerializer oSerializer)
        {
            oSerializer.ByteSerializeAllNamed(
                "Amplitude", this.Amplitude,
                "Phase", this.Phase,
                "Frequency", this.Frequency,
                "Range", this.Range,
                "RangeAcDc", this.RangeAcDc
                );
        }
        public virtual void ByteDeserialize(ByteSerializer oSerializer)
        {
            this.Amplitude = oSerializer.ByteDeserializeInt("Amplitude");
            this.Phase = oSerializer.ByteDeserializeInt("Phase");
            this.Frequency = oSerializer.ByteDeserializeInt("Frequency");
            this.Range = oSerializer.ByteDeserializeInt("Range");
            // Read as a short-sized enum, matching the other enum reads in this file.
            this.RangeAcDc = oSerializer.ByteDeserializeShortEnum<EFpRangeAcDc>("RangeAcDc");
        }
    }

    /// <summary>
    /// Source configuration sent inside FrontPanelConfiguration. It is request-only, so
    /// deserializing throws.
    /// </summary>
    public class FpSrcCfg : FpSrcBase
    {
        public FpSrcCfg()
        {
        }

        public string FrontPanelLabel;

        public override void ByteSerialize(ByteSerializer oSerializer)
        {
            // The label is padded to width 4 and written before the shared fields, so it leads the
            // record.
            oSerializer.ByteSerialize("FrontPanelLabel", oSerializer.PadString(this.FrontPanelLabel, 4));
            base.ByteSerialize(oSerializer);
        }
        public override void ByteDeserialize(ByteSerializer oSerializer)
        {
            throw new System.Exception("Attempt to deserialize FpSrcCfg.");
        }
    }

    /// <summary>
    /// Source status read from replies. It is response-only, so serializing throws.
    /// </summary>
    public class FpSrcStatus : FpSrcBase
    {
        public FpSrcStatus()
        { }

        public EFpSourceState SourceState;

        /// <summary>
        /// Shared fields come first, then SourceState.
        /// </summary>
        public override void ByteDeserialize(ByteSerializer oSerializer)
        {
            base.ByteDeserialize(oSerializer);
            this.SourceState = oSerializer.ByteDeserializeShortEnum<EFpSourceState>("SourceState");
        }
        public override void ByteSerialize(ByteSerializer oSerializer)
        {
            throw new System.Exception("Attempt to serialize FpSrcStatus.");
        }
    }

    #endregion front panel configuration

    #region protest

    /// <summary>
    /// Reads an array of timer results. No count is passed here, unlike SourceStatus in
    /// FrontPanelConfiguration, so the length comes from how ByteDeserializeArray reads an
    /// uncounted array.
    /// </summary>
    public class ProtestGetTimers : F6ProtocolBase
    {
        public ProtestGetTimers()
        {
        }

        public PtTimerResult[] TimerResults;

        protected override EF6CommandNumber CommandNumber => EF6CommandNumber.ProtestGetTimers;

        protected override void DeserializeResponse(ByteSerializer oSerializer)
        {
            this.TimerResults = oSerializer.ByteDeserializeArray<PtTimerResult>("TimerResults");
        }
    }

    /// <summary>
    /// Same request as ProtestGetTimers under the extended command. The reply elements have the
    /// extended layout.
    /// </summary>
    public class ProtestGetTimersExtended : ProtestGetTimers
    {
        protected override EF6CommandNumber CommandNumber => EF6CommandNumber.ProtestGetTimersExtended;

        protected override void DeserializeResponse(ByteSerializer oSerializer)
        {
            // Stores a PtTimerResultExtended array in the base-typed field through array
            // covariance. Writing a plain PtTimerResult into one of its slots would throw
            // ArrayTypeMismatchException.
            this.TimerResults = oSerializer.ByteDeserializeArray<PtTimerResultExtended>("TimerResults");
        }

        /// <summary>
        /// Casts the stored array back. This works because only this class's DeserializeResponse
        /// fills TimerResults, and it gives null before any reply has been read.
        /// </summary>
        public PtTimerResultExtended[] TimerResultsExtended
        {
            get { return (PtTimerResultExtended[])this.TimerResults;  }
        }
    }

    /// <summary>
    /// Reads the current timer value and status, then the list of action results.
    /// </summary>
    public class ProtestGetMeasurements : F6ProtocolBase
    {
        public ProtestGetMeasurements()
        {
        }

        //response
        public ulong TimerValue;
        public EPtTimerStatus TimerStatus;
        public PtActionResult[] ActionResults;

        protected override EF6CommandNumber CommandNumber => EF6CommandNumber.ProtestGetMeasurements;

        protected override void DeserializeResponse(ByteSerializer oSerializer)
        {
            this.TimerValue = oSerializer.ByteDeserializeUlong("TimerValue");
            this.TimerStatus = oSerializer.ByteDeserializeShortEnum<EPtTimerStatus>("TimerStatus");
            this.ActionResults = oSerializer.ByteDeserializeArray<PtActionResult>("ActionResults");
            if (this.ActionResults.Length == 0)
            {
                // The seven byte "Pad"?? (after the TimerStatus and before the null-extent ActionResults array) get lost,
                // If one doesn't try to read them from the response stream.
                // We don't care about them, but we must read them so that the stream gets to the end.
                oSerializer.ByteDeserializeObject<PtActionResult>("Dummy");
            }
        }
    }

    /// <summary>
    /// One timer entry: a 4-wide source label, then the timer value and status.
    /// </summary>
    public class PtTimerResult : ProtocolResponseFragment
    {
        public PtTimerResult()
        {
        }

        public string SenseSource;  // this manager reports this as "source name", but it's 4 characters--a sense LO
        public ulong TimerValue;
        public EPtTimerStatus TimerStatus;

        public override void ByteDeserialize(ByteSerializer serializer)
        {
            this.SenseSource = serializer.ByteDeserializeString("SenseSource", 4);
            this.TimerValue = serializer.ByteDeserializeUlong("TimerValue");
            this.TimerStatus = serializer.ByteDeserializeShortEnum<EPtTimerStatus>("TimerStatus");
        }
    }

    /// <summary>
    /// The extra fields sit between SenseSource and TimerValue on the wire. The whole record is
    /// therefore re-read here instead of calling the base method, which would read TimerValue too
    /// early.
    /// </summary>
    public class PtTimerResultExtended : PtTimerResult
    {
        public PtTimerResultExtended()
        { }

        public short EnableState;
        public EPtTimerSenseContact SenseContact;

        public override void ByteDeserialize(ByteSerializer serializer)
        {
            this.SenseSource = serializer.ByteDeserializeString("SenseSource", 4);
            this.EnableState = serializer.ByteDeserializeShort("EnableState");
            this.SenseContact = serializer.ByteDeserializeShortEnum<EPtTimerSenseContact>("SenseContact");
            this.TimerValue = serializer.ByteDeserializeUlong("TimerValue");
            this.TimerStatus = serializer.ByteDeserializeShortEnum<EPtTimerStatus>("TimerStatus");
        }
    }

    /// <summary>
    /// Same approach as PtTimerResultExtended, with StartSample as well. Its layout is SenseSource,
    /// StartSample, EnableState, SenseContact, TimerValue, TimerStatus.
    /// </summary>
    public class TrTimerResultExtended : PtTimerResult
    {
        public TrTimerResultExtended()
        { }

        public uint StartSample;
        public short EnableState;
        public ETrTimerSenseContact SenseContact;

        public override void ByteDeserialize(ByteSerializer serializer)
        {
            this.SenseSource = serializer.ByteDeserializeString("SenseSource", 4);
            this.StartSample = serializer.ByteDeserializeUint("StartSample");
            this.EnableState = serializer.ByteDeserializeShort("EnableState");
            this.SenseContact = serializer.ByteDeserializeShortEnum<ETrTimerSenseContact>("SenseContact");
            this.TimerValue = serializer.ByteDeserializeUlong("TimerValue");
            this.TimerStatus = serializer.ByteDeserializeShortEnum<EPtTimerStatus>("TimerStatus");
        }
    }

    /// <summary>
    /// One action entry: a 4-wide label, initial and final values, a long duration and the sense
    /// flag, read in that order.
    /// </summary>
    public class PtActionResult : ProtocolResponseFragment
    {
        public PtActionResult()
        {
        }

        public string ActionSourceLabel;
        public int InitialValue;
        public int FinalValue;
        public long Duration;
        public bool SenseOccured;

        public override void ByteDeserialize(ByteSerializer serializer)
        {
            this.ActionSourceLabel = serializer.ByteDeserializeString("ActionSourceLabel", 4);
            this.InitialValue = serializer.ByteDeserializeInt("InitialValue");
            this.FinalValue = serializer.ByteDeserializeInt("FinalValue");
            this.Duration = serializer.ByteDeserializeLong("Duration");
            this.SenseOccured = serializer.ByteDeserializeBool("SenseOccured");
        }
    }
    #endregion protest

    #region GOOSE EDITION 1

    /// <summary>
    /// Sends the GOOSE state and heartbeat, and reads back a single error code.
    /// </summary>
    public class GooseConfigure : F6ProtocolBase
    {
        public GooseConfigure()
        {
        }

        public EGooseState GooseState;
        public ushort Heartbeat;
        
        public EGooseError Error;

        protected override EF6CommandNumber CommandNumber => EF6CommandNumber.GooseConfigure;

        protected override void SerializeRequest(ByteSerializer oSerializer)
        {
            oSerializer.ByteSerializeAllNamed(
                "GooseState", this.GooseState,
                "Heartbeat", this.Heartbeat
                );
        }

        protected override void DeserializeResponse(ByteSerializer oSerializer)
        {
            this.Error = oSerializer.ByteDeserializeShortEnum<EGooseError>("Error");
        }
    }

    /// <summary>
    /// Adds no request fields. The reply is the GOOSE state followed by IEDNumber.
    /// </summary>
    public class GooseStatus : F6ProtocolBase
    {
        public GooseStatus()
        {
        }

        public EGooseState GooseState;
        public short IEDNumber;

        protected override EF6CommandNumber CommandNumber => EF6CommandNumber.GooseStatus;

        protected override void DeserializeResponse(ByteSerializer oSerializer)
        {
            this.GooseState = oSerializer.ByteDeserializeShortEnum<EGooseState>("GooseState");
            this.IEDNumber = oSerializer.ByteDeserializeShort("IEDNumber");
        }
    }

    /// <summary>
    /// Common GOOSE message prefix: message type, then AppId and GCRef padded to MaxLength.
    /// Routable variants add IP fields, and every variant ends with the MAC address.
    /// </summary>
    public abstract class GooseBase : F6ProtocolBase
    {
        protected GooseBase()
        {
        }

        public EGooseMsgType MsgType;
        public string AppId;
        public string GCRef;
        /// <summary>
        /// GetAddressBytes gives 4 bytes for an IPv4 address and 16 for IPv6, so the family of this
        /// address sets how many bytes are written. The default Any is IPv4.
        /// </summary>
        public System.Net.IPAddress GroupIpAddress = System.Net.IPAddress.Any;
        public uint GroupIpPort;
        public System.Net.IPAddress SourceIpAddress = System.Net.IPAddress.Any;
        /// <summary>
        /// Defaults to six zero bytes and is written as given.
        /// </summary>
        public byte[] MACAddress = new byte[6];

        //response
        public EGooseError Error;
        /// <summary>
        /// Padding width for AppId, GCRef and DSRef. It is 66 here and overridden to 132 by the
        /// edition-2 classes and GooseIEDDefineHeader.
        /// </summary>
        protected virtual int MaxLength => 66;  //only change this in version 2.0 and later

        /// <summary>
        /// When an override returns true, the group address, port and source address are written
        /// between GCRef and the MAC address.
        /// </summary>
        protected virtual bool IsRoutable => false;

        protected override void DeserializeResponse(ByteSerializer oSerializer)
        {
            this.Error = oSerializer.ByteDeserializeShortEnum<EGooseError>("Error");
        }

        /// <summary>
        /// Write order: MsgType, AppId, GCRef, then the optional routing fields, then MACAddress.
        /// Subclasses that write fields before calling this method place them ahead of MsgType.
        /// </summary>
        protected override void SerializeRequest(ByteSerializer oSerializer)
        {
            oSerializer.ByteSerializeAllNamed(
                "MsgType", this.MsgType,
                "AppId", oSerializer.PadString(this.AppId, this.MaxLength), // 1.0 methods limit to 66, 2.0 methods allow 132
                "GCRef", oSerializer.PadString(this.GCRef, this.MaxLength) // 1.0 methods limit to 66, 2.0 methods allow 132
                );

            if (this.IsRoutable)
                oSerializer.ByteSerializeAllNamed(
                    "GroupIpAddress", this.GroupIpAddress.GetAddressBytes(),
                    "GroupIpPort", this.GroupIpPort,
                    "SourceIpAddress", this.SourceIpAddress.GetAddressBytes()
                    );

            oSerializer.ByteSerializeAllNamed(
                "MACAddress", this.MACAddress
                );
        }
    }

    /// <summary>
    /// Trigger definition: a 4-wide sense source label, then the GooseBase prefix, then the match
    /// parameters.
    /// </summary>
    public class GooseTrigger : GooseBase
    {
        public GooseTrigger()
        {
        }

        public string SenseSource;
        public short DataItem;
        public EGooseDataType DataType;
        public short ByteOffset;
        public EGooseCompareType CompareType;
        public short CompareDataSize;
        public byte[] MaskData;
        public byte[] CompareData;

        protected override EF6CommandNumber CommandNumber => EF6CommandNumber.GooseTrigger;

        /// <summary>
        /// SenseSource is written before the base prefix. CompareDataSize is sent as set and is not
        /// derived here from the lengths of MaskData or CompareData.
        /// </summary>
        protected override void SerializeRequest(ByteSerializer oSerializer)
        {
            oSerializer.ByteSerializeAllNamed(
                "SenseSource", oSerializer.PadString(this.SenseSource, 4));

            base.SerializeRequest(oSerializer);
            
            oSerializer.ByteSerializeAllNamed(
                "DataItem", this.DataItem,
                "DataType", this.DataType,
                "ByteOffset", this.ByteOffset,
                "CompareType", this.CompareType,
                "CompareDataSize", this.CompareDataSize,
                "MaskData", this.MaskData,
                "CompareData", this.CompareData
                );
        }
    }

    #endregion

    #region GOOSE EDITION 2
    /// <summary>
    /// Same layout as GooseTrigger, with strings padded to 132 and the edition-2 command number.
    /// </summary>
    public class GooseTrigger2 : GooseTrigger
    {
        public GooseTrigger2()
        {
        }

        protected override int MaxLength => 132;

        protected override EF6CommandNumber CommandNumber => EF6CommandNumber.Edition2GooseTrigger;
    }

    /// <summary>
    /// Output definition: a 4-wide logic output label, then the GooseBase prefix, then the data
    /// placement and the values for true and false.
    /// </summary>
    public class GooseOutput : GooseBase
    {
        public GooseOutput()
        {
        }

        public string LogicOutSource;
        public short DataItem;
        public EGooseDataType DataType;
        public short ByteOffset;
        public bool InvertFlag;
        public short OutputDataSize;
        public byte[] MaskData;
        public byte[] TrueData;
        public byte[] FalseData;

        protected override EF6CommandNumber CommandNumber => EF6CommandNumber.GooseOutput;

        /// <summary>
        /// The label is written under the name SenseSource, in the same leading slot GooseTrigger
        /// uses. OutputDataSize is sent as set, apart from the three data arrays.
        /// </summary>
        protected override void SerializeRequest(ByteSerializer oSerializer)
        {
            oSerializer.ByteSerializeAllNamed(
                "SenseSource", oSerializer.PadString(this.LogicOutSource, 4));

            base.SerializeRequest(oSerializer);

            oSerializer.ByteSerializeAllNamed(
                "DataItem", this.DataItem,
                "DataType", this.DataType,
                "ByteOffset", this.ByteOffset,
                "InvertFlag", this.InvertFlag,
                "OutputDataSize", this.OutputDataSize,
                "MaskData", this.MaskData,
                "TrueData", this.TrueData,
                "FalseData", this.FalseData
                );
        }
    }

    /// <summary>
    /// GooseOutput with 132-wide strings and the edition-2 command number.
    /// </summary>
    public class GooseOutput2 : GooseOutput
    {
        public GooseOutput2()
        {
        }

        protected override int MaxLength => 132;

        protected override EF6CommandNumber CommandNumber => EF6CommandNumber.Edition2GooseOutput;
    }


    /// <summary>
    /// Extends the GooseBase prefix with IED header fields, written after the MAC address. DSRef
    /// uses the same MaxLength padding as AppId and GCRef.
    /// </summary>
    public abstract class GooseIEDBase : GooseBase
    {
        protected GooseIEDBase()
        { }

        // new to IED assert messages:
        public ushort VLanVId;
        public ushort VLanPriority;
        public ushort AppIDNum;
        public string DSRef;
        public ushort TestModeFlag;
        public uint ConfRev;
        public ushort NdsComFlag;
        public ushort PhaseID;

        protected override void SerializeRequest(ByteSerializer oSerializer)
        {
            base.SerializeRequest(oSerializer);

            oSerializer.ByteSerializeAllNamed(
                "VLanVId", this.VLanVId,
                "VLanPriority", this.VLanPriority,
                "AppIDNum", this.AppIDNum,
                "DSRef", oSerializer.PadString(this.DSRef, this.MaxLength), // 1.0 methods limit to 66, 2.0 methods allow 132
                "TestModeFlag", this.TestModeFlag,
                "ConfRev", this.ConfRev,
                "NdsComFlag", this.NdsComFlag,
                "PhaseID", this.PhaseID
                );
        }
    }

    /// <summary>
    /// IED header message that ends with NumDataMembers. It pads its strings to 132 even though it
    /// has no edition-2 base.
    /// </summary>
    public class GooseIEDDefineHeader : GooseIEDBase
    {
        public GooseIEDDefineHeader()
        { }

        protected override int MaxLength => 132;

        protected override EF6CommandNumber CommandNumber => EF6CommandNumber.GooseIEDDefineHeader;

        /// <summary>
        /// Sent as set by the caller. It is not taken from any data member list.
        /// </summary>
        public ushort NumDataMembers
        {
            get;
            set;
        }

        protected override void SerializeRequest(ByteSerializer oSerializer)
        {
            base.SerializeRequest(oSerializer);

            oSerializer.ByteSerializeAllNamed(
                "NumDataMembers", this.NumDataMembers
                );
        }
    }

    /// <summary>
    /// Sends the data members without any GOOSE header prefix, then reads an error code.
    /// </summary>
    public class GooseIEDDefineData : F6ProtocolBase
    {
        public GooseIEDDefineData()
        { }

        public ushort NumDataMembers
        {
            get;
            set;
        }

        /// <summary>
        /// Two bytes, the width of the ushort NumDataMembers written ahead of the members.
        /// </summary>
        public int SerializedHeaderSize
        {
            get
            {
                return 2;
            }
        }

        public readonly List<GooseIEDDataMember> DataMembers = new List<GooseIEDDataMember>();

        //response:
        public EGooseError Error;

        protected override EF6CommandNumber CommandNumber => EF6CommandNumber.GooseIEDDefineData;

        /// <summary>
        /// NumDataMembers is written as set and is not derived from DataMembers.Count, so the
        /// caller must keep the two consistent.
        /// </summary>
        protected override void SerializeRequest(ByteSerializer oSerializer)
        {
            oSerializer.ByteSerializeAllNamed(
                "NumDataMembers", this.NumDataMembers,
                "DataMembers", this.DataMembers
                );
        }

        protected override void DeserializeResponse(ByteSerializer oSerializer)
        {
            this.Error = oSerializer.ByteDeserializeShortEnum<EGooseError>("Error");
        }
    }

    /// <summary>
    /// One data member: type, declared size, then the raw bytes.
    /// </summary>
    public class GooseIEDDataMember : ProtocolRequestFragment
    {
        public GooseIEDDataMember()
        { }

        public EGooseDataType DataType;
        public ushort DataSize;
        public byte[] Data;

        public override void ByteSerialize(ByteSerializer oSerializer)
        {
            oSerializer.ByteSerializeAllNamed(
                "DataType", this.DataType,
                "DataSize", this.DataSize,
                "DataValue", this.Data
                );
        }

        /// <summary>
        /// Counts two bytes for the type, two for DataSize, plus the data bytes. For example, a
        /// 4-byte Data gives 8. Data must be non-null here.
        /// </summary>
        public int SerializedSize
        {
            get
            {
                return 2 + 2 + this.Data.Length;
            }
        }
    }

    /// <summary>
    /// Marker entry that writes only DataType and DataSize, with no data bytes. It keeps the
    /// inherited SerializedSize, which still adds Data.Length, so an empty Data array gives 4 to
    /// match the two fields written.
    /// </summary>
    public class GooseIEDDataMemberStructMarker : GooseIEDDataMember
    {
        public GooseIEDDataMemberStructMarker()
        { }

        public override void ByteSerialize(ByteSerializer oSerializer)
        {
            oSerializer.ByteSerializeAllNamed(
                "DataType", this.DataType,
                "DataSize", this.DataSize
                );
        }
    }

    /// <summary>
    /// IED definition: the GooseIEDBase header, then a member count and the member list in one
    /// request.
    /// </summary>
    public class GooseIEDDefine : GooseIEDBase
    {
        public GooseIEDDefine()
        { }

        protected override EF6CommandNumber CommandNumber => EF6CommandNumber.GooseIEDDefine;

        /// <summary>
        /// The value written as the member count. Because DataMembers.Count is not used, the list
        /// may hold more entries than this count.
        /// </summary>
        public int TopLevelDataMemberCount
        {
            get;
            set;
        }

        public readonly List<GooseIEDDataMember> DataMembers = new List<GooseIEDDataMember>();

        protected override void SerializeRequest(ByteSerializer oSerializer)
        {
            base.SerializeRequest(oSerializer);

            // The int count is cast to ushort before writing.
            oSerializer.ByteSerializeAllNamed(
                "NumDataMembers", (ushort)this.TopLevelDataMemberCount,
                "DataMembers", this.DataMembers
                );
        }
    }

    /// <summary>
    /// GooseIEDDefine with 132-wide strings and the edition-2 command number.
    /// </summary>
    public class GooseIEDDefine2 : GooseIEDDefine
    {
        public GooseIEDDefine2()
        { }

        protected override int MaxLength => 132;

        protected override EF6CommandNumber CommandNumber => EF6CommandNumber.Edition2GooseIEDDefine;
    }

    /// <summary>
    /// Header message with IsRoutable set, so the group address, port and source address go between
    /// GCRef and the MAC address.
    /// </summary>
    public class RGooseIEDDefineHeader : GooseIEDDefineHeader
    {
        public RGooseIEDDefineHeader()
        { }
        
        protected override bool IsRoutable => true;

        protected override EF6CommandNumber CommandNumber => EF6CommandNumber.RGooseDefineHeader;
    }

    /// <summary>
    /// Inherits 132-wide strings from GooseTrigger2 and adds the routing fields.
    /// </summary>
    public class RGooseTrigger : GooseTrigger2
    {
        public RGooseTrigger()
        { }

        protected override bool IsRoutable => true;

        protected override EF6CommandNumber CommandNumber => EF6CommandNumber.RGooseTrigger;
    }

    /// <summary>
    /// Inherits 132-wide strings from GooseOutput2 and adds the routing fields.
    /// </summary>
    public class RGooseOutput : GooseOutput2
    {
        public RGooseOutput()
        { }

        protected override bool IsRoutable => true;

        protected override EF6CommandNumber CommandNumber => EF6CommandNumber.RGooseOutput;
    }

    /// <summary>
    /// Sends the test-mode setting and the retransmission values, and reads back an error code.
    /// </summary>
    public class GooseMessageParameters : F6ProtocolBase
    {
        public GooseMessageParameters()
        { }

        public readonly List<uint> ReTxData = new List<uint>();
        public short IgnoreTestMode;

        //response:
        public EGooseError Error;

        protected override EF6CommandNumber CommandNumber => EF6CommandNumber.GooseMessageParameters;

        /// <summary>
        /// The ReTxDataSize count is taken from ReTxData.Count just before the list is written, so
        /// the count and the entries agree.
        /// </summary>
        protected override void SerializeRequest(ByteSerializer oSerializer)
        {
            oSerializer.ByteSerializeAllNamed(
                "IgnoreTestMode", this.IgnoreTestMode,
                "ReTxDataSize", (ushort)this.ReTxData.Count,
                "ReTxData", this.ReTxData
                );
        }

        protected override void DeserializeResponse(ByteSerializer oSerializer)
        {
            this.Error = oSerializer.ByteDeserializeShortEnum<EGooseError>("Error");
        }
    }

    #endregion GOOSE EDITION 2


    /// <summary>
    /// Reads the device's time of day as an hour field and a combined minutes-and-seconds field.
    /// </summary>
    public class GpsGetTimeOfDay : F6ProtocolBase
    {
        public GpsGetTimeOfDay()
        {
        }

        public TimeSpan TimeOfDay;

        protected override EF6CommandNumber CommandNumber => EF6CommandNumber.GpsGetTimeOfDay;

        protected override void DeserializeResponse(ByteSerializer oSerializer)
        {
            int iHours = oSerializer.ByteDeserializeShort("Hour");
            // Minutes and seconds are packed in decimal as minutes times 100 plus seconds. For
            // example, 4523 gives 45 minutes and 23 seconds, and with an hour of 13 the result is
            // 13:45:23.
            short sMinAndSec = oSerializer.ByteDeserializeShort("MinutesAndSeconds");
            int iMinutes = sMinAndSec / 100;
            int iSeconds = sMinAndSec % 100;
            this.TimeOfDay = new TimeSpan(iHours, iMinutes, iSeconds); // no field for milliseconds
        }
    }
}
