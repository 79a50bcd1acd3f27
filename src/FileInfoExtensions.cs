using System;
using System.IO;

namespace OblaRio
{
    public static class FileInfoExtensions
    {
        /// <summary>
        /// Copies through FileCopyWithProgress.CopyFile and reports the progress as 0 to 100 after
        /// each chunk, on the calling thread.
        /// </summary>
        public static void CopyTo(this FileInfo file, FileInfo destination, Action<int> progressCallback)
        {
            FileCopyWithProgress.CopyFile(file.FullName, destination.FullName, (percentage) =>
            {
                progressCallback((int)(percentage * 100));
            });
        }
    }
}
