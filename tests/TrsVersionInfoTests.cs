/*
 * Checks through xUnit facts how TrsVersionInfo fills its properties: from a FileVersionInfo read
 * off this test assembly, from strings passed to a constructor or set one by one, and by deriving
 * Path and FileName from FullPath. The derivation tests depend on the order of assignments,
 * because a derived value is kept after FullPath changes and is derived again only once that
 * property has been reset to null or empty.
 */
namespace VELTATIA.TRS.Common.Data.Version.Tests
{
    using global::System.Diagnostics;
    using global::Xunit;

    /// <summary>
    /// Tests of the jobs that <see cref="TrsVersionInfo"/> offers a caller
    /// </summary>
    public class TrsVersionInfoTests
    {
        /// <summary>
        /// A DLL read from its file: this project's own assembly carries FileVersion 4.2.7.3
        /// </summary>
        [Fact]
        public void RecordsDllReadFromItsFile()
        {
            // Assembly.Location is the on-disk path of the compiled test DLL, so the expected
            // FullPath is the same string handed to GetVersionInfo.
            string location = typeof(TrsVersionInfoTests).Assembly.Location;
            FileVersionInfo file = FileVersionInfo.GetVersionInfo(location);

            TrsVersionInfo local = new TrsVersionInfo("local", file);
            Assert.Null(local.Server);
            Assert.Null(local.Port);
            Assert.Equal("local", local.Source);
            Assert.Equal(location, local.FullPath);
            Assert.Equal("4.2.7.3", local.Version);
            // The expected CscVersion differs from Version only in its third part, where 7 is
            // written as 0007.
            Assert.Equal("4.2.0007.3", local.CscVersion);

            // The four-argument constructor adds server and port but must give the same CscVersion
            // as the local one.
            TrsVersionInfo remote = new TrsVersionInfo("host", "8080", "remote", file);
            Assert.Equal("host", remote.Server);
            Assert.Equal("8080", remote.Port);
            Assert.Equal("remote", remote.Source);
            Assert.Equal("4.2.0007.3", remote.CscVersion);
        }

        /// <summary>
        /// Version details handed over as strings are stored as given
        /// </summary>
        [Fact]
        public void RecordsDetailsHandedOverAsStrings()
        {
            TrsVersionInfo info = new TrsVersionInfo("host", "8080", "upload", "/opt/app/bin/Delta.dll", "7.7.0.1", "7.7");
            TrsVersionInfo set = new TrsVersionInfo { Server = "host", Port = "8080", Source = "upload", FullPath = "/opt/app/bin/Delta.dll", Version = "7.7.0.1", CscVersion = "7.7" };

            foreach (TrsVersionInfo each in new[] { info, set })
            {
                // Comparing arrays checks all eight values in one assertion; Path and FileName are
                // expected to be split from FullPath even though neither is passed in.
                Assert.Equal(
                    new[] { "host", "8080", "upload", "/opt/app/bin/Delta.dll", "/opt/app/bin", "Delta.dll", "7.7.0.1", "7.7" },
                    new[] { each.Server, each.Port, each.Source, each.FullPath, each.Path, each.FileName, each.Version, each.CscVersion });
            }
        }

        /// <summary>
        /// Path and FileName come from FullPath until set, and keep what they derived
        /// </summary>
        [Fact]
        public void DerivesPathAndFileNameFromFullPath()
        {
            TrsVersionInfo info = new TrsVersionInfo { FullPath = "/opt/app/bin/Delta.dll" };
            Assert.Equal("/opt/app/bin", info.Path);
            Assert.Equal("Delta.dll", info.FileName);

            // Path and FileName were already read above, so the new FullPath must not change them
            // yet.
            info.FullPath = "/srv/lib/Echo.dll";
            Assert.Equal("/opt/app/bin", info.Path);
            Assert.Equal("Delta.dll", info.FileName);

            // Null and empty both count as unset, so the next reads derive again from the current
            // FullPath.
            info.Path = null;
            info.FileName = string.Empty;
            Assert.Equal("/srv/lib", info.Path);
            Assert.Equal("Echo.dll", info.FileName);

            info.FullPath = "/opt/Fox.dll";
            info.Path = string.Empty;
            info.FileName = null;
            Assert.Equal("/opt", info.Path);
            Assert.Equal("Fox.dll", info.FileName);

            info.Path = "/set";
            info.FileName = "Set.dll";
            Assert.Equal("/set", info.Path);
            Assert.Equal("Set.dll", info.FileName);
        }

        /// <summary>
        /// Edge cases of FullPath: null, empty, the root and a trailing separator
        /// </summary>
        [Fact]
        public void DerivesNothingFromEmptyOrFolderFullPath()
        {
            foreach (string fullPath in new[] { null, string.Empty })
            {
                TrsVersionInfo info = new TrsVersionInfo { FullPath = fullPath };
                Assert.Null(info.Path);
                Assert.Null(info.FileName);
            }

            // A root path yields no folder, while a trailing separator leaves an empty file name
            // rather than null.
            Assert.Null(new TrsVersionInfo { FullPath = "/" }.Path);
            Assert.Equal(string.Empty, new TrsVersionInfo { FullPath = "/opt/app/" }.FileName);
        }
    }
}
