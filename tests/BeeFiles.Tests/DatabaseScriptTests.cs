/*
 * Checks the SQL script in the test run's base directory against the LINQ to SQL mapping. Every
 * mapped table must have a CREATE TABLE, every mapped column must be named in it, and every
 * OperType enum value must be seeded into dbo.OperTypes.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using BeeDAL;
using Xunit;

namespace BeeFiles.Tests
{
    public class DatabaseScriptTests
    {
        [Fact]
        public void ScriptCreatesEveryMappedTableAndColumnAndSeedsEveryOperType()
        {
            string script = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BeeFile.sql"));
            // Takes the text up to the first line that starts with ");" and keeps the first word
            // of each line, so "ID int NOT NULL," gives "ID". Trim drops the trailing \r of CRLF
            // lines. A duplicate table name makes ToDictionary throw.
            Dictionary<string, string[]> created = Regex.Matches(script, @"CREATE TABLE dbo\.(\w+) \((.*?)\n\);", RegexOptions.Singleline)
                .Cast<Match>()
                .ToDictionary(m => m.Groups[1].Value, m => m.Groups[2].Value
                    .Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(line => line.Trim().Split(' ')[0])
                    .Where(name => name.Length > 0)
                    .ToArray());

            MetaModel model = new AttributeMappingSource().GetModel(typeof(BeeFileLTDDataContext));
            List<MetaTable> tables = model.GetTables().ToList();
            // Ordinal order puts OperTypes before Operations because "T" sorts before "a".
            Assert.Equal(new[] { "Customers", "Money", "MySysUsers", "OperTypes", "Operations" },
                tables.Select(t => t.TableName.Replace("dbo.", "")).OrderBy(n => n, StringComparer.Ordinal));
            foreach (MetaTable table in tables)
            {
                // This throws KeyNotFoundException, failing the test, when the script has no such
                // table.
                string[] columns = created[table.TableName.Replace("dbo.", "")];
                foreach (MetaDataMember member in table.RowType.PersistentDataMembers)
                {
                    Assert.Contains(member.MappedName, columns);
                }
            }

            HashSet<int> seeded = new HashSet<int>(Regex.Matches(script, @"INSERT INTO dbo\.OperTypes \(ID, OperName\) VALUES \((\d+),")
                .Cast<Match>().Select(m => int.Parse(m.Groups[1].Value)));
            // throwOnError is true, so a renamed enum fails the test instead of passing with no
            // values.
            Type operType = typeof(BeeFileLTDDataContext).Assembly.GetType("BeeFiles.OperType", true);
            foreach (object value in Enum.GetValues(operType))
            {
                Assert.Contains(Convert.ToInt32(value), seeded);
            }
        }
    }
}
