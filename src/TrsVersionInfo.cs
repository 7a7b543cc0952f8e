namespace VELTATIA.TRS.Common.Data.Version
{
    using global::System;
    using global::System.IO;

    /// <summary>
    /// Structure that represents details about a DLL file from a particular source and server
    /// </summary>
    public class TrsVersionInfo
    {
        /// <summary>
        /// Gets or sets the server that the version was pulled from if not null
        /// </summary>
        public string Server { get; set; }

        /// <summary>
        /// Gets or sets the port of the server that the version was pulled from if not null
        /// </summary>
        public string Port { get; set; }

        /// <summary>
        /// Gets or sets the source of the versions
        /// </summary>
        public string Source { get; set; }

        /// <summary>
        /// Gets or sets the full path (including the file name) of the DLL
        /// </summary>
        public string FullPath { get; set; }

        /// <summary>
        /// Gets or sets the path of the file (calculated based on FullPath if not set explicitly)
        /// </summary>
        public string Path
        {
            get
            {
                // The derived folder is cached only when the field is null or empty, so changing
                // FullPath afterwards does not refresh a value already computed; setting Path to
                // null or empty makes the next read derive it again.
                if (string.IsNullOrEmpty(this.path) && !string.IsNullOrEmpty(this.FullPath))
                {
                    // GetDirectoryName returns null for a root path such as "C:\", so Path can
                    // stay null and be recomputed on every read.
                    this.path = global::System.IO.Path.GetDirectoryName(this.FullPath);
                }

                return this.path;
            }

            set
            {
                this.path = value;
            }
        }

        /// <summary>
        /// Gets or sets the filename of the file (calculated based on FullPath if not set explicitly)
        /// </summary>
        public string FileName
        {
            get
            {
                // Same caching rule as Path: the name is taken from FullPath once and kept until
                // Path-style reset with null or empty.
                if (string.IsNullOrEmpty(this.filename) && !string.IsNullOrEmpty(this.FullPath))
                {
                    // A FullPath ending in a directory separator gives an empty file name, which
                    // is not cached and is derived again on each read.
                    this.filename = global::System.IO.Path.GetFileName(this.FullPath);
                }

                return this.filename;
            }

            set
            {
                this.filename = value;
            }
        }

        /// <summary>
        /// Gets or sets the raw version number from the DLL
        /// </summary>
        public string Version { get; set; }

        /// <summary>
        /// Gets or sets the standard .NET version format of the version of the DLL
        /// </summary>
        public string CscVersion { get; set; }

        private string path = null;
        private string filename = null;

        /// <summary>
        /// Initializes a new instance of the <see cref="TrsVersionInfo"/> class with default members
        /// </summary>
        public TrsVersionInfo()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TrsVersionInfo"/> class from a .NET DLL
        /// </summary>
        /// <param name="source">Indicates where the DLL was pulled from</param>
        /// <param name="fileVersionInfo">Version info from the System.Diagnostics namespace for the given file</param>
        public TrsVersionInfo(string source, global::System.Diagnostics.FileVersionInfo fileVersionInfo)
            : this(null, null, source, fileVersionInfo)
        {
            // nothing more to be done
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TrsVersionInfo"/> class from a .NET DLL
        /// </summary>
        /// <param name="server">The name of the server to pull DLLs from</param>
        /// <param name="port">The name of the port the web service is listening on</param>
        /// <param name="source">Indicates where the DLL was pulled from</param>
        /// <param name="fileVersionInfo">Version info from the System.Diagnostics namespace for the given file</param>
        public TrsVersionInfo(string server, string port, string source, global::System.Diagnostics.FileVersionInfo fileVersionInfo)
        {
            // Server and port stay null when built through the two-argument constructor.
            this.Server = server;
            this.Port = port;
            this.Source = source;
            // FileVersionInfo must not be null; its FileName becomes the full path from which Path
            // and FileName are later derived.
            this.FullPath = fileVersionInfo.FileName;
            // Raw version string as stored in the file's resource, kept unformatted alongside
            // CscVersion.
            this.Version = fileVersionInfo.FileVersion;
            // Build part is split into its hundreds and remainder, each zero-padded to two digits
            // and joined, so major 4, minor 2, build 1507, private 3 gives "4.2.1507.3", and build
            // 7 gives "4.2.0007.3". A build part of 10000 or more yields a hundreds field wider
            // than two digits.
            this.CscVersion = string.Format(
                               "{0:D}.{1:D}.{2:D2}{3:D2}.{4:D}",
                               fileVersionInfo.FileMajorPart,
                               fileVersionInfo.FileMinorPart,
                               fileVersionInfo.FileBuildPart / 100,
                               fileVersionInfo.FileBuildPart % 100,
                               fileVersionInfo.FilePrivatePart);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TrsVersionInfo"/> class from a .NET DLL
        /// </summary>
        /// <param name="server">The name of the server to pull DLLs from</param>
        /// <param name="port">The name of the port the web service is listening on</param>
        /// <param name="source">Indicates where the DLL was pulled from</param>
        /// <param name="fullPath">The full path of the file on the server (or client that is uploading it)</param>
        /// <param name="version">The version number string of the file</param>
        /// <param name="cscVersion">The CSC version number string of the file</param>
        public TrsVersionInfo(string server, string port, string source, string fullPath, string version, string cscVersion)
        {
            this.Server = server;
            this.Port = port;
            this.Source = source;
            // Values are stored as given with no parsing, so CscVersion need not follow the
            // formatted layout.
            this.FullPath = fullPath;
            this.Version = version;
            this.CscVersion = cscVersion;
        }
    }
}
