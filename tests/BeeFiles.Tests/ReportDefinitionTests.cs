/*
 * For each report control, checks that its embedded definition exists in the program assembly and
 * declares exactly one DataSet with the control's data source name. It also checks that BeeDataSet
 * has a table of that name, so that a viewer bound by that name finds its rows.
 */
using System.IO;
using System.Linq;
using System.Xml.Linq;
using BeeDatasets;
using Xunit;

namespace BeeFiles.Tests
{
    public class ReportDefinitionTests
    {
        // The embedded resource and the ReportDataSource/BindingSource name that each report control uses.
        private static readonly string[][] ControlNames =
        {
            new[] { "BeeFiles.Reports.ReportOut.rdlc", "MoneyOut" },
            new[] { "BeeFiles.Reports.ReportNear.rdlc", "MoneyNear" },
            new[] { "BeeFiles.Reports.Customers.rdlc", "Customers" },
            new[] { "BeeFiles.Reports.Operations.rdlc", "Operations" },
        };

        [Fact]
        public void EachReportControlFindsItsDefinitionDataSetAndTable()
        {
            BeeDataSet dataset = new BeeDataSet();
            foreach (string[] names in ControlNames)
            {
                using (Stream definition = typeof(BeeDataSet).Assembly.GetManifestResourceStream(names[0]))
                {
                    Assert.NotNull(definition);
                    XDocument report = XDocument.Load(definition);
                    // Comparing against a one-element array fails both on a wrong name and on a
                    // second DataSet.
                    Assert.Equal(new[] { names[1] }, report.Descendants()
                        .Where(e => e.Name.LocalName == "DataSet").Select(e => (string)e.Attribute("Name")));
                }
                // The name is passed as the failure message, so a failure shows which table is
                // missing.
                Assert.True(dataset.Tables.Contains(names[1]), names[1]);
            }
        }
    }
}
