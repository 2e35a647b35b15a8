extern alias csv002;
extern alias csv005;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CalculationLibrary;
using Xunit;

namespace Tests
{
    /// <summary>
    /// 002 and 005 are two versions of one window; each test runs on both.
    /// </summary>
    public class CsvFormsTests
    {
        /// <summary>
        /// Status text expected after every successful write of a result file.
        /// </summary>
        const string Written = "Zápis do souboru proběhl v pořádku.";

        /// <summary>
        /// Any part other than "002" yields the 005 window, so only those two strings are
        /// meaningful here.
        /// </summary>
        static Form Create(string part)
        {
            return part == "002" ? (Form)new csv002::CalculationFromCsvFiles.FormCsvFiles() : new csv005::CalculationFromCsvFiles.FormCsvFiles();
        }

        /// <summary>
        /// Reads the first status label through its private field, since the form exposes no status
        /// property.
        /// </summary>
        static string Status(Form form)
        {
            return Ui.Field<ToolStripStatusLabel>(form, "toolStripStatusLabel1").Text;
        }

        /// <summary>
        /// Drops the header line, then splits every row on commas and parses with the invariant
        /// culture so "120.5" reads the same on any machine. All rows are flattened into one array.
        /// For example, a full file with header "Qc,Qr,Qs,I" and one row gives four numbers.
        /// </summary>
        static double[] Numbers(string file)
        {
            return File.ReadAllLines(file).Skip(1).SelectMany(line => line.Split(',')).Select(value => double.Parse(value, CultureInfo.InvariantCulture)).ToArray();
        }

        [Theory]
        [InlineData("002")]
        [InlineData("005")]
        public void DynamicRowsGiveCurrentTemperatureOrBoth(string part)
        {
            using (Form form = Create(part))
            {
                Ui.Click(form, "buttonStatic_Click", Ui.Csv("static.csv", "Ta,Month,Day", "30,7,1"));
                Assert.Equal("Statické proměnné byly načteny.", Status(form));

                string withTc = Ui.Csv("tc.csv", "Tc", "100", "120.5");
                Ui.Click(form, "buttonDynamic_Click", withTc);
                Assert.Equal(Written, Status(form));
                // The output name is the input name plus "_out_I.csv", and its header is the
                // single column name "I".
                Assert.Equal("I", File.ReadLines(Ui.Beside(withTc, "tc_out_I.csv")).First());
                // Besides Ta 30 and July 1 from the static file, every other argument is the
                // form's unchanged default.
                Assert.Equal(new[]
                {
                    SteadyStateCalculation.GetConductorThermalRating(100, 30, 28.12, 0.61, 90, 0, 0.5, AtmosphericClarity.Clear, 0.5, 30, 90, Month.July, 1, 11),
                    SteadyStateCalculation.GetConductorThermalRating(120.5, 30, 28.12, 0.61, 90, 0, 0.5, AtmosphericClarity.Clear, 0.5, 30, 90, Month.July, 1, 11)
                }, Numbers(Ui.Beside(withTc, "tc_out_I.csv")), new Close(1e-9));
                Assert.False(File.Exists(Ui.Beside(withTc, "tc_out_Tc.csv")));

                // The static values still apply in the runs that follow.
                string withI = Ui.Csv("i.csv", "I", "992.4262");
                // Same form, second dynamic file: Ta 30 and 1 July from the earlier static load
                // must still be in effect.
                Ui.Click(form, "buttonDynamic_Click", withI);
                Assert.Equal("Tc", File.ReadLines(Ui.Beside(withI, "i_out_Tc.csv")).First());
                Assert.Equal(SteadyStateCalculation.GetConductorTemperature(992.4262, 30, 28.12, 0.61, 90, 0, 0.5, AtmosphericClarity.Clear, 0.5, 30, 90, Month.July, 1, 11),
                    Numbers(Ui.Beside(withI, "i_out_Tc.csv")).Single(), 9);
                Assert.False(File.Exists(Ui.Beside(withI, "i_out_I.csv")));

                // A row with only Ta computes both ways. Its Ta of 40 overrides the static 30,
                // while the defaults Tc 100 and I 1000 feed the two calculations.
                string withNeither = Ui.Csv("neither.csv", "Ta", "40");
                Ui.Click(form, "buttonDynamic_Click", withNeither);
                Assert.Equal(SteadyStateCalculation.GetConductorThermalRating(100, 40, 28.12, 0.61, 90, 0, 0.5, AtmosphericClarity.Clear, 0.5, 30, 90, Month.July, 1, 11),
                    Numbers(Ui.Beside(withNeither, "neither_out_I.csv")).Single(), 9);
                Assert.Equal(SteadyStateCalculation.GetConductorTemperature(1000, 40, 28.12, 0.61, 90, 0, 0.5, AtmosphericClarity.Clear, 0.5, 30, 90, Month.July, 1, 11),
                    Numbers(Ui.Beside(withNeither, "neither_out_Tc.csv")).Single(), 9);
            }
        }

        [Theory]
        [InlineData("002")]
        [InlineData("005")]
        public void StaticTemperatureHoldsForEveryDynamicRow(string part)
        {
            // The static file gives only Tc 80, so the date stays 10 June. Each dynamic row
            // supplies its own Ta, and only the ampacity file is produced.
            using (Form form = Create(part))
            {
                Ui.Click(form, "buttonStatic_Click", Ui.Csv("static.csv", "Tc", "80"));
                string file = Ui.Csv("ta.csv", "Ta", "30", "40");
                Ui.Click(form, "buttonDynamic_Click", file);

                Assert.Equal(new[]
                {
                    SteadyStateCalculation.GetConductorThermalRating(80, 30, 28.12, 0.61, 90, 0, 0.5, AtmosphericClarity.Clear, 0.5, 30, 90, Month.June, 10, 11),
                    SteadyStateCalculation.GetConductorThermalRating(80, 40, 28.12, 0.61, 90, 0, 0.5, AtmosphericClarity.Clear, 0.5, 30, 90, Month.June, 10, 11)
                }, Numbers(Ui.Beside(file, "ta_out_I.csv")), new Close(1e-9));
                Assert.False(File.Exists(Ui.Beside(file, "ta_out_Tc.csv")));
            }
        }

        [Theory]
        [InlineData("002")]
        [InlineData("005")]
        public void FullRunWritesHeatTermsOnlyForTheModeWithRows(string part)
        {
            // No static file is loaded, so Ta 40 and 10 June apply. The full run writes Qc, Qr and
            // Qs before the result, in the order the full library call returns them.
            using (Form form = Create(part))
            {
                string withTc = Ui.Csv("tc.csv", "Tc", "100");
                Ui.Click(form, "buttonDynamicFull_Click", withTc);
                Assert.Equal(Written, Status(form));
                Assert.Equal("Qc,Qr,Qs,I", File.ReadLines(Ui.Beside(withTc, "tc_out_I_full.csv")).First());
                Assert.Equal(SteadyStateCalculation.GetFullConductorThermalRating(100, 40, 28.12, 0.61, 90, 0, 0.5, AtmosphericClarity.Clear, 0.5, 30, 90, Month.June, 10, 11),
                    Numbers(Ui.Beside(withTc, "tc_out_I_full.csv")), new Close(1e-9));
                Assert.False(File.Exists(Ui.Beside(withTc, "tc_out_Tc_full.csv")));

                string withI = Ui.Csv("i.csv", "I", "1000");
                Ui.Click(form, "buttonDynamicFull_Click", withI);
                Assert.Equal("Qc,Qr,Qs,Tc", File.ReadLines(Ui.Beside(withI, "i_out_Tc_full.csv")).First());
                Assert.Equal(SteadyStateCalculation.GetFullConductorTemperature(1000, 40, 28.12, 0.61, 90, 0, 0.5, AtmosphericClarity.Clear, 0.5, 30, 90, Month.June, 10, 11),
                    Numbers(Ui.Beside(withI, "i_out_Tc_full.csv")), new Close(1e-9));
                Assert.False(File.Exists(Ui.Beside(withI, "i_out_I_full.csv")));
            }
        }

        /// <summary>
        /// Each bad input is produced for both builds: a header with no row, a row shorter or
        /// longer than its header, Month 13, Day 32, a non-numeric value, Hour 25, and an empty
        /// dynamic file. Each case is paired with the status its handler must show.
        /// </summary>
        public static IEnumerable<object[]> BadFiles()
        {
            foreach (string part in new[] { "002", "005" })
            {
                yield return new object[] { part, "buttonStatic_Click", new[] { "D" }, "Chyba při čtení statického souboru!" };
                yield return new object[] { part, "buttonStatic_Click", new[] { "D,Ta", "28.12" }, "Data ve statickém souboru neodpovídají hlavičce!" };
                yield return new object[] { part, "buttonStatic_Click", new[] { "Month", "13" }, "Chyba ve formátu dat ve statickém souboru!" };
                yield return new object[] { part, "buttonStatic_Click", new[] { "Day", "32" }, "Chyba ve formátu dat ve statickém souboru!" };
                yield return new object[] { part, "buttonDynamic_Click", new[] { "Tc,Ta", "100,40", "100" }, "Data v dynamickém souboru neodpovídají hlavičce!" };
                yield return new object[] { part, "buttonDynamic_Click", new[] { "Tc", "100", "abc" }, "Chyba ve formátu dat v dynamickém souboru!" };
                yield return new object[] { part, "buttonDynamicFull_Click", new[] { "Tc,Hour", "100,25" }, "Chyba ve formátu dat v dynamickém souboru!" };
                yield return new object[] { part, "buttonDynamic_Click", new string[0], "Chyba při čtení dynamického souboru!" };
            }
            // Atmosphere code 2 is listed for the 005 build alone.
            yield return new object[] { "005", "buttonStatic_Click", new[] { "Atm", "2" }, "Chyba ve formátu dat ve statickém souboru!" };
        }

        [Theory]
        [MemberData(nameof(BadFiles))]
        public void BadFileStopsWithItsStatusAndWritesNothing(string part, string handler, string[] lines, string status)
        {
            // A bad file must stop the handler with its own status and no output written.
            using (Form form = Create(part))
            {
                string file = Ui.Csv("bad.csv", lines);
                Ui.Click(form, handler, file);

                Assert.Equal(status, Status(form));
                // The input's directory must hold only the input itself, which proves no result or
                // partial file was created.
                Assert.Single(Directory.GetFiles(Path.GetDirectoryName(file)));
            }
        }

        [Theory]
        [InlineData("002")]
        [InlineData("005")]
        public void HelpButtonRunsItsHandler(string part)
        {
            // Mono's Help.ShowPopup draws nothing, so only the wiring and the handler are seen here.
            using (Form form = Create(part))
            {
                // Invokes the protected override with a fresh CancelEventArgs. The test passes if
                // the handler runs without throwing.
                Ui.Call(form, "OnHelpButtonClicked", new CancelEventArgs());
            }
        }
    }

    /// <summary>
    /// Double equality for Assert.Equal on arrays. The allowed difference scales with |x| once |x|
    /// exceeds 1. With tolerance 1e-9, x = 1000 allows 1e-6, while x = 0.5 allows 1e-9.
    /// </summary>
    class Close : IEqualityComparer<double>
    {
        readonly double tolerance;

        public Close(double tolerance)
        {
            this.tolerance = tolerance;
        }

        public bool Equals(double x, double y)
        {
            return Math.Abs(x - y) <= tolerance * Math.Max(1, Math.Abs(x));
        }

        public int GetHashCode(double value)
        {
            // A constant hash puts every value in one bucket, so any hash-based use falls through
            // to Equals. Otherwise values within tolerance could hash apart.
            return 0;
        }
    }
}
