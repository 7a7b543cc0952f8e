namespace VELTATIA.TRS.Common.Data.Version.Example
{
    using global::System;
    using global::System.Diagnostics;

    /// <summary>
    /// Prints the version details of each DLL named on the command line
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Builds a <see cref="TrsVersionInfo"/> for each path and prints one line for it
        /// </summary>
        /// <param name="args">Paths of DLL files</param>
        public static void Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.WriteLine("usage: dotnet run --project example -- PATH.dll ...");
                return;
            }

            foreach (string path in args)
            {
                TrsVersionInfo info = new TrsVersionInfo("local", FileVersionInfo.GetVersionInfo(path));
                Console.WriteLine(
                    "Source={0} FullPath={1} Path={2} FileName={3} Version={4} CscVersion={5}",
                    info.Source,
                    info.FullPath,
                    info.Path,
                    info.FileName,
                    info.Version,
                    info.CscVersion);
            }
        }
    }
}
