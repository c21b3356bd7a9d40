using System;
using System.IO;

namespace Tests
{
    /// A test class with a fresh temporary folder, deleted afterwards.
    public abstract class TempDirectoryTest : IDisposable
    {
        /// <summary>
        /// A GUID name gives each test instance its own folder.
        /// </summary>
        protected readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;

        /// <summary>
        /// Deletes recursively, so files a test leaves behind go too.
        /// </summary>
        public virtual void Dispose() => Directory.Delete(dir, true);
    }
}
