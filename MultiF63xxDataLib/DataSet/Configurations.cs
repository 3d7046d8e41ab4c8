/*
 * Builds a hand-written typed DataSet from six typed tables. Each table class derives from one
 * generic base, which sets the table name and provides Count, an indexer and the row type, and
 * each row class derives from one base that maps null strings to DBNull and back. New rows come
 * from a table's New…Row method, which goes through NewRow and the table's NewRowFromBuilder
 * override, and they only join the table once the matching Add…Row method is called. Value-type
 * properties cast the stored value directly, so reading an int column that was never set throws
 * InvalidCastException. Bool columns always start with a default.
 */
using System;
using System.Data;

namespace MultiF63xxDataLib.DataSet
{
    /// <summary>
    /// Typed data set of one session: the instrument configurations with their source details,
    /// SV streams and battery amplitudes, the SV playback settings, and the discovered instruments.
    /// It is saved and loaded with WriteXml/ReadXml without a schema.
    /// </summary>
    public class Configurations : System.Data.DataSet
    {
        /// <summary>
        /// Links each configuration to its stream rows. It adds no constraint, so the code keeps
        /// deleting child rows itself.
        /// </summary>
        private const string RelationStreamDetail = "InstrumentConfiguration_StreamDetail";

        /// <summary>
        /// Order matters here: the relation looks up both tables by name through the properties
        /// below, so they must be added first, or InstrumentConfiguration or StreamDetail returns
        /// null and .Columns throws NullReferenceException. DataSetName becomes the root element
        /// name written by WriteXml.
        /// </summary>
        public Configurations()
        {
            DataSetName = "Configurations";
            Tables.Add(new InstrumentConfigurationDataTable());
            Tables.Add(new InstConfigDetailDataTable());
            Tables.Add(new StreamDetailDataTable());
            Tables.Add(new BatteryAmplitudeDataTable());
            Tables.Add(new SVPlaybackConfigDataTable());
            Tables.Add(new InstrumentDataTable());
            // Passing false means a StreamDetail row is accepted even if its InstConfigId matches
            // no configuration. Changing or deleting a configuration's InstConfigId does not
            // cascade to its stream rows. The relation only serves GetChildRows lookups by equal
            // value.
            Relations.Add(new DataRelation(RelationStreamDetail,
                                           InstrumentConfiguration.Columns["InstConfigId"],
                                           StreamDetail.Columns["InstConfigId"],
                                           false));
        }

        // The tables are looked up by name, so a Clone or Copy (which rebuilds the tables as the
        // same typed classes) answers with its own tables.
        public InstrumentConfigurationDataTable InstrumentConfiguration
        {
            // A direct cast of a missing table yields null rather than throwing. A table of this
            // name that is not of the typed class makes the cast throw InvalidCastException. The
            // same holds for every table property below.
            get { return (InstrumentConfigurationDataTable)Tables["InstrumentConfiguration"]; }
        }

        public InstConfigDetailDataTable InstConfigDetail
        {
            get { return (InstConfigDetailDataTable)Tables["InstConfigDetail"]; }
        }

        public StreamDetailDataTable StreamDetail
        {
            get { return (StreamDetailDataTable)Tables["StreamDetail"]; }
        }

        public BatteryAmplitudeDataTable BatteryAmplitude
        {
            get { return (BatteryAmplitudeDataTable)Tables["BatteryAmplitude"]; }
        }

        public SVPlaybackConfigDataTable SVPlaybackConfig
        {
            get { return (SVPlaybackConfigDataTable)Tables["SVPlaybackConfig"]; }
        }

        public InstrumentDataTable Instrument
        {
            get { return (InstrumentDataTable)Tables["Instrument"]; }
        }

        #region Base classes

        /// <summary>
        /// Common part of the typed tables. A table also works on its own, outside the data set.
        /// </summary>
        public abstract class ConfigurationsDataTable<TRow> : TypedTableBase<TRow> where TRow : DataRow
        {
            /// <summary>
            /// Only sets the name. Columns are added by each derived constructor, so a table built
            /// by these classes always has its full column set before any row exists.
            /// </summary>
            protected ConfigurationsDataTable(string tableName)
            {
                TableName = tableName;
            }

            /// <summary>
            /// Rows.Count also includes rows marked Deleted until AcceptChanges, so Count can be
            /// larger than the number of readable rows.
            /// </summary>
            public int Count
            {
                get { return Rows.Count; }
            }

            public TRow this[int index]
            {
                // Casts the row at the position. A row marked Deleted is still returned, but
                // reading its fields throws DeletedRowInaccessibleException.
                get { return (TRow)Rows[index]; }
            }

            /// <summary>
            /// Tells DataTable which row class its rows are; DataTable uses this when it creates
            /// arrays of rows.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(TRow);
            }

            /// <summary>
            /// Adds a column; bool columns default to false unless another default is given.
            /// </summary>
            protected void AddColumn(string name, Type type, object defaultValue = null)
            {
                DataColumn column = Columns.Add(name, type);
                // Example: ("Enable", bool) gets default false, and ("VariableModulePresent",
                // bool, true) gets true. ("Status", string) and any int column get no default and
                // stay DBNull until written.
                if (defaultValue != null || type == typeof(bool))
                {
                    column.DefaultValue = defaultValue ?? false;
                }
            }

            /// <summary>
            /// Adds an int column numbered automatically from 1.
            /// </summary>
            protected DataColumn AddIdColumn(string name)
            {
                // DataTable assigns the value during NewRow, so the id is known before the row is
                // added. Each NewRow call uses up a number: calling NewRow three times and adding
                // only the third row gives that row id 3.
                DataColumn column = Columns.Add(name, typeof(int));
                column.AutoIncrement = true;
                column.AutoIncrementSeed = 1;
                column.AutoIncrementStep = 1;
                return column;
            }
        }

        /// <summary>
        /// Common part of the typed rows. A string column that holds no value reads as null, and
        /// null written to it clears it.
        /// </summary>
        public abstract class ConfigurationsRow : DataRow
        {
            protected ConfigurationsRow(DataRowBuilder builder) : base(builder)
            {
            }

            protected string GetString(string column)
            {
                // DBNull becomes null. Any other stored value is cast to string, which holds
                // because SetValue is only used on string columns.
                return IsNull(column) ? null : (string)this[column];
            }

            protected void SetValue(string column, object value)
            {
                // value ?? DBNull.Value turns null into DBNull. A later GetString on the same
                // column therefore returns null again, so null round-trips.
                this[column] = value ?? DBNull.Value;
            }
        }

        #endregion

        #region InstrumentConfiguration

        public class InstrumentConfigurationDataTable : ConfigurationsDataTable<InstrumentConfigurationRow>
        {
            public InstrumentConfigurationDataTable() : base("InstrumentConfiguration")
            {
                // The primary key makes InstConfigId unique and enables Rows.Find(id). Adding a
                // row, or setting an id that another row already holds, throws
                // ConstraintException. This column is also the parent side of the stream relation.
                PrimaryKey = new DataColumn[] { AddIdColumn("InstConfigId") };
                AddColumn("RowNumber", typeof(int));
                AddColumn("ChannelName", typeof(string));
                AddColumn("ChannelType", typeof(string));
                AddColumn("GivenName", typeof(string));
                AddColumn("InstrumentType", typeof(string));
                AddColumn("EnhancedRating", typeof(bool));
                AddColumn("Sources", typeof(string));
                AddColumn("Transient", typeof(bool));
                AddColumn("TransientType", typeof(string));
                AddColumn("Enable", typeof(bool));
                AddColumn("EnableBattery", typeof(bool));
                AddColumn("PlaybackMode", typeof(bool));
                AddColumn("Status", typeof(string));
                AddColumn("BatteryStatus", typeof(string));
                AddColumn("FwVersion", typeof(string));
                AddColumn("CpuId", typeof(string));
                AddColumn("SVPlaybackAmplifierInput", typeof(string));
            }

            /// <summary>
            /// Returns a detached row with InstConfigId already assigned, bool columns false and
            /// every other column DBNull. The row does not appear in Rows or Count until it is
            /// passed to AddInstrumentConfigurationRow.
            /// </summary>
            public InstrumentConfigurationRow NewInstrumentConfigurationRow()
            {
                return (InstrumentConfigurationRow)NewRow();
            }

            /// <summary>
            /// Rows.Add throws ArgumentException if the row already belongs to a table, or was
            /// created by another table's NewRow.
            /// </summary>
            public void AddInstrumentConfigurationRow(InstrumentConfigurationRow row)
            {
                Rows.Add(row);
            }

            /// <summary>
            /// DataTable calls this for every row it creates, whether through NewRow, loading XML
            /// or copying a table. Every row is therefore an InstrumentConfigurationRow, so the
            /// casts in NewInstrumentConfigurationRow and the indexer hold. The other tables'
            /// overrides do the same for their row classes.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new InstrumentConfigurationRow(builder);
            }
        }

        public class InstrumentConfigurationRow : ConfigurationsRow
        {
            internal InstrumentConfigurationRow(DataRowBuilder builder) : base(builder)
            {
            }

            /// <summary>
            /// Changing the id changes which stream rows GetStreamDetailRows finds, because they
            /// are matched by value. Their own InstConfigId is not updated.
            /// </summary>
            public int InstConfigId { get { return (int)this["InstConfigId"]; } set { this["InstConfigId"] = value; } }
            /// <summary>
            /// RowNumber has no default. Reading it before it is set casts DBNull to int and throws
            /// InvalidCastException, as every int property in this data set does.
            /// </summary>
            public int RowNumber { get { return (int)this["RowNumber"]; } set { this["RowNumber"] = value; } }
            public string ChannelName { get { return GetString("ChannelName"); } set { SetValue("ChannelName", value); } }
            public string ChannelType { get { return GetString("ChannelType"); } set { SetValue("ChannelType", value); } }
            public string GivenName { get { return GetString("GivenName"); } set { SetValue("GivenName", value); } }
            public string InstrumentType { get { return GetString("InstrumentType"); } set { SetValue("InstrumentType", value); } }
            /// <summary>
            /// Bool properties like this one never hold DBNull on a new row because of the false
            /// default. They throw only if DBNull is written to them directly.
            /// </summary>
            public bool EnhancedRating { get { return (bool)this["EnhancedRating"]; } set { this["EnhancedRating"] = value; } }
            public string Sources { get { return GetString("Sources"); } set { SetValue("Sources", value); } }
            public bool Transient { get { return (bool)this["Transient"]; } set { this["Transient"] = value; } }
            public string TransientType { get { return GetString("TransientType"); } set { SetValue("TransientType", value); } }
            public bool Enable { get { return (bool)this["Enable"]; } set { this["Enable"] = value; } }
            public bool EnableBattery { get { return (bool)this["EnableBattery"]; } set { this["EnableBattery"] = value; } }
            public bool PlaybackMode { get { return (bool)this["PlaybackMode"]; } set { this["PlaybackMode"] = value; } }
            public string Status { get { return GetString("Status"); } set { SetValue("Status", value); } }
            public string BatteryStatus { get { return GetString("BatteryStatus"); } set { SetValue("BatteryStatus", value); } }
            public string FwVersion { get { return GetString("FwVersion"); } set { SetValue("FwVersion", value); } }
            public string CpuId { get { return GetString("CpuId"); } set { SetValue("CpuId", value); } }
            public string SVPlaybackAmplifierInput { get { return GetString("SVPlaybackAmplifierInput"); } set { SetValue("SVPlaybackAmplifierInput", value); } }

            /// <summary>
            /// The stream rows of this configuration (empty when the row is not in a data set).
            /// </summary>
            public StreamDetailRow[] GetStreamDetailRows()
            {
                // The relation is found by name on the owning table. A table standing alone has no
                // child relations, so the lookup gives null.
                DataRelation relation = Table.ChildRelations[RelationStreamDetail];
                if (relation == null)
                {
                    return new StreamDetailRow[0];
                }
                // GetChildRows returns DataRow[], and ConvertAll casts each element. Example: if
                // this row has InstConfigId 2 and the stream rows hold 2, 2 and 3, two rows are
                // returned, in table order.
                return Array.ConvertAll(GetChildRows(relation), row => (StreamDetailRow)row);
            }
        }

        #endregion

        #region InstConfigDetail

        public class InstConfigDetailDataTable : ConfigurationsDataTable<InstConfigDetailRow>
        {
            public InstConfigDetailDataTable() : base("InstConfigDetail")
            {
                // Numbered automatically but not made a primary key. Duplicate ids are not
                // rejected, and Rows.Find is not available on this table.
                AddIdColumn("InstConfigDetailId");
                // Ties a detail row to a configuration by value only. No relation exists for it,
                // so finding a configuration's details means filtering on this column.
                AddColumn("InstConfigId", typeof(int));
                AddColumn("RowNumber", typeof(int));
                AddColumn("SourceName", typeof(string));
                AddColumn("SrcRange", typeof(string));
                AddColumn("SrcOnOff", typeof(bool));
                AddColumn("RangeSource", typeof(string));
                AddColumn("SVId", typeof(string));
                AddColumn("SVSrc", typeof(string));
                AddColumn("StreamRowNumberStr", typeof(string));
            }

            public InstConfigDetailRow NewInstConfigDetailRow()
            {
                return (InstConfigDetailRow)NewRow();
            }

            public void AddInstConfigDetailRow(InstConfigDetailRow row)
            {
                Rows.Add(row);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new InstConfigDetailRow(builder);
            }
        }

        public class InstConfigDetailRow : ConfigurationsRow
        {
            internal InstConfigDetailRow(DataRowBuilder builder) : base(builder)
            {
            }

            public int InstConfigDetailId { get { return (int)this["InstConfigDetailId"]; } set { this["InstConfigDetailId"] = value; } }
            public int InstConfigId { get { return (int)this["InstConfigId"]; } set { this["InstConfigId"] = value; } }
            public int RowNumber { get { return (int)this["RowNumber"]; } set { this["RowNumber"] = value; } }
            public string SourceName { get { return GetString("SourceName"); } set { SetValue("SourceName", value); } }
            public string SrcRange { get { return GetString("SrcRange"); } set { SetValue("SrcRange", value); } }
            public bool SrcOnOff { get { return (bool)this["SrcOnOff"]; } set { this["SrcOnOff"] = value; } }
            public string RangeSource { get { return GetString("RangeSource"); } set { SetValue("RangeSource", value); } }
            public string SVId { get { return GetString("SVId"); } set { SetValue("SVId", value); } }
            public string SVSrc { get { return GetString("SVSrc"); } set { SetValue("SVSrc", value); } }
            public string StreamRowNumberStr { get { return GetString("StreamRowNumberStr"); } set { SetValue("StreamRowNumberStr", value); } }
        }

        #endregion

        #region StreamDetail

        public class StreamDetailDataTable : ConfigurationsDataTable<StreamDetailRow>
        {
            public StreamDetailDataTable() : base("StreamDetail")
            {
                // This table has no key or id column, so its rows are identified only by the
                // values of InstConfigId and RowNumber.
                AddColumn("InstConfigId", typeof(int));
                AddColumn("RowNumber", typeof(int));
                AddColumn("MACByte5", typeof(string));
                AddColumn("MACByte6", typeof(string));
                AddColumn("SampleValueId", typeof(string));
                // None of these four int columns has a default. Check IsCurrentPrimaryNull and the
                // like before reading them, or the getter throws.
                AddColumn("CurrentPrimary", typeof(int));
                AddColumn("CurrentSecondary", typeof(int));
                AddColumn("VoltPrimary", typeof(int));
                AddColumn("VoltSecondary", typeof(int));
            }

            public StreamDetailRow NewStreamDetailRow()
            {
                return (StreamDetailRow)NewRow();
            }

            public void AddStreamDetailRow(StreamDetailRow row)
            {
                Rows.Add(row);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new StreamDetailRow(builder);
            }
        }

        public class StreamDetailRow : ConfigurationsRow
        {
            internal StreamDetailRow(DataRowBuilder builder) : base(builder)
            {
            }

            public int InstConfigId { get { return (int)this["InstConfigId"]; } set { this["InstConfigId"] = value; } }
            public int RowNumber { get { return (int)this["RowNumber"]; } set { this["RowNumber"] = value; } }
            public string MACByte5 { get { return GetString("MACByte5"); } set { SetValue("MACByte5", value); } }
            public string MACByte6 { get { return GetString("MACByte6"); } set { SetValue("MACByte6", value); } }
            public string SampleValueId { get { return GetString("SampleValueId"); } set { SetValue("SampleValueId", value); } }
            public int CurrentPrimary { get { return (int)this["CurrentPrimary"]; } set { this["CurrentPrimary"] = value; } }
            public int CurrentSecondary { get { return (int)this["CurrentSecondary"]; } set { this["CurrentSecondary"] = value; } }
            public int VoltPrimary { get { return (int)this["VoltPrimary"]; } set { this["VoltPrimary"] = value; } }
            public int VoltSecondary { get { return (int)this["VoltSecondary"]; } set { this["VoltSecondary"] = value; } }

            /// <summary>
            /// The int checks exist because the int getters throw on DBNull. For the MAC byte
            /// columns, this is the same as the property returning null, since GetString maps
            /// DBNull to null.
            /// </summary>
            public bool IsMACByte5Null() { return IsNull("MACByte5"); }
            public bool IsMACByte6Null() { return IsNull("MACByte6"); }
            public bool IsCurrentPrimaryNull() { return IsNull("CurrentPrimary"); }
            public bool IsCurrentSecondaryNull() { return IsNull("CurrentSecondary"); }
            public bool IsVoltPrimaryNull() { return IsNull("VoltPrimary"); }
            public bool IsVoltSecondaryNull() { return IsNull("VoltSecondary"); }
        }

        #endregion

        #region BatteryAmplitude

        public class BatteryAmplitudeDataTable : ConfigurationsDataTable<BatteryAmplitudeRow>
        {
            public BatteryAmplitudeDataTable() : base("BatteryAmplitude")
            {
                // Amplitude, PreSetAmplitude and InstConfigId start as DBNull, while every bool
                // column here starts false except one.
                AddColumn("InstConfigId", typeof(int));
                AddColumn("Amplitude", typeof(int));
                AddColumn("PreSetAmplitude", typeof(int));
                AddColumn("OnOrOff", typeof(bool));
                // The only column given an explicit default, so a new battery row reports the
                // variable module as present until the value is cleared.
                AddColumn("VariableModulePresent", typeof(bool), true);
                AddColumn("SelectVariableAmplitude", typeof(bool));
                AddColumn("OnOffState", typeof(bool));
            }

            public BatteryAmplitudeRow NewBatteryAmplitudeRow()
            {
                return (BatteryAmplitudeRow)NewRow();
            }

            public void AddBatteryAmplitudeRow(BatteryAmplitudeRow row)
            {
                Rows.Add(row);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new BatteryAmplitudeRow(builder);
            }
        }

        public class BatteryAmplitudeRow : ConfigurationsRow
        {
            internal BatteryAmplitudeRow(DataRowBuilder builder) : base(builder)
            {
            }

            public int InstConfigId { get { return (int)this["InstConfigId"]; } set { this["InstConfigId"] = value; } }
            public int Amplitude { get { return (int)this["Amplitude"]; } set { this["Amplitude"] = value; } }
            public int PreSetAmplitude { get { return (int)this["PreSetAmplitude"]; } set { this["PreSetAmplitude"] = value; } }
            public bool OnOrOff { get { return (bool)this["OnOrOff"]; } set { this["OnOrOff"] = value; } }
            public bool VariableModulePresent { get { return (bool)this["VariableModulePresent"]; } set { this["VariableModulePresent"] = value; } }
            public bool SelectVariableAmplitude { get { return (bool)this["SelectVariableAmplitude"]; } set { this["SelectVariableAmplitude"] = value; } }
            public bool OnOffState { get { return (bool)this["OnOffState"]; } set { this["OnOffState"] = value; } }
        }

        #endregion

        #region SVPlaybackConfig

        public class SVPlaybackConfigDataTable : ConfigurationsDataTable<SVPlaybackConfigRow>
        {
            public SVPlaybackConfigDataTable() : base("SVPlaybackConfig")
            {
                AddColumn("Delay", typeof(int));
                AddColumn("LostPacketTolerance", typeof(int));
            }

            /// <summary>
            /// The only add method here that takes values. Both columns are set before Rows.Add, so
            /// a row made this way never holds DBNull. Nothing limits the table to one row, and
            /// each call appends another.
            /// </summary>
            public SVPlaybackConfigRow AddSVPlaybackConfigRow(int delay, int lostPacketTolerance)
            {
                SVPlaybackConfigRow row = (SVPlaybackConfigRow)NewRow();
                row.Delay = delay;
                row.LostPacketTolerance = lostPacketTolerance;
                Rows.Add(row);
                return row;
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new SVPlaybackConfigRow(builder);
            }
        }

        public class SVPlaybackConfigRow : ConfigurationsRow
        {
            internal SVPlaybackConfigRow(DataRowBuilder builder) : base(builder)
            {
            }

            public int Delay { get { return (int)this["Delay"]; } set { this["Delay"] = value; } }
            public int LostPacketTolerance { get { return (int)this["LostPacketTolerance"]; } set { this["LostPacketTolerance"] = value; } }
        }

        #endregion

        #region Instrument

        /// <summary>
        /// Instruments found by discovery; used only as a table on its own.
        /// </summary>
        public class InstrumentDataTable : ConfigurationsDataTable<InstrumentRow>
        {
            /// <summary>
            /// No id or key column exists. Two rows with the same Address are both accepted.
            /// </summary>
            public InstrumentDataTable() : base("Instrument")
            {
                AddColumn("Address", typeof(string));
                AddColumn("GivenName", typeof(string));
                AddColumn("InstrumentType", typeof(string));
                AddColumn("EnhancedRating", typeof(bool));
                AddColumn("PlaybackMode", typeof(bool));
                AddColumn("CpuId", typeof(string));
                AddColumn("FwVersion", typeof(string));
                // Defaults to false, so a newly added instrument starts unselected.
                AddColumn("Select", typeof(bool));
            }

            public InstrumentRow NewInstrumentRow()
            {
                return (InstrumentRow)NewRow();
            }

            public void AddInstrumentRow(InstrumentRow row)
            {
                Rows.Add(row);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new InstrumentRow(builder);
            }
        }

        public class InstrumentRow : ConfigurationsRow
        {
            internal InstrumentRow(DataRowBuilder builder) : base(builder)
            {
            }

            public string Address { get { return GetString("Address"); } set { SetValue("Address", value); } }
            public string GivenName { get { return GetString("GivenName"); } set { SetValue("GivenName", value); } }
            public string InstrumentType { get { return GetString("InstrumentType"); } set { SetValue("InstrumentType", value); } }
            public bool EnhancedRating { get { return (bool)this["EnhancedRating"]; } set { this["EnhancedRating"] = value; } }
            public bool PlaybackMode { get { return (bool)this["PlaybackMode"]; } set { this["PlaybackMode"] = value; } }
            public string CpuId { get { return GetString("CpuId"); } set { SetValue("CpuId", value); } }
            public string FwVersion { get { return GetString("FwVersion"); } set { SetValue("FwVersion", value); } }
            /// <summary>
            /// The property is named Select, which is a method name on DataTable but not on
            /// DataRow, so it hides nothing in the row class.
            /// </summary>
            public bool Select { get { return (bool)this["Select"]; } set { this["Select"] = value; } }
        }

        #endregion
    }
}
