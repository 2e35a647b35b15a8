/*
 * Exercises the graph painter's MainForm through its private state. Each curve button fills a list
 * of (x, y) points that is compared at one known point. A static CSV sets the form's input fields,
 * and a later dynamic CSV of currents produces the DynamicT curve. Unparseable or mismatched files
 * leave that state unchanged. priradHodnotuDoPromenne must refuse out-of-range month, day and
 * hour.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CalculationLibrary;
using GraphPainter;
using Xunit;

namespace Tests
{
    public class GraphPainterTests
    {
        /// <summary>
        /// Reads a curve's private point list, where each key is the x value and each value is the
        /// computed y.
        /// </summary>
        static List<KeyValuePair<double, double>> Curve(MainForm form, string name)
        {
            return Ui.Field<List<KeyValuePair<double, double>>>(form, name);
        }

        [Theory]
        [InlineData("toolStripButtonIToT_Click", "IToT", 1000, 100.8825)]
        [InlineData("toolStripButtonTToI_Click", "TToI", 100, 992.4262)]
        [InlineData("toolStripButtonTaToI_Click", "TaToI", 40, 992.4262)]
        [InlineData("toolStripButtonFiToT_Click", "FiToT", 45, 109.3514)]
        public void CurveButtonFillsItsCurve(string handler, string curve, double x, double y)
        {
            using (MainForm form = new MainForm())
            {
                Ui.Click(form, handler);

                // Picks the point whose key is nearest x, then requires the key to equal x to six
                // digits, so the curve must contain x itself.
                KeyValuePair<double, double> point = Curve(form, curve).OrderBy(p => Math.Abs(p.Key - x)).First();
                Assert.Equal(x, point.Key, 6);
                Assert.Equal(y, point.Value, 4);
            }
        }

        [Fact]
        public void StaticThenDynamicFileDrawsTheTemperatureOfEachRow()
        {
            using (MainForm form = new MainForm())
            {
                // A full static row sets each field. Atm 1 reads as Industrial and Month 6 as
                // June.
                Ui.Click(form, "toolStripButtonStatic_Click", Ui.Csv("static.csv", "D,Ta,Vw,Fi,He,E,Atm,Alfa,Lat,Month,Day,Hour", "28.12,40,0.61,90,0,0.5,1,0.5,30,6,10,11"));
                Assert.Equal(28.12, Ui.Field<double>(form, "D"));
                Assert.Equal(AtmosphericClarity.Industrial, Ui.Field<AtmosphericClarity>(form, "Atm"));
                Assert.Equal(Month.June, Ui.Field<Month>(form, "Month"));
                Assert.Equal(11, Ui.Field<double>(form, "Hour"));

                // A second static file naming only Atm changes only that field. The other fields
                // keep the first file's values.
                Ui.Click(form, "toolStripButtonStatic_Click", Ui.Csv("static.csv", "Atm", "0"));
                Ui.Click(form, "toolStripButtonDynamic_Click", Ui.Csv("dyn.csv", "I", "600", "800", "1000", "1200"));

                // Keys are 1-based row numbers, and values are the temperature for each row's
                // current; for example, 1000 A gives 100.88 °C.
                Assert.Equal(new[] { 1.0, 2, 3, 4 }, Curve(form, "DynamicT").Select(p => p.Key));
                Assert.Equal(new[] { 65.84, 80.56, 100.88, 127.74 }, Curve(form, "DynamicT").Select(p => Math.Round(p.Value, 2)));
            }
        }

        [Fact]
        public void DynamicFileThatCannotBeParsedDrawsNothing()
        {
            using (MainForm form = new MainForm())
            {
                Ui.Click(form, "toolStripButtonStatic_Click", Ui.Csv("static.csv", "D,Ta,Vw,Fi,He,E,Atm,Alfa,Lat,Month,Day,Hour", "28.12,40,0.61,90,0,0.5,0,0.5,30,6,10,11"));
                Ui.Click(form, "toolStripButtonDynamic_Click", Ui.Csv("dyn.csv", "I", "abc"));

                // A value that cannot be parsed leaves the curve empty instead of partly filled.
                Assert.Empty(Curve(form, "DynamicT"));
            }
        }

        [Theory]
        [InlineData("D")]
        [InlineData("D,Ta", "30")]
        public void StaticFileWithoutMatchingValuesChangesNothing(params string[] lines)
        {
            using (MainForm form = new MainForm())
            {
                Ui.Click(form, "toolStripButtonStatic_Click", Ui.Csv("static.csv", lines));

                // D keeps its initial 0 when the file has no value row or its row is shorter than
                // the header.
                Assert.Equal(0, Ui.Field<double>(form, "D"));
            }
        }

        [Theory]
        [InlineData("Month", 13)]
        [InlineData("Day", 32)]
        [InlineData("Hour", 24)]
        public void ValueOutOfRangeIsRefused(string name, double value)
        {
            using (MainForm form = new MainForm())
            {
                // Calls the private setter by name with the field name and value. The out-of-range
                // value must throw, not be stored.
                Assert.Throws<ArgumentOutOfRangeException>(() => Ui.Call(form, "priradHodnotuDoPromenne", name, value));
            }
        }
    }
}
