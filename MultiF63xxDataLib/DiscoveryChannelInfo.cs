namespace MultiF63xxDataLib
{
    /// <summary>
    /// Information for each discovered instrument.
    /// </summary>
    public class DiscoveryChannelInfo
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="eChannelType"></param>
        /// <param name="channelName"></param>
        public DiscoveryChannelInfo(EChannelType eChannelType, string channelName)
        {
            // The name is stored as given; uniqueness is not checked here.
            ChannelType = eChannelType;
            ChannelName = channelName;
        }
        /// <summary>
        /// Channel type (SOURCE, OUTPUT, etc).
        /// </summary>
        public EChannelType ChannelType { get; set; }

        /// <summary>
        /// Channel name.
        /// This should be unique for each instrument.
        /// </summary>
        public string ChannelName { get; set; }
    }
}
