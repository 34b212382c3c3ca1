using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RenbeTix.Tests
{
    /// <summary>
    /// Runs each test in a fresh working folder, where the program keeps settings.xml and the
    /// last-used profile, with a copy of the sample video.
    /// </summary>
    public abstract class TestFolder : IDisposable
    {
        private readonly string _previousDirectory = Directory.GetCurrentDirectory();
        protected readonly string Folder = Path.Combine(Path.GetTempPath(), "renbetix-" + Guid.NewGuid().ToString("N"));
        protected readonly string Sample;

        protected TestFolder()
        {
            Directory.CreateDirectory(Folder);
            Directory.SetCurrentDirectory(Folder);
            Sample = Path.Combine(Folder, "sample.mkv");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "sample.mkv"), Sample);
        }

        protected static T Find<T>(Control parent, string name) where T : Control
        {
            return (T) parent.Controls.Find(name, true)[0];
        }

        public void Dispose()
        {
            Directory.SetCurrentDirectory(_previousDirectory);
            Directory.Delete(Folder, true);
        }
    }
}
