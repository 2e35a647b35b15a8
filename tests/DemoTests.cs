/*
 * Drives the demo's MainForm through its private controls and handlers. Typing into a box or
 * choosing a combo item feeds CalculationHelper, and a refused value resets the box with a red
 * status. Loading and setting a static file replaces the fields, and Reset restores the defaults.
 * A loaded dynamic file is calculated into _out_Tc and _out_I files that must match
 * SteadyStateCalculator, and a failed run writes an _error.txt log. FileHelper's naming rules are
 * checked directly. GraphForm drawings are checked by rendering the panel and sampling pixels
 * along the line the test expects.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using IeeeStd738Library;
using IeeeStd738LibraryDemo;
using Xunit;

namespace Tests
{
    public class DemoTests
    {
        /// <summary>
        /// Returns the label itself, not its text, so tests can check both wording and colour.
        /// </summary>
        static ToolStripStatusLabel Status(MainForm form)
        {
            return Ui.Field<ToolStripStatusLabel>(form, "statusBar");
        }

        [Fact]
        public void StartsWithTheDefaultsAndTakesAnEditedValue()
        {
            // Defaults on a fresh form: D 28.1, Ta 40, 992.4262 A, June and clear sky.
            using (MainForm form = new MainForm())
            {
                Assert.Equal("28.1", Ui.Field<TextBox>(form, "textBoxDiameter").Text);
                Assert.Equal("40", Ui.Field<TextBox>(form, "textBoxAmbTemp").Text);
                Assert.Equal("992.4262", Ui.Field<TextBox>(form, "textBoxAmpacity").Text);
                Assert.Equal(IeeeStd738Library.Month.June, Ui.Field<ComboBox>(form, "comboBoxMonth").SelectedItem);
                Assert.Equal(AtmosphericClarity.Clear, Ui.Field<ComboBox>(form, "comboBoxAtmosphere").SelectedItem);

                // Setting Text fires the form's change handler, which stores the value in
                // calcHelper. The month is stored as its number, so February reads back as "2".
                Ui.Field<TextBox>(form, "textBoxAmbTemp").Text = "30.5";
                Ui.Field<ComboBox>(form, "comboBoxMonth").SelectedItem = IeeeStd738Library.Month.February;

                Assert.Equal("30.5", Ui.Field<CalculationHelper>(form, "calcHelper").GetValue("Ta"));
                Assert.Equal("2", Ui.Field<CalculationHelper>(form, "calcHelper").GetValue("Month"));
            }
        }

        [Theory]
        [InlineData("textBoxDiameter", "abc", "28.1", "ERROR - wrong value of conductor diameter - input reset!")]
        [InlineData("textBoxDay", "31", "10", "ERROR - wrong value of day - input reset!")]
        [InlineData("textBoxHour", "24.5", "11", "ERROR - wrong value of hour - input reset!")]
        public void BadValueIsResetAndTheStatusTurnsRed(string textBox, string typed, string reset, string status)
        {
            // Each typed value is refused at once. The box returns to its default and the status
            // label shows the matching error in red.
            using (MainForm form = new MainForm())
            {
                Ui.Field<TextBox>(form, textBox).Text = typed;

                Assert.Equal(reset, Ui.Field<TextBox>(form, textBox).Text);
                Assert.Equal(status, Status(form).Text);
                Assert.Equal(Color.Red, Status(form).ForeColor);
            }
        }

        [Fact]
        public void StaticFileIsSetAndResetBringsTheDefaultsBack()
        {
            using (MainForm form = new MainForm())
            {
                // Loading only records the file and shows its name. The values reach the text
                // boxes and combo when Set is clicked.
                Ui.Click(form, "buttonLoadStatic_Click", Ui.Csv("static.csv", "D,Ta,Month,Day", "30,25,2,28"));
                Assert.Equal("static.csv", Ui.Field<Label>(form, "labelFileStatic").Text);
                Ui.Click(form, "buttonSetStatic_Click");

                Assert.Equal("30", Ui.Field<TextBox>(form, "textBoxDiameter").Text);
                Assert.Equal("25", Ui.Field<TextBox>(form, "textBoxAmbTemp").Text);
                Assert.Equal(IeeeStd738Library.Month.February, Ui.Field<ComboBox>(form, "comboBoxMonth").SelectedItem);
                Assert.Equal("28", Ui.Field<TextBox>(form, "textBoxDay").Text);

                // Reset must undo every field the static file changed, including the month combo.
                Ui.Click(form, "buttonReset_Click");

                Assert.Equal("28.1", Ui.Field<TextBox>(form, "textBoxDiameter").Text);
                Assert.Equal("40", Ui.Field<TextBox>(form, "textBoxAmbTemp").Text);
                Assert.Equal(IeeeStd738Library.Month.June, Ui.Field<ComboBox>(form, "comboBoxMonth").SelectedItem);
                Assert.Equal("10", Ui.Field<TextBox>(form, "textBoxDay").Text);
            }
        }

        [Fact]
        public void StaticFileWithoutValuesShowsAnError()
        {
            using (MainForm form = new MainForm())
            {
                // A header with no value row is refused when Set runs. The error appears and the
                // diameter keeps its default.
                Ui.Click(form, "buttonLoadStatic_Click", Ui.Csv("static.csv", "D,Ta"));
                Ui.Click(form, "buttonSetStatic_Click");

                Assert.Equal("ERROR - header and body doesn't have the same number of values!", Status(form).Text);
                Assert.Equal("28.1", Ui.Field<TextBox>(form, "textBoxDiameter").Text);
            }
        }

        [Fact]
        public void DynamicFileIsCalculatedBothWaysAndEachResultGetsAGraph()
        {
            using (MainForm form = new MainForm())
            {
                // There are two rows with Ta and I, and both calculations are requested.
                // Temperature uses each row's current. Ampacity has no Tc column, so it uses 100
                // °C. The first row's Ta 40 equals the default, hence new AmbientConditions(), and
                // the second needs Ta 30.
                string file = Ui.Csv("dyn.csv", "Ta,I", "40,992.4262", "30,900");
                Ui.Click(form, "buttonLoadDynamic_Click", file);
                Ui.Field<CheckBox>(form, "checkBoxTemperature").Checked = true;
                Ui.Field<CheckBox>(form, "checkBoxAmpacity").Checked = true;
                Ui.Click(form, "buttonCalculate_Click");

                SteadyStateCalculator calculator = new SteadyStateCalculator();
                AmbientConditions at30 = new AmbientConditions { Temperature = 30 };
                Assert.Equal("Calculation finished, output file(s) created.", Status(form).Text);
                // Each file is its column name followed by one en-US formatted value per row.
                Assert.Equal(new[] { "Tc", Text(calculator.CalculateConductorTemperature(992.4262, new ConductorParameters(), new AmbientConditions())), Text(calculator.CalculateConductorTemperature(900, new ConductorParameters(), at30)) },
                    File.ReadAllLines(Ui.Beside(file, "dyn_out_Tc.csv")));
                Assert.Equal(new[] { "I", Text(calculator.CalculateConductorAmpacity(100, new ConductorParameters(), new AmbientConditions())), Text(calculator.CalculateConductorAmpacity(100, new ConductorParameters(), at30)) },
                    File.ReadAllLines(Ui.Beside(file, "dyn_out_I.csv")));

                // Show opens one GraphForm per result type. They are collected from
                // Application.OpenForms and disposed before any assertion, so no window outlives
                // the test.
                Ui.Click(form, "buttonShow_Click");
                List<GraphForm> graphs = Application.OpenForms.OfType<GraphForm>().ToList();
                graphs.ForEach(graph => graph.Dispose());

                // Titles are sorted so the order in which the graphs open does not matter.
                Assert.Equal(new[] { "Graph of results (ampacity calculation)", "Graph of results (temperature calculation)" }, graphs.Select(graph => graph.Text).OrderBy(text => text));
            }
        }

        /// <summary>
        /// Uses the en-US culture so the expected text uses "." as the decimal point, matching the
        /// result file.
        /// </summary>
        static string Text(double value)
        {
            return value.ToString(CultureInfo.GetCultureInfo("en-US"));
        }

        [Fact]
        public void CalculateWithNothingCheckedShowsAnError()
        {
            using (MainForm form = new MainForm())
            {
                Ui.Field<CheckBox>(form, "checkBoxAmpacity").Checked = false;
                Ui.Field<CheckBox>(form, "checkBoxTemperature").Checked = false;
                Ui.Click(form, "buttonCalculate_Click");

                Assert.Equal("ERROR - nothing to calculate, please check what you want to calculate!", Status(form).Text);
                Assert.Equal(Color.Red, Status(form).ForeColor);
            }
        }

        [Fact]
        public void FailingCalculationWritesTheErrorLog()
        {
            using (MainForm form = new MainForm())
            {
                // "abc" cannot be read as Ta. The temperature run fails, the status points to the
                // log, and the log is written beside the input as dyn_error.txt.
                string file = Ui.Csv("dyn.csv", "Ta", "abc");
                Ui.Click(form, "buttonLoadDynamic_Click", file);
                Ui.Field<CheckBox>(form, "checkBoxAmpacity").Checked = false;
                Ui.Field<CheckBox>(form, "checkBoxTemperature").Checked = true;
                Ui.Click(form, "buttonCalculate_Click");

                Assert.Equal("ERROR - view log for more informations!", Status(form).Text);
                Assert.Contains("ERROR - conductor temperature calculation failed!", File.ReadAllLines(Ui.Beside(file, "dyn_error.txt")));
            }
        }

        [Fact]
        public void ResultFilesAreNamedAfterTheDynamicFile()
        {
            // Results take the input's folder and its name with only the last extension removed,
            // plus a suffix. For example, data.v2.csv becomes data.v2_out_Tc.csv. The log uses
            // _error.txt, and an input with no extension gives a result with none. A null input
            // falls back to the executable's folder and the name "result".
            FileHelper helper = new FileHelper();
            string data = Path.Combine(Path.GetTempPath(), "data.csv");
            // The expected paths are joined with a backslash, since that is what the helper
            // returns.
            string folder = Path.GetDirectoryName(data) + "\\";

            Assert.Equal(folder + "data_out_I.csv", helper.ComposeResultFile(data, CalculationType.Ampacity));
            Assert.Equal(folder + "data_out_Tc.csv", helper.ComposeResultFile(data, CalculationType.Temperature));
            Assert.Equal(folder + "data_error.txt", helper.ComposeResultFile(data, CalculationType.Log));
            Assert.Equal(Path.GetDirectoryName(Application.ExecutablePath) + "\\result_out_I.csv", helper.ComposeResultFile(null, CalculationType.Ampacity));
            Assert.Equal(folder + "data.v2_out_Tc.csv", helper.ComposeResultFile(Path.Combine(Path.GetTempPath(), "data.v2.csv"), CalculationType.Temperature));
            Assert.Equal(folder + "data_out_I", helper.ComposeResultFile(Path.Combine(Path.GetTempPath(), "data"), CalculationType.Ampacity));
        }

        [Fact]
        public void GraphDrawsEachValueLevelWithItsLabelUpToTheAxisEnd()
        {
            // The plot spans Height-90 pixels vertically, with y = Height - 70 - value ×
            // valueHeight. X runs from 50 to Width-40, so the middle of three values sits at 50 +
            // (Width-90)/2. The top value 90 lands at y = 20, since Height - 70 - (Height - 90) =
            // 20.
            using (GraphForm graph = new GraphForm(new List<double> { 0, 90, 30 }, CalculationType.Ampacity))
            {
                // The last segment runs from 90 at the middle order label to 30 at the axis end.
                double valueHeight = (graph.Height - 90) / 90.0;
                AssertLine(graph, new PointF(50 + (graph.Width - 90) / 2f, (float)(graph.Height - 70 - 90 * valueHeight)),
                    new PointF(graph.Width - 40, (float)(graph.Height - 70 - 30 * valueHeight)));
            }
        }

        [Fact]
        public void GraphOfTwoFallingValuesRunsDownFromTheTopCorner()
        {
            // With two values, the larger sits at the top (y 20) at the left edge and the smaller
            // at the bottom (Height-70) at the axis end.
            using (GraphForm graph = new GraphForm(new List<double> { 100, 63 }, CalculationType.Temperature))
            {
                AssertLine(graph, new PointF(50, 20), new PointF(graph.Width - 40, graph.Height - 70));
            }
        }

        [Fact]
        public void GraphOfValuesThatRoundToOneNumberIsLevelAtMidHeight()
        {
            // All three values round to 100, so the graph draws a flat line at (Height-90)/2
            // instead of spreading a zero range.
            using (GraphForm graph = new GraphForm(new List<double> { 100, 100.3, 100.1 }, CalculationType.Temperature))
            {
                AssertLine(graph, new PointF(50, (graph.Height - 90) / 2), new PointF(graph.Width - 40, (graph.Height - 90) / 2));
            }
        }

        /// <summary>
        /// Renders the graph panel to a bitmap and requires a dark pixel at 25%, 50% and 90% of the
        /// way along the segment. Sampling inside the segment keeps the check off the end points,
        /// where labels and axes are also drawn.
        /// </summary>
        static void AssertLine(GraphForm graph, PointF from, PointF to)
        {
            Panel panel = Ui.Field<Panel>(graph, "panelGraph");
            using (Bitmap bitmap = new Bitmap(panel.Width, panel.Height))
            {
                panel.DrawToBitmap(bitmap, new Rectangle(0, 0, panel.Width, panel.Height));
                foreach (float t in new[] { 0.25f, 0.5f, 0.9f })
                {
                    Assert.True(Dark(bitmap, from.X + (to.X - from.X) * t, from.Y + (to.Y - from.Y) * t), "no line at " + t);
                }
            }
        }

        /// <summary>
        /// Searches a 5×5 square around the point for any pixel with brightness under 0.5. This
        /// tolerates antialiasing and the one- or two-pixel rounding of the expected coordinates.
        /// </summary>
        static bool Dark(Bitmap bitmap, float x, float y)
        {
            for (int dx = -2; dx <= 2; dx++)
                for (int dy = -2; dy <= 2; dy++)
                    if (bitmap.GetPixel((int)x + dx, (int)y + dy).GetBrightness() < 0.5)
                        return true;
            return false;
        }
    }
}
