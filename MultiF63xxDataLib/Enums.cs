namespace MultiF63xxDataLib
{
    // Where two names are used for one thing, the second name is declared as an alias of the
    // first, with the same value. The first name of each family is the one that is stored in
    // the data set and that EnumHelper.GetName returns.

    /// <summary>
    /// Status of an instrument's sources or battery; the names are the StatusDataTable codes.
    /// </summary>
    public enum EStatus
    {
        Off,
        On,
        Error
    }

    /// <summary>
    /// Whether a channel to an instrument is open.
    /// </summary>
    public enum EChannelOpenStatus
    {
        Closed,
        Open
    }

    /// <summary>
    /// How an instrument is reached: a serial port or the network.
    /// </summary>
    public enum EChannelType
    {
        Serial,
        Ethernet
    }

    /// <summary>
    /// The part of an instrument an operation works on.
    /// </summary>
    public enum ESourceType
    {
        seTypeNone,
        Source,
        Battery,
        Any,
        F6Tools
    }

    /// <summary>
    /// The operation a background run carries out.
    /// </summary>
    public enum EOperationType
    {
        eotOperationNone,
        Activate,
        ConfigureInstrument,
        DeActivateInstrument,
        FillInstrumentIdentifier,
        InstrumentDiscovery,
        Get_IP_Address,
        Set_IP_Address,
        Get_KeyCode,
        Update_KeyCode,
        FlashVerify,
        FlashProgram
    }

    /// <summary>
    /// Step of a firmware verify or program run, reported with each FlashStatus.
    /// </summary>
    public enum EFlashProgress
    {
        Header,
        VersionVerify,
        EmptyBytes,
        PackageData,
        PackageBoot,
        Done,
        Error,
        Reject
    }

    /// <summary>
    /// Direction in which a source range is stepped.
    /// </summary>
    public enum EDirection
    {
        Direction_None,
        Direction_Up,
        Direction_Down
    }

    /// <summary>
    /// Instrument type; the first names are the InstrumentType texts stored in the data set.
    /// </summary>
    public enum EF6InstType
    {
        NONE,
        F6350,
        F6350e,
        F6300,
        F6300e,
        F63xA,
        F6350_MACHINE = F6350,
        F6350_SALICORE = F6350e,
        F6300_MACHINE = F6300,
        F6300ENH_MACHINE = F6300e
    }

    /// <summary>
    /// Source layouts of the F6350 and F6350e. BALANCED is the layout that takes a transient type.
    /// </summary>
    public enum EF6350Src
    {
        F6350_3V_3I,
        F6350_2V_4I,
        F6350_3V_6I,
        F6350_4V_3I,
        F6350_6V_6I,
        F6350_3V_3LowI,
        F6350_6LowI_6I,
        F6350_3V_1_450VA,
        BALANCED = F6350_6LowI_6I
    }

    /// <summary>
    /// Source layouts of the F6300.
    /// </summary>
    public enum EF6300Src
    {
        F6300_2I_I1_I2,
        F6300_2I_I3_I4,
        F6300_6I
    }

    /// <summary>
    /// Source layouts of the F6300e.
    /// </summary>
    public enum EF6300EnhSrc
    {
        F6300E_2I_I1_I2,
        F6300E_2I_I3_I4,
        F6300E_6I,
        F6300E_12I
    }

    /// <summary>
    /// Transient type of the 6LowI_6I layout; the names are the TransientTypeDataTable codes.
    /// </summary>
    public enum ETransientType
    {
        Type_Low,
        Type_High,
        Type_Both
    }
}
