/*
 * Checks that constructing MergeSQL merges the base directory's .sql files, in name order, into
 * one new file in its MergeSQL subfolder.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace MergeSQL
{
    public class MergeSQLTest
    {
        [Fact]
        public void MergesTopLevelScriptsInNameOrder()
        {
            string path = AppDomain.CurrentDomain.BaseDirectory;
            string output = Path.Combine(path, "MergeSQL");
            Directory.CreateDirectory(output);
            // This script sits in the output folder, so it must stay out of the merge.
            File.WriteAllText(Path.Combine(output, "earlier.sql"), "merged before");
            File.WriteAllText(Path.Combine(path, "02_create.sql"), "create table t (id int);");
            // It is written after 02_create.sql, so name order, not write order, must decide.
            File.WriteAllText(Path.Combine(path, "01_drop.sql"), "drop table t;");
            File.WriteAllText(Path.Combine(path, "notes.txt"), "not sql");
            string[] before = Directory.GetFiles(output);

            new MergeSQL();

            // Single fails unless exactly one new file appeared.
            string merged = Directory.GetFiles(output).Except(before).Single();
            string n = Environment.NewLine;
            Assert.Equal("-- 01_drop.sql" + n + "drop table t;" + n + "-- 02_create.sql" + n + "create table t (id int);" + n, File.ReadAllText(merged));
        }
    }
}
