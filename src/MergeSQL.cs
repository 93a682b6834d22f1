/*
 * Concatenates the .sql files in the application's base directory into one UTF-8 file in a
 * MergeSQL subfolder. Each file's text is preceded by a comment line naming it, and all the work
 * runs in the constructor.
 */
using System;
using System.IO;
using System.Text;

namespace MergeSQL
{
    class MergeSQL
    {
        public MergeSQL()
        {
            DateTime time = DateTime.Now;
            string path = AppDomain.CurrentDomain.BaseDirectory;          
            string[] files = Directory.GetFiles(path,"*.sql");
            // Ordinal sorting orders by exact character codes, so "B.sql" precedes "a.sql".
            Array.Sort(files, StringComparer.Ordinal);
            DirectoryInfo dirInfo = new DirectoryInfo(path);
            dirInfo.CreateSubdirectory("MergeSQL");
            string outputFile = Path.Combine(path, "MergeSQL", time.ToFileTimeUtc() + ".sql");
            using FileStream fileStream_out = new FileStream(outputFile, FileMode.OpenOrCreate, FileAccess.Write);
            using StreamWriter sw = new StreamWriter(fileStream_out, Encoding.UTF8);
            foreach (string sqlFile in files)
            {
                using FileStream fs = new FileStream(sqlFile, FileMode.Open, FileAccess.Read);
                using StreamReader sr = new StreamReader(fs);
                // Removing the base path leaves the relative name, e.g. "C:\app\a.sql" becomes "--
                // a.sql".
                sw.WriteLine("-- " + sqlFile.Replace(path, ""));
                sw.WriteLine(sr.ReadToEnd());
                sr.Close();
                fs.Close();
            }
            sw.Close();
            fileStream_out.Close();
        }
    }
}
