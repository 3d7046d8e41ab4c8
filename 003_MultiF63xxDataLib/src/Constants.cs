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
    }
}
