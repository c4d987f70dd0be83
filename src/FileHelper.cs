/*
 * Provides the file-system helpers behind the skeleton copy. They list every file under a
 * directory tree, read a file as text, and write text to a path whose parent folders are created
 * when missing.
 */
using System.IO;
using System.Collections.Generic;

namespace FrameworkConsole
{
    static class FileHelper
    {
        public static List<string> GetFilesRecursive(string rootDirectory)
        {
            var result = new List<string>();

            // Walks the tree depth-first with an explicit stack instead of recursion. Because the
            // stack is LIFO, the last subdirectory listed is visited first.
            var stack = new Stack<string>();
            stack.Push(rootDirectory);

            while (stack.Count > 0)
            {
                var dir = stack.Pop();

                try
                {
                    // Files are added before subdirectories are listed. If GetDirectories then
                    // throws, this directory's files are kept but its subtree is skipped.
                    result.AddRange(Directory.GetFiles(dir, "*.*"));

                    foreach (var directoryName in Directory.GetDirectories(dir))
                        stack.Push(directoryName);
                }
                catch
                {
                    // inaccessible directories are skipped
                }
            }

            return result;
        }

        public static string ReadTextFile(string filePath)
        {
            var fs = new FileStream(filePath, FileMode.Open, FileAccess.Read);
            var reader = new StreamReader(fs);
            var content = "";

            try
            {
                content = reader.ReadToEnd();
            }
            finally
            {
                reader.Close();
                fs.Close();
            }

            return content;
        }

        public static void WriteTextFile(string filePath, string content)
        {
            var dirPath = Path.GetDirectoryName(filePath);

            if (!Directory.Exists(dirPath))
                Directory.CreateDirectory(dirPath);

            // FileMode.Create overwrites any existing file at the path. Closing the writer flushes
            // it and closes the stream.
            var fs = new FileStream(filePath, FileMode.Create, FileAccess.Write);
            var writer = new StreamWriter(fs);
            writer.Write(content);
            writer.Close();
        }
    }
}
