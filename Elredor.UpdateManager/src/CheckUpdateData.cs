using System;

namespace Elredor.UpdateManager
{
    /// <summary>
    /// Possible status of the check process
    /// </summary>
    public enum CheckStatus
    { 
        /// <summary>
        /// Updater is initialized and do not do anything
        /// </summary>
        Initialized,

        /// <summary>
        /// Updater is communicating with the server to check if there is a version
        /// newly available
        /// </summary>
        CheckingVersion,

        /// <summary>
        /// Downloading a new version
        /// </summary>
        DownloadingNewVersion,

        /// <summary>
        /// New version downloaded and ready to install
        /// </summary>
        NewVersionDownloaded,

        /// <summary>
        /// The system have a new version downloaded and it's ready to install
        /// it, usually needed admin priviledges.
        /// </summary>
        ReadyForInstall,
    }

    /// <summary>
    /// Possible values for the product status depending the version
    /// </summary>
    public enum ProductStatus
    {
        Unknown,
        UpToDate,
        UpdatePending,
        UpdateMandatory,
        Error,
    }

    /// <summary>
    /// This class will be the args sent in the UpdateDataChanged event.
    /// </summary>
    public class CheckUpdateData : EventArgs
    {
        /// <summary>
        /// Current check status
        /// </summary>
        public CheckStatus CurrentCheckStatus { get; set; }

        /// <summary>
        /// Current status with the comparision with the last server version
        /// </summary>
        public ProductStatus CurrentProductStatus { get; set; }
        public int Progress { get; set; }
        public String Version { get; set; }
        public String VersionInstalada { get; set; }
        public bool Error { get; set; }
    }
}
