// Stand-in for the outside tool mklittlefs, which the program starts from app\mklittlefs.exe
// beside itself (Form1.ExportUF2) to pack the export folder into a flash image:
//
//     mklittlefs -c <folder> -s <image size> -b <block size> -p <page size> <image file>
//
// It does not write a LittleFS file system. It writes an image of exactly -s bytes in this
// simple layout (-b and -p are taken and not used):
//
//     for each file directly in the folder, in ordinal name order:
//         the file name in UTF-8, ended by one 0 byte
//         the file size, 4 bytes little-endian
//         the file's bytes
//     one 0 byte (an empty name) ends the list
//     the rest of the image is filled with 0xFF, like erased flash
//
// It exits 0 when the image is written. Bad arguments, a missing folder or files that do not
// fit are printed and give exit code 1.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace mklittlefs
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            string folder = null;
            string image = null;
            long size = -1;
            for (int i = 0; i < args.Length; i++)
            {
                switch (args[i])
                {
                    case "-c":
                        if (++i < args.Length) folder = args[i];
                        break;
                    case "-s":
                        if (++i < args.Length) long.TryParse(args[i], out size);
                        break;
                    case "-b":
                    case "-p":
                        i++;
                        break;
                    default:
                        if (args[i].StartsWith("-") || image != null)
                        {
                            return Fail("unknown argument: " + args[i]);
                        }
                        image = args[i];
                        break;
                }
            }
            if (folder == null || image == null || size <= 0)
            {
                return Fail("usage: mklittlefs -c <folder> -s <image size> -b <block size> -p <page size> <image file>");
            }
            if (Directory.Exists(folder) == false)
            {
                return Fail("folder not found: " + folder);
            }

            string[] files = Directory.GetFiles(folder);
            Array.Sort(files, StringComparer.Ordinal);

            List<byte> data = new List<byte>();
            foreach (string file in files)
            {
                byte[] content = File.ReadAllBytes(file);
                data.AddRange(Encoding.UTF8.GetBytes(Path.GetFileName(file)));
                data.Add(0);
                data.AddRange(BitConverter.GetBytes(content.Length));
                data.AddRange(content);
            }
            data.Add(0);
            if (data.Count > size)
            {
                return Fail("files do not fit: " + data.Count + " bytes for an image of " + size + " bytes");
            }

            byte[] buf = new byte[size];
            for (long i = data.Count; i < size; i++)
            {
                buf[i] = 0xFF;
            }
            data.CopyTo(buf);
            File.WriteAllBytes(image, buf);
            Console.WriteLine("mklittlefs: " + files.Length + " files, " + data.Count + " of " + size + " bytes used: " + image);
            return 0;
        }

        private static int Fail(string message)
        {
            Console.Error.WriteLine("mklittlefs: " + message);
            return 1;
        }
    }
}
