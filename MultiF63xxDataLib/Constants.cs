namespace MultiF63xxDataLib
{
    /// <summary>
    /// Constants
    /// </summary>
    public class Constants
    {
        /// <summary>
        /// Holds only static values; creating an instance gives no extra state.
        /// </summary>
        public Constants()
        {

        }
        /// <summary>
        /// Help file name
        /// </summary>
        public static string HelpFile = "F6 Multiple Amplifier Configurator Help.pdf";

        /// <summary>
        /// Maximum communication receive timer for the instrument.
        /// </summary>
        public static int INSTRUMENT_TIMER = 20000;
        /// <summary>
        /// Maximum timer to wait between sending subsequent commands, in milliseconds.
        /// </summary>
        public static int START_STOP_TIMER = 500;
        /// <summary>
        /// Value that matches an instrument of any type instead of one specific type.
        /// </summary>
        public static string INSTRUMENT_TYPE_ANY = "ANY";
        /// <summary>
        /// Compile-time constant, so other assemblies that use it keep the value they were built
        /// with until they are rebuilt.
        /// </summary>
        public const int MAXIMUM_MESSAGE_SIZE = 1024;
        /// <summary>
        /// Upper limit on the number of instrument configurations.
        /// </summary>
        public static int MAX_CONFIGURATION_COUNT = 16;

        public static int MAX_DETAIL_ROWS = 12;
        
        public static int MAX_F6300_DETAIL_ROWS = 6;
        
        public static int MAX_STREAM_DETAIL_ROWS = 3;
        
        /// <summary>
        /// Default subscription delay in milliseconds, assuming the same unit as the other timers
        /// here.
        /// </summary>
        public static int DEFAULT_SUBSCRIPTION_DELAY = 1000;
        
        public static int DEFAULT_LOST_PACKET_TOLERANCE = 3;

        /// <summary>
        /// Default sample rate of 4800 per second.
        /// </summary>
        public static int DEFAULT_SAMPLES_PER_SECOND = 4800;

        public static int START_MSG_NUMBER = 2;
        public static int FP_F6X_MAX_LOGIC_INPUTS = 8;

        public static int FP_F6X_MAX_LOGIC_OUTPUTS = 8;

        public static int FP_F6X_MAX_TRIGGERS = 8;

        public static int FP_F6X_MAX_TIMERS = 8;

        public static int FP_F6X_MAX_SOURCES = 12;

        #region Background Worker
        /// <summary>
        /// Communicating with instrument
        /// </summary>
        public static int COMM_INST_PROGRESS = 0;

        /// <summary>
        /// reported progress non-progress cancellation
        /// </summary>
        public static int COMM_INST_STATUS = 1;

        /// <summary>
        /// Work Complete
        /// </summary>
        public static int COMM_INST_COMPLETE = 2;

        /// <summary>
        /// Reported error
        /// </summary>
        public static int COMM_INST_ERROR = 3;
        /// <summary>
        /// Background progress codes, passed as the percentage argument to ReportProgress so the
        /// handler can tell the kind of report apart.
        /// </summary>
        public static int COMM_INST_FEEDBACK = 4;
        public static int COMM_INST_ABORT = 5;
        #endregion
        /// <summary>
        /// Tolerance for comparing doubles; two values closer than this are treated as equal.
        /// </summary>
        public static double ACCURACY = 0.0000000001;

        /// <summary>
        /// Bytes in one 32-bit word of a firmware package.
        /// </summary>
        public const int BYTES_IN_LONGWORD = 4;

        #region Instrument types
        /// <summary>
        /// InstrumentType texts stored in the data set; they are the EF6InstType names.
        /// </summary>
        public static string INSTRUMENT_TYPE_F6350 = nameof(EF6InstType.F6350);
        public static string INSTRUMENT_TYPE_F6300 = nameof(EF6InstType.F6300);
        public static string INSTRUMENT_TYPE_F6350_E = nameof(EF6InstType.F6350e);
        public static string INSTRUMENT_TYPE_F6300_E = nameof(EF6InstType.F6300e);

        /// <summary>
        /// Instrument type texts of an instrument that reports the enhanced rating option.
        /// </summary>
        public static string MAC_F6300E = nameof(EF6InstType.F6300e);
        public static string MAC_F6350E = nameof(EF6InstType.F6350e);
        #endregion

        #region Source configurations
        /// <summary>
        /// Source layout codes stored in the Sources column; they are the source enum names.
        /// </summary>
        public const string SRC_CONFIG_F6350_3V_3I = nameof(EF6350Src.F6350_3V_3I);
        public const string SRC_CONFIG_F6350_2V_4I = nameof(EF6350Src.F6350_2V_4I);
        public const string SRC_CONFIG_F6350_3V_6I = nameof(EF6350Src.F6350_3V_6I);
        public const string SRC_CONFIG_F6350_4V_3I = nameof(EF6350Src.F6350_4V_3I);
        public const string SRC_CONFIG_F6350_6V_6I = nameof(EF6350Src.F6350_6V_6I);
        public const string SRC_CONFIG_F6350_3V_3LowI = nameof(EF6350Src.F6350_3V_3LowI);
        public const string SRC_CONFIG_F6350_6LowI_6I = nameof(EF6350Src.F6350_6LowI_6I);
        public const string SRC_CONFIG_F6350_3V_1_450VA = nameof(EF6350Src.F6350_3V_1_450VA);

        public const string SRC_CONFIG_F6300_2I_I1_I2 = nameof(EF6300Src.F6300_2I_I1_I2);
        public const string SRC_CONFIG_F6300_2I_I3_I4 = nameof(EF6300Src.F6300_2I_I3_I4);
        public const string SRC_CONFIG_F6300_6I = nameof(EF6300Src.F6300_6I);

        public const string SRC_CONFIG_F6300E_2I_I1_I2 = nameof(EF6300EnhSrc.F6300E_2I_I1_I2);
        public const string SRC_CONFIG_F6300E_2I_I3_I4 = nameof(EF6300EnhSrc.F6300E_2I_I3_I4);
        public const string SRC_CONFIG_F6300E_6I = nameof(EF6300EnhSrc.F6300E_6I);
        public const string SRC_CONFIG_F6300E_12I = nameof(EF6300EnhSrc.F6300E_12I);
        #endregion

        #region Ranges
        /// <summary>
        /// Range key codes, as VoltageCurrentConstants.GetVoltageCurrentValue reads them.
        /// </summary>
        public static string V_75 = nameof(VoltageCurrentConstants.V_75);
        public static string V_150 = nameof(VoltageCurrentConstants.V_150);
        public static string V_300 = nameof(VoltageCurrentConstants.V_300);
        public static string I_15 = nameof(VoltageCurrentConstants.I_15);
        public static string I_30 = nameof(VoltageCurrentConstants.I_30);

        /// <summary>
        /// Range display texts.
        /// </summary>
        public static string VAL_75 = VoltageCurrentConstants.V_75;
        public static string VAL_150 = VoltageCurrentConstants.V_150;
        public static string VAL_300 = VoltageCurrentConstants.V_300;
        public static string VAL_15 = VoltageCurrentConstants.I_15;
        public static string VAL_30 = VoltageCurrentConstants.I_30;
        #endregion
    }
}
