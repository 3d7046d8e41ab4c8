using System;
using System.Collections.Generic;
using System.Linq;
using Obsaro.F6.Protocol;


namespace MultiF63xxDataLib
{
    /// <summary>
    /// Groups the per-source name and index entries with the front-panel status for one unit, so a
    /// caller can read a source's range by index.
    /// </summary>
    public class F6MacSourcesAndStatusInfo
    {
        /// <summary>
        /// Holds the information regarding the SourceDataInfo
        /// </summary>
        public SourceDataInfo[] SourceDataInfo { get; set; }
        public uint SlaveSourceMask { get; set; }
        public int NumberOfSources { get; set; }
        public FpSourceStatusInfo FrontPanelSourceStatusInfo { get; set; }

        /// <summary>
        /// Create an array of SourceDataInfo with preset size
        /// </summary>
        public F6MacSourcesAndStatusInfo()
        {
            // The array is sized to the maximum source count, but its slots stay null until a
            // caller fills them, so readers must expect null entries.
            SourceDataInfo = new SourceDataInfo[Constants.FP_F6X_MAX_SOURCES];
        }

        /// <summary>
        /// Gather the source names from the array SourceDataInfo
        /// </summary>
        /// <returns></returns>
        public string[] GetSourceNames()
        {
            // An empty or missing array gives null, not an empty array, so callers must check for
            // null before they enumerate.
            if ((SourceDataInfo == null) || (SourceDataInfo.Length == 0))
            {
                return null;
            }

            // Every slot is read, including unused ones; a slot that is still null gives a null
            // name, so the result keeps the array's order and length.
            return SourceDataInfo.Select(x => x?.SourceNameInst).ToArray();
        }

        /// <summary>
        /// Get the Source index and return it as a string
        /// </summary>
        /// <param name="nRowNum"></param>
        /// <returns></returns>
        private string GetSourceIndexString(int nRowNum)
        {
            // Only the array itself is checked, not the row, so a row outside the array throws and
            // a null slot throws on the member access.
            if ((SourceDataInfo == null) || (SourceDataInfo.Length == 0))
            {
                return string.Empty;
            }
            // An empty or missing array comes back as an empty string, which the caller turns into
            // -1.
            return SourceDataInfo[nRowNum].SourceIndex;
        }

        /// <summary>
        /// Convert source index from string and return an int
        /// </summary>
        /// <param name="nRowNum"></param>
        /// <returns></returns>
        public int GetSourceIndex(int nRowNum)
        {
            //1st Get Source Index string
            string sSrcIndex = GetSourceIndexString(nRowNum);

            // -1 marks that no index is known; any real index parsed from the string replaces it.
            int nSrcIndex = -1;

            if (!string.IsNullOrEmpty(sSrcIndex))
            {
                // A non-numeric string throws a FormatException here rather than falling back to
                // -1.
                nSrcIndex = Convert.ToInt32(sSrcIndex);
            }
            return nSrcIndex;
        }

        /// <summary>
        /// Get the Unique Name of the Sources
        /// </summary>
        /// <returns></returns>
        public string[] GetUniqueSourcenames()
        {
            if ((SourceDataInfo == null) || (SourceDataInfo.Length == 0))
            {
                return null;
            }

            // Unused slots and empty or null names are dropped and repeats are folded into one, so
            // the count can be smaller than the number of sources.
            return SourceDataInfo.Select(x => x?.SourceNameInst).Where(x => !string.IsNullOrEmpty(x)).Distinct().ToArray();
        }

        /// <summary>
        /// Populate the Board Source Status info
        /// </summary>
        /// <param name="arFpSrcStatus"></param>
        /// <param name="srcConfigurations"></param>
        /// <param name="sInstType"></param>
        /// <param name="sSourceConfigStr"></param>
        public void CreateFrontPanelStatusInfo(FpSrcStatus[] arFpSrcStatus, List<FpSrcCfg> srcConfigurations, string sInstType, string sSourceConfigStr)
        {
            // A new status object replaces the old one on every call, so no stale entries carry
            // over from a previous configuration.
            FrontPanelSourceStatusInfo = new FpSourceStatusInfo();
            FrontPanelSourceStatusInfo.CreateDictionary(arFpSrcStatus, srcConfigurations, sInstType, sSourceConfigStr);
        }

        /// <summary>
        /// Returns 0 when no status has been built yet or the index has no entry, so a caller
        /// cannot tell a range of 0 from a missing source.
        /// </summary>
        public int GetSourceRange(int index)
        {
            int range = 0;
            if (FrontPanelSourceStatusInfo != null)
            {
                SrcLabelWithStatus oSrcLabelWithStatus = FrontPanelSourceStatusInfo.GetSourceStatus(index);
                if (oSrcLabelWithStatus != null)
                    range = oSrcLabelWithStatus.SrcStatus.Range;
            }
            return range;
        }
    }

    /// <summary>
    /// Has the SourceIndex and the SourceName gotten from GetSourceNameAndIndex
    /// </summary>
    public class SourceDataInfo
    {
        public string SourceNameInst { get; set; }
        public string SourceIndex { get; set; }

        public SourceDataInfo()
        {
        }
    }

    /// <summary>
    /// Pairs a source's front-panel label with the status last reported for it.
    /// </summary>
    public class SrcLabelWithStatus
    {
        public string Label { get; set; }
        public FpSrcStatus SrcStatus { get; set; }

        public SrcLabelWithStatus()
        {
        }
    }

    /// <summary>
    /// Will hold the index, the labels, and the status for a given index
    /// </summary>
    public class FpSourceStatusInfo
    {
        //Index, Label and Status
        private Dictionary<int, SrcLabelWithStatus> dictSrcIndexStatus = new Dictionary<int, SrcLabelWithStatus>();

        /// <summary>
        /// Updates only indexes that CreateDictionary already added; a status for an unknown index
        /// is silently ignored and never adds an entry.
        /// </summary>
        public void AddStatus(int index, FpSrcStatus oFpSrcStatus)
        {
            if (dictSrcIndexStatus.ContainsKey(index))
            {
                dictSrcIndexStatus[index].SrcStatus = oFpSrcStatus;
            }
        }

        /// <summary>
        /// Returns null rather than throwing for an unknown index.
        /// </summary>
        public SrcLabelWithStatus GetSourceStatus(int index)
        {
            if (dictSrcIndexStatus.ContainsKey(index))
                return dictSrcIndexStatus[index];

            return null;
        }

        /// <summary>
        /// Create dictionary key= Source index, value= label and status
        /// </summary>
        /// <param name="arFpSrcStatus"></param>
        /// <param name="srcConfigurations"></param>
        /// <param name="sInstType"></param>
        /// <param name="sSourceConfigStr"></param>
        public void CreateDictionary(FpSrcStatus[] arFpSrcStatus, List<FpSrcCfg> srcConfigurations, string sInstType, string sSourceConfigStr)
        {
            // A null status array leaves the earlier dictionary as it was, while an empty array
            // clears it.
            if (arFpSrcStatus == null)
                return;

            dictSrcIndexStatus.Clear();
            int numOfElements = arFpSrcStatus.Length;

            // Configuration rows before this offset are skipped, so status entry i takes its label
            // from configuration row offset + i; with offset 2 and three status entries, rows 2, 3
            // and 4 are used.
            int configOffset = Helpers.GetFillerRows(sInstType, sSourceConfigStr);

            for (int i = 0; i < numOfElements; i++)
            {
                SrcLabelWithStatus srcLabelWithStatus = new SrcLabelWithStatus();
                // The configuration list must hold at least offset + status count rows, or this
                // throws ArgumentOutOfRangeException.
                srcLabelWithStatus.Label = srcConfigurations[configOffset++].FrontPanelLabel;
                srcLabelWithStatus.SrcStatus = arFpSrcStatus[i];

                // Keys are the status array positions 0..n-1, not any index reported by the
                // device.
                dictSrcIndexStatus.Add(i, srcLabelWithStatus);
            }
        }

        /// <summary>
        /// Counts the entries built from the last status array, which can differ from the
        /// NumberOfSources property of the container.
        /// </summary>
        public int NumberOfSources()
        {
            return dictSrcIndexStatus.Count;
        }
    }
}
