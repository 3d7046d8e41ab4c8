/*
 * Exercises ConfigurationDataSet the way MainForm uses it: instrument rows, default source-detail
 * and stream rows built for the grids, saves of single detail, stream and battery rows, and a
 * save-and-load round trip through a file. Further tests check the lookup tables that map stored
 * codes to display texts and the range tables that give step direction and count between two
 * ranges. Each test builds its own dataset, and file tests use a temp path removed in finally.
 */
using System;
using System.IO;
using System.Linq;
using MultiF63xxDataLib;
using MultiF63xxDataLib.DataSet;
using Xunit;

namespace MultiF63xx.Tests
{
    /// <summary>
    /// The saved configuration (003) as MainForm drives it through ConfigurationDataSet.
    /// </summary>
    public class DataLibTests
    {
        /// <summary>
        /// Adds a serial row on COM1 with no RowNumber set; transient defaults to false so most
        /// tests get plain source rows.
        /// </summary>
        private static Configurations.InstrumentConfigurationRow AddInstrument(ConfigurationDataSet ds, string type, string sources, bool transient = false)
        {
            Configurations.InstrumentConfigurationRow row = ds.InstrumentConfigurationDataTable.NewInstrumentConfigurationRow();
            row.ChannelName = "COM1";
            row.ChannelType = EnumHelper<EChannelType>.GetName(EChannelType.Serial);
            row.InstrumentType = type;
            row.Sources = sources;
            row.Transient = transient;
            ds.InstrumentConfigurationDataTable.AddInstrumentConfigurationRow(row);
            return row;
        }

        private static string TempFile()
        {
            // GetTempFileName gives a unique path but also creates the file; deleting it leaves
            // only the name, so SaveDataSet writes a new file.
            string file = Path.GetTempFileName();
            File.Delete(file);
            return file;
        }

        #region Session

        [Fact]
        public void SavedSessionLoadsBackWithAllRows()
        {
            ConfigurationDataSet ds = new ConfigurationDataSet();
            Configurations.InstrumentConfigurationRow row = AddInstrument(ds, "F6350", "F6350_3V_3I");
            row.GivenName = "Bay 1";
            row.Enable = true;
            // Stores detail row 1 off, with an SV id and stream row number "2", which come back as
            // text after the load.
            ds.SaveConfigurationDetailRows(row, 1, "V_150", false, "VA", "F6350_V_3C_75", "SV1", "VA", "2");
            // Saves only stream row 2, yet three stream rows come back after the load, so the
            // other two are stored as defaults with it.
            ds.SaveStreamDetailRows(row, 2, "0A", "1B", "SV1", "1000", "1", "110", "1");
            ds.SaveBatteryAmplitudeRow(row, 48, 0, true, true, true, false);
            ds.ConfigurationsDs.SVPlaybackConfig.AddSVPlaybackConfigRow(1500, 4);
            string file = TempFile();
            try
            {
                // Save and load go through a file so every table, including SVPlaybackConfig, is
                // checked after an XML round trip.
                ds.SaveDataSet(file);
                ConfigurationDataSet loaded = new ConfigurationDataSet();
                loaded.LoadDataSet(file);

                Configurations.InstrumentConfigurationRow back = loaded.GetInstrumentRow(row.InstConfigId);
                Assert.Equal("Bay 1", back.GivenName);
                Assert.Equal("Serial", back.ChannelType);
                Assert.True(back.Enable);
                // No transient type was ever set, so it reads back as null, not as an empty
                // string.
                Assert.Null(back.TransientType);

                Configurations.InstConfigDetailDataTable details = loaded.GetConfigDetails(back);
                // Only detail row 1 was saved, but all 12 rows of the F6350 3V_3I layout come
                // back.
                Assert.Equal(12, details.Count);
                Assert.Equal("V_150", details[0].SrcRange);
                Assert.False(details[0].SrcOnOff);
                Assert.Equal("2", details[0].StreamRowNumberStr);

                Configurations.StreamDetailRow[] streams = back.GetStreamDetailRows();
                Assert.Equal(3, streams.Length);
                Assert.Equal("1B", streams.Single(s => s.RowNumber == 2).MACByte6);

                Assert.Equal(48, loaded.GetBatteryAmplitudeRow(back.InstConfigId).Amplitude);
                Assert.Equal(1500, loaded.ConfigurationsDs.SVPlaybackConfig[0].Delay);
                Assert.Equal(4, loaded.ConfigurationsDs.SVPlaybackConfig[0].LostPacketTolerance);

                // New rows after a load get ids past the loaded ones.
                Assert.True(AddInstrument(loaded, "F6300", "F6300_6I").InstConfigId > back.InstConfigId);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void LoadTurnsEnhancedRatingIntoTypeSuffixAndSavesIt()
        {
            ConfigurationDataSet ds = new ConfigurationDataSet();
            // EnhancedRating is set on the saved row to exercise the load's conversion.
            AddInstrument(ds, "F6300", "F6300E_6I").EnhancedRating = true;
            AddInstrument(ds, "F6350", "F6350_3V_3I");
            string file = TempFile();
            try
            {
                ds.SaveDataSet(file);
                // The load converts the flag and writes the file back, so the raw read below sees
                // the converted values.
                new ConfigurationDataSet().LoadDataSet(file);

                ConfigurationDataSet reread = new ConfigurationDataSet();
                // ReadXml on the inner dataset reads the file as stored, with none of
                // LoadDataSet's processing.
                reread.ConfigurationsDs.ReadXml(file);
                // The enhanced F6300 now reads "F6300e" and the plain F6350 is unchanged.
                Assert.Equal(new[] { "F6300e", "F6350" }, reread.InstrumentConfigurationDataTable.Select(r => r.InstrumentType));
                Assert.All(reread.InstrumentConfigurationDataTable, r => Assert.False(r.EnhancedRating));
            }
            finally
            {
                File.Delete(file);
            }
        }

        #endregion

        #region Source details

        /// <summary>
        /// Each case names an instrument type, source layout and transient flag, the expected
        /// number of detail rows, and, at a zero-based index, the expected source name, range table
        /// and default range; for example, F6350 3V_3I has I1 at index 6 with default I_7Pt5, and
        /// the same slot is T1 with T_15 when transient.
        /// </summary>
        [Theory]
        [InlineData("F6350", "F6350_3V_3I", false, 12, 6, "I1", "F6350_I_3C_7Pt5", "I_7Pt5")]
        [InlineData("F6350", "F6350_3V_3I", true, 12, 6, "T1", "F6350_T_3C_15", "T_15")]
        [InlineData("F6350e", "F6350_6V_6I", false, 12, 0, "VA", "F6350_V_2C_75", "V_75")]
        [InlineData("F6350e", "F6350_6V_6I", false, 12, 11, "I6", "F6350_I_2C_8Pt75", "I_8Pt75")]
        [InlineData("F6300", "F6300_6I", false, 6, 0, "I1", "F6300_I_3C_7Pt5", "I_7Pt5")]
        [InlineData("F6300e", "F6300E_12I", true, 12, 3, "TA", "F6300_T_2C_17Pt5", "T_17Pt5")]
        public void DefaultDetailRowsFollowTypeAndLayout(string type, string sources, bool transient, int rows,
                                                         int index, string name, string rangeSource, string range)
        {
            ConfigurationDataSet ds = new ConfigurationDataSet();
            Configurations.InstConfigDetailDataTable details = ds.GetConfigDetails(AddInstrument(ds, type, sources, transient));

            Assert.Equal(rows, details.Count);
            // Default rows are numbered 1 to the row count with no gaps.
            Assert.Equal(Enumerable.Range(1, rows), details.Select(d => d.RowNumber));
            Assert.Equal(name, details[index].SourceName);
            Assert.Equal(rangeSource, details[index].RangeSource);
            Assert.Equal(range, details[index].SrcRange);
            // Defaults are built for the grid only, not stored.
            Assert.Equal(0, ds.InstConfigDetailDataTable.Count);
        }

        [Fact]
        public void EveryDefaultRangeIsInItsRangeTable()
        {
            // F6350 and F6350e share one layout table, while F6300 and enhanced F6300 each have
            // their own.
            var layouts = new[]
            {
                new { Type = "F6350", Codes = new F6350SourcesDataTable().GetAllCodeAsStringList() },
                new { Type = "F6350e", Codes = new F6350SourcesDataTable().GetAllCodeAsStringList() },
                new { Type = "F6300", Codes = new F6300SourcesDataTable().GetAllCodeAsStringList() },
                new { Type = "F6300e", Codes = new F6300EnhSourcesDataTable().GetAllCodeAsStringList() },
            };
            foreach (var layout in layouts)
            {
                foreach (string sources in layout.Codes)
                {
                    foreach (bool transient in new[] { false, true })
                    {
                        ConfigurationDataSet ds = new ConfigurationDataSet();
                        Configurations.InstrumentConfigurationRow row = AddInstrument(ds, layout.Type, sources, transient);
                        // A transient row gets "Type_Both" so its transient range tables are
                        // produced; otherwise the type stays null.
                        row.TransientType = transient ? "Type_Both" : null;
                        // Rows with no source name are unused slots and have no range to check.
                        foreach (Configurations.InstConfigDetailRow detail in ds.GetConfigDetails(row).Where(d => !string.IsNullOrEmpty(d.SourceName)))
                        {
                            // RangeSource is taken as a class name in the data library; a null
                            // type means no table of that name exists, and the assertion message
                            // names the layout and source.
                            Type tableType = typeof(ValueLookupDataTable).Assembly.GetType("MultiF63xxDataLib." + detail.RangeSource);
                            Assert.True(tableType != null, layout.Type + " " + sources + " " + detail.SourceName + ": " + detail.RangeSource);
                            ValueLookupDataTable table = (ValueLookupDataTable)Activator.CreateInstance(tableType);
                            // The default range must be one of the codes its own range table
                            // offers.
                            Assert.Contains(detail.SrcRange, table.GetAllCodeAsStringList());
                        }
                    }
                }
            }
        }

        [Fact]
        public void SavingOneDetailRowStoresDefaultsOnceAndChangesOnlyThatRow()
        {
            ConfigurationDataSet ds = new ConfigurationDataSet();
            Configurations.InstrumentConfigurationRow row = AddInstrument(ds, "F6350", "F6350_3V_3I");

            // The first save of any row stores all 12 defaults for the instrument and then applies
            // row 7's values over them.
            ds.SaveConfigurationDetailRows(row, 7, "I_30", false, "I1", "F6350_I_3C_7Pt5", "SVX", "IA", "1");
            ds.SaveConfigurationDetailRows(row, 8, "I_15", true, "I2", "F6350_I_3C_7Pt5", null, null, null);
            // Row 13 lies past the 12 rows of this layout; it adds nothing, so the count stays 12
            // and no I9 appears.
            ds.SaveConfigurationDetailRows(row, 13, "I_15", true, "I9", "F6350_I_3C_7Pt5", null, null, null);

            Configurations.InstConfigDetailDataTable details = ds.GetConfigDetails(row);
            Assert.Equal(12, ds.InstConfigDetailDataTable.Count);
            // Rows 7 and 8 carry the saved ranges while row 9 keeps its default I_7Pt5.
            Assert.Equal(new[] { "I_30", "I_15", "I_7Pt5" }, new[] { details[6].SrcRange, details[7].SrcRange, details[8].SrcRange });
            Assert.False(details[6].SrcOnOff);
            Assert.Equal("SVX", details[6].SVId);
            // Row 8 was saved with a null SV id, so nothing from row 7 spills into it.
            Assert.Null(details[7].SVId);
            Assert.DoesNotContain(details, d => d.SourceName == "I9");

            // After deleting, GetConfigDetails builds fresh defaults, so row 7 is back to I_7Pt5.
            ds.DeleteDetails(row);
            Assert.Equal("I_7Pt5", ds.GetConfigDetails(row)[6].SrcRange);
        }

        #endregion

        #region Battery and streams

        /// <summary>
        /// Cases give variable flag, amplitude, preset and expected validity: with variable
        /// amplitude 0, 6 and 300 pass while 5 and 301 fail; with preset selected, preset 125
        /// passes even with amplitude 500, and preset 0 fails.
        /// </summary>
        [Theory]
        [InlineData(true, 0, 0, true)]
        [InlineData(true, 5, 0, false)]
        [InlineData(true, 6, 0, true)]
        [InlineData(true, 300, 0, true)]
        [InlineData(true, 301, 0, false)]
        [InlineData(false, 500, 125, true)]
        [InlineData(false, 48, 0, false)]
        public void BatteryAmplitudeValidity(bool variable, int amplitude, int preset, bool valid)
        {
            ConfigurationDataSet ds = new ConfigurationDataSet();
            Configurations.InstrumentConfigurationRow row = AddInstrument(ds, "F6350", "F6350_3V_3I");
            // No battery row exists yet, which counts as invalid.
            Assert.False(ds.IsBatteryValid(row.InstConfigId));

            ds.SaveBatteryAmplitudeRow(row, amplitude, preset, true, true, variable, false);

            Assert.Equal(valid, ds.IsBatteryValid(row.InstConfigId));
            Configurations.BatteryAmplitudeRow battery = ds.GetBatteryAmplitudeRow(row.InstConfigId);
            // The values are stored as given even when the row is invalid.
            Assert.Equal(amplitude, battery.Amplitude);
            Assert.Equal(preset, battery.PreSetAmplitude);
            Assert.Equal(variable, battery.SelectVariableAmplitude);
        }

        [Fact]
        public void BatteryRowIsKeptOncePerInstrumentAndDeletedById()
        {
            ConfigurationDataSet ds = new ConfigurationDataSet();
            Configurations.InstrumentConfigurationRow row = AddInstrument(ds, "F6350e", "F6350_3V_3I");
            // Variable amplitude 250 with preset 0 starts out valid.
            ds.SaveBatteryAmplitudeRow(row, 250, 0, false, true, true, false);
            Assert.True(ds.IsBatteryValid(row.InstConfigId));

            // As the preset/variable radio buttons do: edit the stored row and save it back.
            Configurations.BatteryAmplitudeRow battery = ds.GetBatteryAmplitudeRow(row.InstConfigId);
            battery.SelectVariableAmplitude = false;
            // Saving the edited row back keeps one row for the instrument rather than adding a
            // second.
            ds.SaveBatteryAmplitudeRow(row, battery);

            Assert.Equal(1, ds.GetBatteryAmplitudeTableCountForInstConfig(row));
            // Switching to preset with preset 0 makes the same row invalid.
            Assert.False(ds.IsBatteryValid(row.InstConfigId));
            ds.DeleteBatteryAmplitude(row.InstConfigId);
            Assert.Null(ds.GetBatteryAmplitudeRow(row.InstConfigId));
        }

        [Fact]
        public void StreamRowsAreThreePerInstrumentAndFoundBySvId()
        {
            ConfigurationDataSet ds = new ConfigurationDataSet();
            Configurations.InstrumentConfigurationRow row = AddInstrument(ds, "F6350", "F6350_3V_3I");
            Configurations.InstrumentConfigurationRow other = AddInstrument(ds, "F6300", "F6300_6I");

            // Before any save, three default stream rows numbered 1 to 3 are built, each with
            // VoltPrimary 1.
            Configurations.StreamDetailDataTable defaults = ds.GetStreamDetail(row);
            Assert.Equal(new[] { 1, 2, 3 }, defaults.Select(s => s.RowNumber));
            Assert.All(defaults, s => Assert.Equal(1, s.VoltPrimary));
            // An SV id that no stream row has gives 0.
            Assert.Equal(0, ds.GetStreamRowNumber(row, "MU01"));

            // Blank and null numeric texts are allowed here; the blank one is stored as 0, as
            // CurrentPrimary shows.
            ds.SaveStreamDetailRows(row, 3, "01", "02", "MU01", "", null, "400", "");
            // The same SV id on another instrument must not change the lookup for this one.
            ds.SaveStreamDetailRows(other, 1, "03", "04", "MU01", "1", "1", "1", "1");

            Assert.Equal(3, row.GetStreamDetailRows().Length);
            // The SV id match ignores case, so "mu01" finds row 3.
            Assert.Equal(3, ds.GetStreamRowNumber(row, "mu01"));
            Assert.Equal(1, ds.GetStreamRowNumber(other, "MU01"));
            Assert.Equal(0, ds.GetStreamRowNumber(row, "MU02"));
            Configurations.StreamDetailRow saved = ds.GetStreamDetail(row)[2];
            Assert.Equal(400, saved.VoltPrimary);
            Assert.Equal(0, saved.CurrentPrimary);
            // A non-numeric text such as "x" throws FormatException rather than being stored as 0.
            Assert.Throws<FormatException>(() => ds.SaveStreamDetailRows(row, 1, "", "", "", "x", "", "", ""));
        }

        #endregion

        #region Lookup tables

        [Fact]
        public void LookupTablesGiveCodesAndResourceTexts()
        {
            F6TypeDataTable types = new F6TypeDataTable();
            // Codes come back in table order.
            Assert.Equal(new[] { "F6350", "F6300", "F6350e", "F6300e" }, types.GetAllCodeAsStringList());
            Assert.Equal("F6350e", types.GetStringBasedOnCode(EnumHelper<EF6InstType>.GetName(EF6InstType.F6350_SALICORE)));
            // Code text and enum name convert both ways, so "F6300e" leads to F6300ENH_MACHINE.
            Assert.Equal(EF6InstType.F6300ENH_MACHINE, EnumHelper<EF6InstType>.Parse(types.GetCodeBasedOnString("F6300e")));

            Assert.Equal("1V 450VA", new F6350SourcesDataTable().GetStringBasedOnCode("F6350_3V_1_450VA"));
            Assert.Equal("2I (I3,I4)", new F6300SourcesDataTable().GetStringBasedOnCode("F6300_2I_I3_I4"));
            Assert.Equal(4, new F6300EnhSourcesDataTable().Rows.Count);
            Assert.Equal(EF6350Src.BALANCED, EnumHelper<EF6350Src>.Parse(Constants.SRC_CONFIG_F6350_6LowI_6I));
            Assert.Equal(EStatus.Error, EnumHelper<EStatus>.Parse(new StatusDataTable().GetCodeBasedOnString("Error")));
            Assert.Equal("High Range Output", new TransientTypeDataTable().GetStringBasedOnCode("Type_High"));
            Assert.Equal(new[] { "None", "Preset", "Variable" }, new BatteryTypeDataTable().GetAllDataAsStringList());
            Assert.Equal(new[] { "0", "48", "125", "250" }, new Battery_Table().GetAllDataAsStringList());
            Assert.Equal(250.0, VoltageCurrentConstants.GetVoltageCurrentValue(nameof(VoltageCurrentConstants.Battery_250)));
            Assert.Equal("50/60Hz;4800", new AmplifierInputTable().GetStringBasedOnCode("AmpInput_60Hz_4800"));
            // Parsing a name that is not in the enum throws ArgumentException.
            Assert.Throws<ArgumentException>(() => EnumHelper<EF6InstType>.Parse("F6400"));
        }

        [Fact]
        public void UniqueSourceNamesSkipUnusedSlotsAndRepeats()
        {
            F6MacSourcesAndStatusInfo info = new F6MacSourcesAndStatusInfo();
            info.SourceDataInfo[0] = new SourceDataInfo { SourceNameInst = "VA" };
            // Two slots with the same name give one entry, and the other slots add nothing.
            info.SourceDataInfo[1] = new SourceDataInfo { SourceNameInst = "VA" };

            Assert.Equal(new[] { "VA" }, info.GetUniqueSourcenames());
        }

        /// <summary>
        /// Ranges are given in the units shown and scaled by 1,000,000 before the call; equal
        /// values give no direction and zero steps.
        /// </summary>
        [Theory]
        [InlineData(7.5, 45, EDirection.Direction_Up, 3)]
        [InlineData(90, 7.5, EDirection.Direction_Down, 4)]
        [InlineData(22.5, 22.5, EDirection.Direction_None, 0)]
        [InlineData(0, 22.5, EDirection.Direction_Up, 3)]
        public void RangeTableGivesDirectionAndSteps(double from, double to, EDirection direction, int steps)
        {
            EDirection actualDirection;
            int actualSteps;
            new F6350_I_5C_7Pt5().GetDirectionAndTimes(from * 1000000, to * 1000000, out actualDirection, out actualSteps);

            Assert.Equal(direction, actualDirection);
            Assert.Equal(steps, actualSteps);
        }

        #endregion
    }
}
