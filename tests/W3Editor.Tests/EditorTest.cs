using System;
using System.IO;
using System.Windows.Forms;
using Warlords3;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace W3Editor.Tests
{
    /// <summary>
    /// Each test works in a new temporary folder, which is also the current folder, with an empty
    /// cache and no saved settings.
    /// </summary>
    public abstract class EditorTest : IDisposable
    {
        protected readonly string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        protected EditorTest()
        {
            Directory.CreateDirectory(dir);
            Directory.SetCurrentDirectory(dir);
            File.Delete(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Settings.bin"));
            W3Data.LoadCache();
            W3Data.WorkingDirectory = dir;
        }

        public void Dispose()
        {
            Forms.Reset();
            Directory.SetCurrentDirectory(Path.GetTempPath());
            Directory.Delete(dir, true);
        }
    }
}
