/*
 * Provides the program's entry point, a table of localized strings loaded on demand, a plain
 * record of product and licence details, and a class-wide logger for the main form. Main sets up
 * Windows Forms rendering, builds the main form, and enters the message loop only when that form
 * reports it is licensed. Every string property of the resource class goes through one shared
 * ResourceManager, which is created on first use. Each lookup passes its key together with a
 * culture held in a shared static field. That field starts as null, so lookups follow the thread's
 * current UI culture until Culture is assigned.
 */
using System;
using System.Data;
using System.IO.Ports;
using System.Reflection;
using System.Windows.Forms;

namespace MultiF63xxController
{
    public partial class MainForm : Form
    {
        //Logger
        private static readonly log4net.ILog oLog = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
    }
    
    /// <summary>
    /// Gives read-only access to the strings embedded in this assembly under the base name
    /// MultiF63xxController.MultiF63xxControllerResource, and all its members are static. Each
    /// string property passes a literal key equal to its own name, so a renamed resource entry
    /// needs the matching literal changed too, or the lookup finds nothing.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class MultiF63xxControllerResource 
    {
        
        /// <summary>
        /// Cached manager that stays null until the ResourceManager getter first runs; after that,
        /// every lookup reuses the same instance.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Culture passed to every lookup; it is null by default, and ResourceManager.GetString
        /// then falls back to the current thread's UI culture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        /// <summary>
        /// The constructor is internal and does nothing, because the class is only used through its
        /// static members.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal MultiF63xxControllerResource() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // Checks the cached field directly, so the manager is built on the first read of
                // this property and skipped on later reads.
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name must match the embedded resource's full name; otherwise
                    // GetString throws MissingManifestResourceException once no neutral resources
                    // can be found.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("MultiF63xxController.MultiF63xxControllerResource", typeof(MultiF63xxControllerResource).Assembly);
                    // The new manager is built in a local and only then stored, so resourceMan
                    // goes straight from null to a complete instance.
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        /// <summary>
        /// Like each string property below, this calls GetString on every read and keeps no copy of
        /// its own, so a change to Culture takes effect on the next read. GetString returns null
        /// when the key is absent from every culture searched.
        /// </summary>
        internal static string msgAlphaExpired {
            get {
                return ResourceManager.GetString("msgAlphaExpired", resourceCulture);
            }
        }
        
        internal static string msgAlphaProductExpired {
            get {
                return ResourceManager.GetString("msgAlphaProductExpired", resourceCulture);
            }
        }
        
        internal static string msgBatteryAmplitudeInvalid {
            get {
                return ResourceManager.GetString("msgBatteryAmplitudeInvalid", resourceCulture);
            }
        }
        
        internal static string msgBatteryAmplitudeNotSpecified {
            get {
                return ResourceManager.GetString("msgBatteryAmplitudeNotSpecified", resourceCulture);
            }
        }

        internal static string msgBetaExpired {
            get {
                return ResourceManager.GetString("msgBetaExpired", resourceCulture);
            }
        }
        
        internal static string msgBetaProductExpired {
            get {
                return ResourceManager.GetString("msgBetaProductExpired", resourceCulture);
            }
        }

        /// <summary>
        /// msgChannel is only the base channel text; the missing-channel messages come from
        /// separate keys further down.
        /// </summary>
        internal static string msgChannel {
            get {
                return ResourceManager.GetString("msgChannel", resourceCulture);
            }
        }
        
        internal static string msgChannelMissing {
            get {
                return ResourceManager.GetString("msgChannelMissing", resourceCulture);
            }
        }
        
        internal static string msgChannelNotOpen {
            get {
                return ResourceManager.GetString("msgChannelNotOpen", resourceCulture);
            }
        }
        
        internal static string msgDeactivated {
            get {
                return ResourceManager.GetString("msgDeactivated", resourceCulture);
            }
        }
        
        internal static string msgDescription {
            get {
                return ResourceManager.GetString("msgDescription", resourceCulture);
            }
        }
        
        internal static string msgDiscoveryCancelled {
            get {
                return ResourceManager.GetString("msgDiscoveryCancelled", resourceCulture);
            }
        }
        
        internal static string msgDiscoveryCompleted {
            get {
                return ResourceManager.GetString("msgDiscoveryCompleted", resourceCulture);
            }
        }
        
        internal static string msgDiscoveryStarted {
            get {
                return ResourceManager.GetString("msgDiscoveryStarted", resourceCulture);
            }
        }

        internal static string msgDoNotHaveValidLicense {
            get {
                return ResourceManager.GetString("msgDoNotHaveValidLicense", resourceCulture);
            }
        }
        
        internal static string msgErrInLicenseVerification {
            get {
                return ResourceManager.GetString("msgErrInLicenseVerification", resourceCulture);
            }
        }
        
        /// <summary>
        /// Each message key is read on its own; properties that look alike, such as
        /// msgErrorAndClose and msgErrorInConfiguration, share nothing but the manager and culture.
        /// </summary>
        internal static string msgErrorAndClose {
            get {
                return ResourceManager.GetString("msgErrorAndClose", resourceCulture);
            }
        }
        
        internal static string msgErrorInConfiguration {
            get {
                return ResourceManager.GetString("msgErrorInConfiguration", resourceCulture);
            }
        }
        
        internal static string msgErrorInFirmwareUpgrade {
            get {
                return ResourceManager.GetString("msgErrorInFirmwareUpgrade", resourceCulture);
            }
        }
        
        internal static string msgExceededMaximum {
            get {
                return ResourceManager.GetString("msgExceededMaximum", resourceCulture);
            }
        }
        
        internal static string msgExtBasicConfigInvalid {
            get {
                return ResourceManager.GetString("msgExtBasicConfigInvalid", resourceCulture);
            }
        }
        
        internal static string msgFillIdentifierCancelled {
            get {
                return ResourceManager.GetString("msgFillIdentifierCancelled", resourceCulture);
            }
        }
        
        internal static string msgFindingEthernetInstruments {
            get {
                return ResourceManager.GetString("msgFindingEthernetInstruments", resourceCulture);
            }
        }
        
        internal static string msgFindingSerialInstruments {
            get {
                return ResourceManager.GetString("msgFindingSerialInstruments", resourceCulture);
            }
        }
        
        internal static string msgInstrumentTypeNeedsData {
            get {
                return ResourceManager.GetString("msgInstrumentTypeNeedsData", resourceCulture);
            }
        }
        
        internal static string msgInvalidBatteryAmplitude {
            get {
                return ResourceManager.GetString("msgInvalidBatteryAmplitude", resourceCulture);
            }
        }
        
        internal static string msgInvalidHexNumber {
            get {
                return ResourceManager.GetString("msgInvalidHexNumber", resourceCulture);
            }
        }
        
        internal static string msgIsMaximum {
            get {
                return ResourceManager.GetString("msgIsMaximum", resourceCulture);
            }
        }
        
        /// <summary>
        /// msglChannelMissing is a key distinct from msgChannelMissing and msgMissingChannel, and
        /// each property reads only the entry whose name it passes.
        /// </summary>
        internal static string msglChannelMissing {
            get {
                return ResourceManager.GetString("msglChannelMissing", resourceCulture);
            }
        }
        
        internal static string msgLicenseIsValid {
            get {
                return ResourceManager.GetString("msgLicenseIsValid", resourceCulture);
            }
        }
        
        internal static string msgLoadPath {
            get {
                return ResourceManager.GetString("msgLoadPath", resourceCulture);
            }
        }
        
        internal static string msgLogFileCaption {
            get {
                return ResourceManager.GetString("msgLogFileCaption", resourceCulture);
            }
        }
        
        internal static string msgLogPath {
            get {
                return ResourceManager.GetString("msgLogPath", resourceCulture);
            }
        }
        
        internal static string msgMain {
            get {
                return ResourceManager.GetString("msgMain", resourceCulture);
            }
        }
        
        internal static string msgMissingChannel {
            get {
                return ResourceManager.GetString("msgMissingChannel", resourceCulture);
            }
        }
        
        internal static string msgNoBatteryForInstrumentData {
            get {
                return ResourceManager.GetString("msgNoBatteryForInstrumentData", resourceCulture);
            }
        }
        
        internal static string msgNoConfigurations {
            get {
                return ResourceManager.GetString("msgNoConfigurations", resourceCulture);
            }
        }
        
        internal static string msgNoInstrumentEnabled {
            get {
                return ResourceManager.GetString("msgNoInstrumentEnabled", resourceCulture);
            }
        }
        
        internal static string msgNoInstrumentsDetected {
            get {
                return ResourceManager.GetString("msgNoInstrumentsDetected", resourceCulture);
            }
        }
        
        internal static string msgNoInstrumentToFindIdentifier {
            get {
                return ResourceManager.GetString("msgNoInstrumentToFindIdentifier", resourceCulture);
            }
        }
        
        internal static string msgNotAbleToEnableAllSources {
            get {
                return ResourceManager.GetString("msgNotAbleToEnableAllSources", resourceCulture);
            }
        }
        
        internal static string msgOpenFileCaption {
            get {
                return ResourceManager.GetString("msgOpenFileCaption", resourceCulture);
            }
        }
        
        internal static string msgPleaseReboot {
            get {
                return ResourceManager.GetString("msgPleaseReboot", resourceCulture);
            }
        }
        
        internal static string msgProductType {
            get {
                return ResourceManager.GetString("msgProductType", resourceCulture);
            }
        }
        
        internal static string msgReadyToReceive {
            get {
                return ResourceManager.GetString("msgReadyToReceive", resourceCulture);
            }
        }
        
        internal static string msgReceiveCallbackArrived {
            get {
                return ResourceManager.GetString("msgReceiveCallbackArrived", resourceCulture);
            }
        }
        
        internal static string msgRowNumberNeedsData {
            get {
                return ResourceManager.GetString("msgRowNumberNeedsData", resourceCulture);
            }
        }
        
        internal static string msgSaveExistingData {
            get {
                return ResourceManager.GetString("msgSaveExistingData", resourceCulture);
            }
        }
        
        internal static string msgSaveFileDialog {
            get {
                return ResourceManager.GetString("msgSaveFileDialog", resourceCulture);
            }
        }
        
        internal static string msgSavePath {
            get {
                return ResourceManager.GetString("msgSavePath", resourceCulture);
            }
        }
        
        internal static string msgSourcesNeedsData {
            get {
                return ResourceManager.GetString("msgSourcesNeedsData", resourceCulture);
            }
        }
        
        internal static string msgSrcNotSet {
            get {
                return ResourceManager.GetString("msgSrcNotSet", resourceCulture);
            }
        }
        
        internal static string msgTransientsNeedsData {
            get {
                return ResourceManager.GetString("msgTransientsNeedsData", resourceCulture);
            }
        }
        
        internal static string msgTransientTypeNeedsData {
            get {
                return ResourceManager.GetString("msgTransientTypeNeedsData", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key string here is spelled exactly as the property is, so the resource entry must
        /// carry this same name for the lookup to succeed.
        /// </summary>
        internal static string msgUndectedInstruments {
            get {
                return ResourceManager.GetString("msgUndectedInstruments", resourceCulture);
            }
        }
        
        /// <summary>
        /// The str-prefixed properties below use the same lookup as the msg ones, from the same
        /// resource table and with the same culture.
        /// </summary>
        internal static string strCurrentLicense {
            get {
                return ResourceManager.GetString("strCurrentLicense", resourceCulture);
            }
        }
        
        internal static string strDeactivateLicense {
            get {
                return ResourceManager.GetString("strDeactivateLicense", resourceCulture);
            }
        }
        
        internal static string strEthernet {
            get {
                return ResourceManager.GetString("strEthernet", resourceCulture);
            }
        }
        
        internal static string strIPrimary {
            get {
                return ResourceManager.GetString("strIPrimary", resourceCulture);
            }
        }
        
        internal static string strISecondary {
            get {
                return ResourceManager.GetString("strISecondary", resourceCulture);
            }
        }
        
        internal static string strLicense {
            get {
                return ResourceManager.GetString("strLicense", resourceCulture);
            }
        }
        
        internal static string strLicenseInfo {
            get {
                return ResourceManager.GetString("strLicenseInfo", resourceCulture);
            }
        }
        
        internal static string strMacAddress {
            get {
                return ResourceManager.GetString("strMacAddress", resourceCulture);
            }
        }
        
        internal static string strSerial {
            get {
                return ResourceManager.GetString("strSerial", resourceCulture);
            }
        }
        
        internal static string strSVId {
            get {
                return ResourceManager.GetString("strSVId", resourceCulture);
            }
        }
        
        internal static string strVPrimary {
            get {
                return ResourceManager.GetString("strVPrimary", resourceCulture);
            }
        }
        
        internal static string strVSecondary {
            get {
                return ResourceManager.GetString("strVSecondary", resourceCulture);
            }
        }
    }

    /// <summary>
    /// Plain property bag for product and licence details. It holds no logic, so nothing checks
    /// that its values agree with one another.
    /// </summary>
    public class ProductInfo
    {
        public string ProductName { get; set; }

        public string ProductVersion { get; set; }

        /// <summary>
        /// MajorVersion and MinorVersion are stored separately from ProductVersion, and nothing
        /// here derives one from the other, so whoever fills the object must keep them consistent.
        /// </summary>
        public int MajorVersion { get; set; }

        public int MinorVersion { get; set; }

        /// <summary>
        /// ManualActivation, ActivationKey and IsLicenseActivated are independent auto-properties;
        /// they hold false, null and false until they are set.
        /// </summary>
        public bool ManualActivation { get; set; }

        public string ActivationKey { get; set; }

        public bool IsLicenseActivated { get; set; }
    }

    /// <summary>
    /// Holds only the entry point; [STAThread] on Main puts the UI thread in a single-threaded
    /// apartment, which Windows Forms controls and dialogs need.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // This must run before any control is created, which is why it comes before the form
            // is constructed; controls made earlier would not pick up visual styles.
            Application.EnableVisualStyles();
            // Windows Forms throws InvalidOperationException if this is called after the first
            // window has been created, so it has to stay ahead of new MainForm(). Passing false
            // makes GDI-based TextRenderer drawing the default for controls.
            Application.SetCompatibleTextRenderingDefault(false);
            // The form is constructed before the licence test, so its constructor and field
            // initializers run even when the program then exits without showing it.
            MainForm form = new MainForm();
            // When IsLicensed is false, Main returns without starting a message loop, and the
            // process ends without this method showing any window.
            if (form.IsLicensed)
            {
                // Run shows the form and blocks until it closes; closing this form ends the
                // message loop, and then Main returns.
                Application.Run(form);
            }
        }
    }
}
