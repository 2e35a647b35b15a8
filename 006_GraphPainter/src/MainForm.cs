/*
 * Plots results of SteadyStateCalculation as green line charts on the form. Four toolbar buttons
 * each sweep one input over a fixed range, holding the other inputs constant. Each keeps the
 * non-NaN points and their largest y value in a list and max field pair, then passes them to
 * drawCurve. Two more buttons read comma-separated files whose header row names the parameters;
 * priradHodnotuDoPromenne stores each parsed value into shared parameter fields. The dynamic
 * loader then computes and plots one conductor temperature per data row over the axes that OnPaint
 * draws.
 */
namespace GraphPainter
{
    using System;
    using System.Windows.Forms;
    using System.IO;
    using System.Collections.Generic;
    using System.Drawing;
    using System.ComponentModel;
    using CalculationLibrary;

    public class MainForm : Form
    {
        /// <summary>
        /// Pixel offset of the plot origin from the left and top. drawCurve adds it to every point,
        /// and OnPaint uses it for both axes.
        /// </summary>
        const int DEFAULT_OFFSET_FROM_SIDE = 50;
        /// <summary>
        /// Pixels drawCurve subtracts from Width and Height. With the offset of 50, a point at x =
        /// xRange lands at 50 + Width - 90 = Width - 40, which is where the X axis ends.
        /// </summary>
        const int MARGINS = 90;
        const char CHAR_SEPARATOR = ',';

        /// <summary>
        /// Points of the four fixed sweeps. An empty list means the sweep has not run yet; a filled
        /// list is reused on later clicks.
        /// </summary>
        List<KeyValuePair<double, double>> IToT;
        List<KeyValuePair<double, double>> TToI;
        List<KeyValuePair<double, double>> TaToI;
        List<KeyValuePair<double, double>> FiToT;
        /// <summary>
        /// (row number, conductor temperature) for each row of the last dynamic file.
        /// </summary>
        List<KeyValuePair<double, double>> DynamicT;
        /// <summary>
        /// Largest y in the matching list. drawCurve maps this value to the top of the plot.
        /// </summary>
        double maxValueIToT;
        double maxValueTToI;
        double maxValueTaToI;
        double maxValueFiToT;

        /// <summary>
        /// Header names and values from the first two lines of the last static file.
        /// </summary>
        string[] staticHead, staticBody;

        /// <summary>
        /// Calculation inputs set by priradHodnotuDoPromenne from file headers. They start at 0 and
        /// keep their value until a later file names them again, so a dynamic file can leave out
        /// columns already given by a static one.
        /// </summary>
        double I, D, Tc, Ta, Vw, Fi, He, E, Alfa, Lat, Day, Hour;
        AtmosphericClarity Atm;
        Month Month;

        private System.ComponentModel.IContainer components = null;

        public MainForm()
        {
            InitializeComponent();

            // Lists start empty so that the first click on each button runs its sweep.
            IToT = new List<KeyValuePair<double, double>>();
            TToI = new List<KeyValuePair<double, double>>();
            TaToI = new List<KeyValuePair<double, double>>();
            FiToT = new List<KeyValuePair<double, double>>();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics graphics = e.Graphics;
            // The X axis runs along y = Height - 70 from x 50 to Width - 40, and the Y axis runs
            // along x = 50 down to the same line. drawCurve maps y = 0 onto Height - 70 and x =
            // xRange onto Width - 40, using the same outer Width and Height, so curves line up
            // with these axes.
            graphics.DrawLine(Pens.Black, DEFAULT_OFFSET_FROM_SIDE, this.Height - 70, this.Width - (DEFAULT_OFFSET_FROM_SIDE - 10), this.Height - 70);
            graphics.DrawLine(Pens.Black, DEFAULT_OFFSET_FROM_SIDE, DEFAULT_OFFSET_FROM_SIDE, DEFAULT_OFFSET_FROM_SIDE, this.Height - 70);
            graphics.DrawString("Osa X", DefaultFont, Brushes.Black, new Point(this.Width - 80, this.Height - 65));
            graphics.DrawString("Osa Y", DefaultFont, Brushes.Black, new Point(5, DEFAULT_OFFSET_FROM_SIDE));
            graphics.DrawString("0:0", DefaultFont, Brushes.Black, new Point(35, this.Height - 65));
        }

        private void toolStripButtonIToT_Click(object sender, EventArgs e)
        {
            // The sweep runs only while the list is empty; later clicks just redraw the stored
            // points. All arguments are literals, so loading files never changes this curve.
            if (IToT.Count == 0)
            {
                maxValueIToT = 0;
                // Currents 0 to 1500 in steps of 1. A NaN temperature drops its point, and
                // drawCurve then joins the points on either side.
                for (double i = 0; i < 1501; i++)
                {
                    double t = SteadyStateCalculation.GetConductorTemperature(I: i, Ta: 40, D: 28.12, Vw: 0.61, Fi: 90, He: 0,
                                                                              E: 0.5, Atm: AtmosphericClarity.Clear, Alfa: 0.5, Lat: 30, Z1: 90,
                                                                              Month: Month.June, Day: 10, Hour: 11);
                    if (!double.IsNaN(t))
                    {
                        var valueIToT = new KeyValuePair<double, double>(i, t);
                        IToT.Add(valueIToT);
                        if (t > maxValueIToT)
                            maxValueIToT = t;
                    }
                }
            }
            // xRange 1501 matches the loop bound, so the current 1500 lands just before the end of
            // the X axis.
            drawCurve(IToT, 1501, maxValueIToT);
        }

        private void toolStripButtonTToI_Click(object sender, EventArgs e)
        {
            if (TToI.Count == 0)
            {
                maxValueTToI = 0;
                // Conductor temperatures from 40 upward in steps of 0.1. Repeated addition of 0.1
                // is not exact in double, so the values drift slightly from round tenths.
                for (double i = 40; i < 151; i += 0.1)
                {
                    double t = SteadyStateCalculation.GetConductorThermalRating(Tc: i, Ta: 40, D: 28.12, Vw: 0.61, Fi: 90,
                                                                                He: 0, E: 0.5, Atm: AtmosphericClarity.Clear, Alfa: 0.5,
                                                                                Lat: 30, Z1: 90, Month: Month.June, Day: 10, Hour: 11);
                    if (!double.IsNaN(t))
                    {
                        var valueTToI = new KeyValuePair<double, double>(i, t);
                        TToI.Add(valueTToI);
                        if (t > maxValueTToI)
                            maxValueTToI = t;
                    }
                }
            }
            // x starts at 40 while xRange is 151, so the curve begins about 40 / 151 ≈ 0.26 of the
            // way along the axis.
            drawCurve(TToI, 151, maxValueTToI);
        }

        private void toolStripButtonTaToI_Click(object sender, EventArgs e)
        {
            if (TaToI.Count == 0)
            {
                maxValueTaToI = 0;
                // Conductor temperature is held at 100 while the ambient temperature goes from 0
                // to just under 50.
                for (double i = 0; i < 50; i += 0.1)
                {
                    double t = SteadyStateCalculation.GetConductorThermalRating(Tc: 100, Ta: i, D: 28.12, Vw: 0.61, Fi: 90,
                                                                                He: 0, E: 0.5, Atm: AtmosphericClarity.Clear, Alfa: 0.5,
                                                                                Lat: 30, Z1: 90, Month: Month.June, Day: 10, Hour: 11);
                    if (!double.IsNaN(t))
                    {
                        var valueTaToI = new KeyValuePair<double, double>(i, t);
                        TaToI.Add(valueTaToI);
                        if (t > maxValueTaToI)
                            maxValueTaToI = t;
                    }
                }
            }
            drawCurve(TaToI, 50, maxValueTaToI);
        }

        private void toolStripButtonFiToT_Click(object sender, EventArgs e)
        {
            if (FiToT.Count == 0)
            {
                maxValueFiToT = 0;
                // Fi from 0 to 89 in steps of 1, with the current held at 1000.
                for (double i = 0; i < 90; i++)
                {
                    double t = SteadyStateCalculation.GetConductorTemperature(I: 1000, Ta: 40, D: 28.12, Vw: 0.61, Fi: i,
                                                                              He: 0, E: 0.5, Atm: AtmosphericClarity.Clear, Alfa: 0.5,
                                                                              Lat: 30, Z1: 90, Month: Month.June, Day: 10, Hour: 11);
                    if (!double.IsNaN(t))
                    {
                        var valueFiToT = new KeyValuePair<double, double>(i, t);
                        FiToT.Add(valueFiToT);
                        if (t > maxValueFiToT)
                            maxValueFiToT = t;
                    }
                }
            }
            // With xRange 91, the last point Fi = 89 is drawn at 50 + 89 × width / 91.
            drawCurve(FiToT, 91, maxValueFiToT);
        }

        
        /// <summary>
        /// Only the header line and the first value line are read; any further lines are ignored.
        /// </summary>
        private void toolStripButtonStatic_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.InitialDirectory = "C:\\Users\\analyst\\Documents\\Data";
            openFileDialog.Filter = "csv files (*.csv)|*.csv";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // If the file has fewer than two lines, ReadLine returns null and Split
                    // throws. The catch below prints the message and ends the handler.
                    using (StreamReader sr = new StreamReader(openFileDialog.OpenFile()))
                    {
                        var textValue = sr.ReadLine();
                        staticHead = textValue.Split(CHAR_SEPARATOR);
                        textValue = sr.ReadLine();
                        staticBody = textValue.Split(CHAR_SEPARATOR);
                    }
                }
                catch (Exception message)
                {
                    Console.WriteLine(message.Message);
                    return;
                }

                try
                {
                    // A row whose count differs from the header's is reported as the other errors.
                    if (!(staticHead.Length == staticBody.Length))
                        throw new ArgumentException(openFileDialog.FileName);

                    System.IFormatProvider format = System.Globalization.CultureInfo.GetCultureInfo("en-US").NumberFormat;                                // format pro samostatné převodní metody

                    // Values are stored one column at a time. A bad number or out-of-range value
                    // stops the loop, and the columns before it stay stored.
                    for (int i = 0; i < staticHead.Length; i++)
                    {
                        double tmpDouble = double.Parse(staticBody[i], format);
                        priradHodnotuDoPromenne(staticHead[i], tmpDouble);
                    }
                }
                catch (Exception message)
                {
                    // Errors go only to Console.WriteLine; the form shows nothing.
                    Console.WriteLine(message.Message);
                }

            }
        }

        /// <summary>
        /// The first line of the file holds the parameter names and each further line one row of
        /// values, set over the static ones. The conductor temperature of each row is drawn.
        /// </summary>
        private void toolStripButtonDynamic_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.InitialDirectory = "C:\\Users\\analyst\\Documents\\Data";
            openFileDialog.Filter = "csv files (*.csv)|*.csv";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // Each load replaces DynamicT and resets its own maximum.
                DynamicT = new List<KeyValuePair<double, double>>();
                double maxValueDynamicT = 0;
                // Counts every data line, including those whose result is NaN and skipped. x is
                // therefore the line's position after the header, starting at 1.
                int row = 0;
                try
                {
                    System.IFormatProvider format = System.Globalization.CultureInfo.GetCultureInfo("en-US").NumberFormat;
                    using (StreamReader sr = new StreamReader(openFileDialog.OpenFile()))
                    {
                        string[] dynamicHead = sr.ReadLine().Split(CHAR_SEPARATOR);
                        string textValue;
                        while ((textValue = sr.ReadLine()) != null)
                        {
                            row++;
                            string[] dynamicBody = textValue.Split(CHAR_SEPARATOR);
                            // Each row overwrites only the fields its header names. A row with
                            // fewer fields than the header throws, and the catch below then skips
                            // drawing.
                            for (int i = 0; i < dynamicHead.Length; i++)
                            {
                                double tmpDouble = double.Parse(dynamicBody[i], format);
                                priradHodnotuDoPromenne(dynamicHead[i], tmpDouble);
                            }
                            // The form keeps no Z1, so the line azimuth is 90 as in the curves.
                            double t = SteadyStateCalculation.GetConductorTemperature(I, Ta, D, Vw, Fi, He, E, Atm, Alfa, Lat, 90, Month, Day, Hour);
                            if (!double.IsNaN(t))
                            {
                                DynamicT.Add(new KeyValuePair<double, double>(row, t));
                                if (t > maxValueDynamicT)
                                    maxValueDynamicT = t;
                            }
                        }
                    }
                }
                catch (Exception message)
                {
                    Console.WriteLine(message.Message);
                    // On any error nothing is drawn, and DynamicT keeps the rows read before the
                    // error.
                    return;
                }

                // Using row + 1 as xRange places the last row just before the end of the axis.
                // With no data rows the list is empty and only the axes are redrawn.
                drawCurve(DynamicT, row + 1, maxValueDynamicT);
            }
        }

        /// <summary>
        /// Draws the points as one green line over freshly painted axes. x is scaled so that
        /// xRange spans the X axis, and y so that maxValue reaches the top of the plot.
        /// </summary>
        private void drawCurve(List<KeyValuePair<double, double>> curve, double xRange, double maxValue)
        {
            // Refresh repaints at once, so OnPaint clears the old curve and redraws the axes
            // before the new lines go on top. The lines are drawn outside OnPaint, so any later
            // repaint of the form shows only the axes again.
            this.Refresh();
            Graphics graphics = this.CreateGraphics();
            // Take Width 1000 and Height 650: width is 910 and height is 530. For IToT, step = 910
            // / 1501 ≈ 0.606, so x = 1000 is drawn at 50 + 606 = 656. y = maxValue lands at 50,
            // and y = 0 lands at 580 = Height - 70.
            double width = this.Width - MARGINS;
            double height = this.Height - MARGINS - 30;
            double step = width / xRange;
            double heightStep = height / maxValue;
            // Each point is joined to the one before it, so a list with fewer than two points
            // draws nothing.
            for (int i = 1; i < curve.Count; i++)
            {
                graphics.DrawLine(Pens.Green,
                    new PointF((float)(DEFAULT_OFFSET_FROM_SIDE + curve[i - 1].Key * step), (float)(DEFAULT_OFFSET_FROM_SIDE + height - curve[i - 1].Value * heightStep)),
                    new PointF((float)(DEFAULT_OFFSET_FROM_SIDE + curve[i].Key * step), (float)(DEFAULT_OFFSET_FROM_SIDE + height - curve[i].Value * heightStep)));
            }
            // CreateGraphics returns a new Graphics that the caller must dispose.
            graphics.Dispose();
        }

        /// <summary>
        /// Maps a header name to its field. Names must match exactly, including case, and any other
        /// name falls to the default case and is ignored.
        /// </summary>
        private void priradHodnotuDoPromenne(string nazev, double hodnota)
        {
            switch (nazev)
            {
                case "I":
                    I = hodnota;
                    break;
                case "D":
                    D = hodnota;
                    break;
                case "Tc":
                    Tc = hodnota;
                    break;
                case "Ta":
                    Ta = hodnota;
                    break;
                case "Vw":
                    Vw = hodnota;
                    break;
                case "Fi":
                    Fi = hodnota;
                    break;
                case "He":
                    He = hodnota;
                    break;
                case "E":
                    E = hodnota;
                    break;
                case "Atm":
                    // Only exactly 0 or 1 is accepted before the cast to AtmosphericClarity.
                    if (hodnota == 0 || hodnota == 1)
                        Atm = (AtmosphericClarity)hodnota;
                    else
                        throw new InvalidEnumArgumentException("Atm");
                    break;
                case "Alfa":
                    Alfa = hodnota;
                    break;
                case "Lat":
                    Lat = hodnota;
                    break;
                case "Month":
                    // Values above 0 and below 13 pass the check. The cast truncates fractions, so
                    // 12.5 becomes (Month)12.
                    if (hodnota < 13 && hodnota > 0)
                        Month = (Month)hodnota;
                    else
                        throw new ArgumentOutOfRangeException("Month");
                    break;
                case "Day":
                    // Values above 0 and below 32 are kept as they are, fractions included, so
                    // 15.5 stays 15.5.
                    if (hodnota < 32 && hodnota > 0)
                        Day = hodnota;
                    else
                        throw new ArgumentOutOfRangeException("Day");
                    break;
                case "Hour":
                    // Values from 0 up to, but not including, 24 are accepted, so 23.5 passes and
                    // 24 throws.
                    if (hodnota < 24 && hodnota > -1)
                        Hour = hodnota;
                    else
                        throw new ArgumentOutOfRangeException("Hour");
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonIToT = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonTToI = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonTaToI = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonFiToT = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonStatic = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDynamic = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonIToT,
            this.toolStripButtonTToI,
            this.toolStripButtonTaToI,
            this.toolStripButtonFiToT,
            this.toolStripButtonStatic,
            this.toolStripButtonDynamic});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(934, 27);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButtonIToT
            // 
            this.toolStripButtonIToT.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonIToT.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonIToT.Image")));
            this.toolStripButtonIToT.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonIToT.Name = "toolStripButtonIToT";
            this.toolStripButtonIToT.Size = new System.Drawing.Size(47, 24);
            this.toolStripButtonIToT.Text = "I to T";
            this.toolStripButtonIToT.Click += new System.EventHandler(this.toolStripButtonIToT_Click);
            // 
            // toolStripButtonTToI
            // 
            this.toolStripButtonTToI.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonTToI.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonTToI.Image")));
            this.toolStripButtonTToI.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonTToI.Name = "toolStripButtonTToI";
            this.toolStripButtonTToI.Size = new System.Drawing.Size(47, 24);
            this.toolStripButtonTToI.Text = "T to I";
            this.toolStripButtonTToI.Click += new System.EventHandler(this.toolStripButtonTToI_Click);
            // 
            // toolStripButtonTaToI
            // 
            this.toolStripButtonTaToI.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonTaToI.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonTaToI.Image")));
            this.toolStripButtonTaToI.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonTaToI.Name = "toolStripButtonTaToI";
            this.toolStripButtonTaToI.Size = new System.Drawing.Size(55, 24);
            this.toolStripButtonTaToI.Text = "Ta to I";
            this.toolStripButtonTaToI.Click += new System.EventHandler(this.toolStripButtonTaToI_Click);
            // 
            // toolStripButtonFiToT
            // 
            this.toolStripButtonFiToT.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonFiToT.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonFiToT.Image")));
            this.toolStripButtonFiToT.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonFiToT.Name = "toolStripButtonFiToT";
            this.toolStripButtonFiToT.Size = new System.Drawing.Size(54, 24);
            this.toolStripButtonFiToT.Text = "Fi to T";
            this.toolStripButtonFiToT.Click += new System.EventHandler(this.toolStripButtonFiToT_Click);
            // 
            // toolStripButtonStatic
            // 
            this.toolStripButtonStatic.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonStatic.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonStatic.Image")));
            this.toolStripButtonStatic.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonStatic.Name = "toolStripButtonStatic";
            this.toolStripButtonStatic.Size = new System.Drawing.Size(102, 24);
            this.toolStripButtonStatic.Text = "Načti statické";
            this.toolStripButtonStatic.Click += new System.EventHandler(this.toolStripButtonStatic_Click);
            // 
            // toolStripButtonDynamic
            // 
            this.toolStripButtonDynamic.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonDynamic.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonDynamic.Image")));
            this.toolStripButtonDynamic.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonDynamic.Name = "toolStripButtonDynamic";
            this.toolStripButtonDynamic.Size = new System.Drawing.Size(123, 24);
            this.toolStripButtonDynamic.Text = "Načti dynamické";
            this.toolStripButtonDynamic.Click += new System.EventHandler(this.toolStripButtonDynamic_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(934, 609);
            this.Controls.Add(this.toolStrip1);
            this.Name = "MainForm";
            this.Text = "Graph";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// The toolbar and its six buttons, each wired in InitializeComponent to the matching
        /// _Click handler.
        /// </summary>
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButtonIToT;
        private System.Windows.Forms.ToolStripButton toolStripButtonTToI;
        private System.Windows.Forms.ToolStripButton toolStripButtonTaToI;
        private System.Windows.Forms.ToolStripButton toolStripButtonFiToT;
        private System.Windows.Forms.ToolStripButton toolStripButtonStatic;
        private System.Windows.Forms.ToolStripButton toolStripButtonDynamic;

        #endregion
    }
}
