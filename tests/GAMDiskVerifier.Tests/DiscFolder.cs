/*
 * Gives each test instance its own empty temp directory, deleted with its contents on Dispose.
 */
using System;
using System.IO;

namespace GAMDiskVerifier.Tests
{
	// A fresh temp folder per test, removed afterwards.
	public abstract class DiscFolder : IDisposable
	{
		protected readonly string Root = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), string.Concat("GAMDisk", Guid.NewGuid().ToString("N")))).FullName;

		public void Dispose()
		{
			Directory.Delete(this.Root, true);
		}

		protected void Touch(params string[] relativePaths)
		{
			foreach (string relativePath in relativePaths)
			{
				string path = Path.Combine(this.Root, relativePath);
				// Creates any missing parent folders so nested paths such as "a/b/c.txt" can be
				// touched.
				Directory.CreateDirectory(Path.GetDirectoryName(path));
				File.WriteAllText(path, "");
			}
		}
	}
}
