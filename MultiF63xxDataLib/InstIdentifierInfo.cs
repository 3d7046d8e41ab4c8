/*
 * Holds the identity strings and capability flags of one instrument as plain get/set properties,
 * with no checks on the values. Strings start empty and flags start false, so an object that was
 * never filled in reads as an instrument with no type, no extended range, no variable battery and
 * no SV subscription support.
 */
using System;

namespace MultiF63xxDataLib
{
    /// <summary>
    /// Instrument identifier
    /// </summary>
    public class InstIdentifierInfo
    {
        
        /// <summary>
        /// CpuId
        /// </summary>
        private string _instCpuId = string.Empty;
        /// <summary>
        /// Stays empty until set; no version format is checked.
        /// </summary>
        private string _instFwVersion = string.Empty;

        private string _instType = string.Empty;

        /// <summary>
        /// Backs InstER and stays false unless it is set explicitly.
        /// </summary>
        private bool _instER = false;

        private bool _isVariableBatteryAvailable = false;

        private bool _isSvSubscriptionAvailable = false;

        public InstIdentifierInfo()
        {

        }

        /// <summary>
        /// Gets / sets identifier string
        /// </summary>
        public string InstCpuId
        {
            get { return _instCpuId; }
            set { _instCpuId = value; }
        }

        /// <summary>
        /// Gets / sets firmware version.
        /// </summary>
        public string InstFwVersion
        {
            get { return _instFwVersion; }
            set { _instFwVersion = value; }
        }

        /// <summary>
        /// Instrument Type
        /// </summary>
        public string InstType
        {
            get { return _instType; }
            set { _instType = value; }
        }

        /// <summary>
        /// Extended Range Instrument
        /// </summary>
        public bool InstER
        {
            get
            {
                return _instER;
            }
            set
            {
                _instER = value;
            }
        }

        /// <summary>
        /// Defaults to false; the setter accepts any value, whatever InstType holds.
        /// </summary>
        public bool IsVariableBatteryAvailable
        {
            get
            {
                return _isVariableBatteryAvailable;
            }
            set
            {
                _isVariableBatteryAvailable = value;
            }
        }

        /// <summary>
        /// True when the instrument supports SV subscription.
        /// </summary>
        public bool IsSvSubscriptionAvailable
        {
            get
            {
                return _isSvSubscriptionAvailable;
            }
            set
            {
                _isSvSubscriptionAvailable = value;
            }
        }

    }
}
