namespace MultiF63xxDataLib
{
    /// <summary>
    /// Status for one channel: closed, with the source and battery off and unset, until commands
    /// succeed.
    /// </summary>
    public class InstStatusInfo
    {
        /// <summary>
        /// Channel source status
        /// </summary>
        private EStatus _enumChannelSourceStatus = EStatus.Off;

        /// <summary>
        /// Channel battery status
        /// </summary>
        private EStatus _enumChannelBatteryStatus = EStatus.Off;

        /// <summary>
        /// Channel open status
        /// </summary>
        private EChannelOpenStatus _enumOpenStatus = EChannelOpenStatus.Closed;

        /// <summary>
        /// Is Source set
        /// * This is set true only if all configurations are successful
        /// </summary>
        private bool _isSourceSet = false;

        /// <summary>
        /// Is battery set
        /// * This is set true only if all configurations are successful
        /// </summary>
        private bool _isBatterySet = false;

        /// <summary>
        /// A new status means the channel is closed and nothing has been set yet.
        /// </summary>
        public InstStatusInfo()
        {

        }

        /// <summary>
        /// Get/Sets EnumChannelSourceStatus
        /// </summary>
        public EStatus EnumChannelSourceStatus
        {
            get { return _enumChannelSourceStatus; }
            set { _enumChannelSourceStatus = value; }
        }

        /// <summary>
        /// Gets/Sets EnumChannelBatteryStatus
        /// </summary>
        public EStatus EnumChannelBatteryStatus
        {
            get { return _enumChannelBatteryStatus; }
            set { _enumChannelBatteryStatus = value; }
        }

        /// <summary>
        /// Gets/Sets EnumChannelOpenStatus
        /// </summary>
        public EChannelOpenStatus EnumChannelOpenStatus
        {
            get { return _enumOpenStatus; }
            set { _enumOpenStatus = value; }
        }

        /// <summary>
        /// Get/sets IsSourceSet
        /// </summary>
        public bool IsSourceSet
        {
            get { return _isSourceSet; }
            set { _isSourceSet = value; }
        }

        /// <summary>
        /// Get/sets IsBatterySet
        /// </summary>
        public bool IsBatterySet
        {
            get { return _isBatterySet; }
            set { _isBatterySet = value; }
        }
    }
}
