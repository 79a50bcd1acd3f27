/*
 * Copies a file in 128 KiB chunks and, after each chunk is written, passes the caller's callback
 * the fraction of bytes copied so far over the source length measured before the streams open.
 */
using System.IO;

namespace OblaRio
{
    public class FileCopyWithProgress
    {
        // 진행 상황을 알리기 위한 콜백 함수의 정의
        public delegate void ProgressCallback(double percentage);

        public static void CopyFile(string sourceFilePath, string destinationFilePath, ProgressCallback progressCallback)
        {
            const int bufferSize = 131072; // 버퍼 크기 설정
            byte[] buffer = new byte[bufferSize];

            long fileSize = new FileInfo(sourceFilePath).Length; // 파일 크기 구하기
            long bytesRead = 0;

            using (FileStream sourceStream = new FileStream(sourceFilePath, FileMode.Open, FileAccess.Read))
            using (FileStream destinationStream = new FileStream(destinationFilePath, FileMode.Create, FileAccess.Write))
            {
                int currentBytesRead;
                while ((currentBytesRead = sourceStream.Read(buffer, 0, bufferSize)) > 0)
                {
                    destinationStream.Write(buffer, 0, currentBytesRead);
                    bytesRead += currentBytesRead;

                    // The value runs from 0 to 1: a 262144-byte file reports 0.5 and then 1.0. An
                    // empty source skips the loop entirely, so the callback is never invoked.
                    double percentage = (double)bytesRead / fileSize;
                    progressCallback(percentage); // 진행 상황 콜백 함수 호출
                }
            }
        }
    }
}
