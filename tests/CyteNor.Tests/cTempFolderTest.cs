using System;
using System.IO;

namespace CyteNor.Tests
{
    /// <summary>
    /// Base of the tests that write files: each test has a new folder of its own, removed afterwards.
    /// </summary>
    public abstract class cTempFolderTest : IDisposable
    {
        protected readonly string _strDossier = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "cytenor_" + Guid.NewGuid().ToString("N"))).FullName;

        public void Dispose()
        {
            Directory.Delete(_strDossier, true);
        }
    }
}
