/*
 * Plots a list of result values as a line graph in a window. The constructor stores the list, adds
 * the calculation type to the title and computes the minimum, maximum, rounded range and label
 * strings once. On each repaint, the panel's Paint handler draws the axes, labels and line from
 * those fields. A resize invalidates the panel, so the drawing follows the form's current Width
 * and Height, which every coordinate is based on. The list must hold at least one value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace IeeeStd738LibraryDemo
{
    class GraphForm : Form
    {
        private Panel panelGraph;

        private List<double> values;
        private double maxValue;
        private double minValue;

        private String maxString;
        private String minString;
        private String countString;

        /// <summary>
        /// Range from minimum to maximum, rounded to a whole number; it scales the Y axis, and zero
        /// selects the flat-line case.
        /// </summary>
        private int diff;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panelGraph = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // panelGraph
            // 
            this.panelGraph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelGraph.Location = new System.Drawing.Point(0, 0);
            this.panelGraph.Name = "panelGraph";
            this.panelGraph.Size = new System.Drawing.Size(666, 440);
            this.panelGraph.TabIndex = 0;
            this.panelGraph.Paint += new System.Windows.Forms.PaintEventHandler(this.panelGraph_Paint);
            // 
            // GraphForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(666, 440);
            this.Controls.Add(this.panelGraph);
            this.Name = "GraphForm";
            this.Text = "Graph of results";
            this.Resize += new System.EventHandler(this.GraphForm_Resize);
            this.ResumeLayout(false);

        }

        #region Private fields

        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Public constructors

        public GraphForm(List<double> values, CalculationType type)
        {
            this.InitializeComponent();

            if (values == null)
            {
                throw new ArgumentNullException("values");
            }
            this.values = values;

            // Only these two calculation types can be plotted; any other, such as Log, throws.
            if (type == CalculationType.Ampacity)
            {
                this.Text += " (ampacity calculation)";
            }
            else if (type == CalculationType.Temperature)
            {
                this.Text += " (temperature calculation)";
            }
            else
            {
                throw new InvalidEnumArgumentException("type", (int)type, typeof(CalculationType));
            }

            // Must run after values is set; an empty list throws here at values[0].
            this.determineLimit();
        }

        #endregion

        #region Private methods

        private void determineLimit()
        {
            // Both limits start at the first value, so one value can't raise the maximum and lower
            // the minimum at once, which is why else if is enough. For 3.4 and 10.6: max 10.6, min
            // 3.4, diff round(7.2) = 7.
            this.maxValue = this.values[0];
            this.minValue = this.values[0];
            foreach (double value in this.values)
            {
                if (value > this.maxValue)
                {
                    this.maxValue = value;
                }
                else if (value < this.minValue)
                {
                    this.minValue = value;
                }
            }

            // Math.Round rounds midpoints to even by default, so 2.5 gives "2" and 3.5 gives "4".
            this.maxString = Math.Round(this.maxValue).ToString();
            this.minString = Math.Round(this.minValue).ToString();
            this.countString = values.Count.ToString();

            this.diff = (int) Math.Round(this.maxValue - this.minValue);
        }

        #endregion

        #region Event handling methods

        private void panelGraph_Paint(object sender, PaintEventArgs e)
        {
            Graphics graphics = e.Graphics;

            // The axes are drawn before the line, so the line lies over them.
            graphics.Clear(Color.White);

            this.repaintAxis(graphics);
            this.repaintGraph(graphics);
        }

        private void repaintAxis(Graphics g)
        {
            Pen pen = new Pen(Color.Black, 2);
            Font boldFont = new Font(Control.DefaultFont, FontStyle.Bold);

            // X axis runs along y = Height - 70 from x = 50 to Width - 40; Y axis along x = 50
            // from y = 20 down to that baseline. repaintGraph maps the first and last values and
            // the extremes onto these same ends.
            g.DrawLine(pen, 50, this.Height - 70, this.Width - 40, this.Height - 70);
            g.DrawLine(pen, 50, 20, 50, this.Height - 70);

            g.DrawString("Order", boldFont, Brushes.Black, new Point(this.Width - 90 - countString.Length*10, this.Height - 65));
            g.DrawString(this.countString, Control.DefaultFont, Brushes.Black, new Point(this.Width - 40 - countString.Length*10, this.Height - 65));
            g.DrawString("1", Control.DefaultFont, Brushes.Black, new Point(50, this.Height - 65));

            g.DrawString("Value", boldFont, Brushes.Black, new Point(5, 40));
            // Y labels are right-aligned left of the axis by moving back about 9 pixels per
            // character.
            g.DrawString(this.maxString, Control.DefaultFont, Brushes.Black, new Point(45 - maxString.Length*9, 20));
            g.DrawString(this.minString, Control.DefaultFont, Brushes.Black, new Point(45 - minString.Length * 9, this.Height - 85));

            int count;
            // When the count has more than three digits, 1000 or more values, 9 tick labels are
            // drawn instead of 10.
            if (this.values.Count.ToString().Length > 3)
            {
                count = 9;
            }
            else
            {
                count = 10;
            }

            int value;
            for (int i = 0; i < count; i++)
            {
                // The X axis is split into twelfths, and each tick shows the order number at its
                // fraction. For 25 values, the first tick shows 1 + round(24 / 12.0 * 1) = 3. The
                // pixel step uses integer division.
                value = 1 + (int) Math.Round((this.values.Count - 1) / 12.0 * (i + 1));
                g.DrawString(value.ToString(), Control.DefaultFont, Brushes.Black, new Point(50 + (this.Width - 90) / 12 * (i + 1), this.Height - 65));
            }

            for (int i = 0; i < 8; i++)
            {
                // Eight intermediate labels at ninths of the range above the minimum; with min 3.4
                // and diff 7, the first is round(3.4 + 7 / 9.0) = round(4.18) = 4.
                value = (int) Math.Round(this.minValue + this.diff / 9.0 * (i + 1));
                String valueString = value.ToString();
                g.DrawString(valueString, Control.DefaultFont, Brushes.Black, new Point(45 - valueString.Length*9, this.Height - 85 - (this.Height - 105)/9*(i+1)));
            }

            // The pen and font are created on every paint, so they are released here each time.
            pen.Dispose();
            boldFont.Dispose();
        }

        private void repaintGraph(Graphics g)
        {
            Pen pen = new Pen(Color.Black, 1);

            // With one value, or values whose range rounds to zero, the line is drawn at
            // mid-height. With two values it runs from corner to corner, from the first value's
            // corner to the second's, so it falls when the second value is lower.
            if (this.values.Count == 1 || this.diff == 0)
            {
                g.DrawLine(pen, 50, (this.Height - 90)/2, this.Width - 40, (this.Height - 90)/2);
            }
            else if (this.values.Count == 2)
            {
                bool falls = this.values[1] < this.values[0];
                g.DrawLine(pen, 50, falls ? 20 : this.Height - 70, this.Width - 40, falls ? this.Height - 70 : 20);
            }
            else
            {
            // Pixels per value unit. With Height 480 and diff 7, (480 - 90) / 7 ≈ 55.7, so the
            // maximum lands near y = 20, the top of the Y axis.
            double valueHeight = (double)(this.Height - 90) / this.diff;
            // The width is divided by Count - 1, so the last point falls on the axis end.
            double valueWidth = (double)(this.Width - 90) / (this.values.Count - 1);

            double valueY1;
            double posX1;
            double valueY2;
            double posX2;
            for (int i = 0; i < values.Count - 1; i++)
            {
                // Y is measured up from the minimum, from the X-axis baseline.
                valueY1 = (values[i] - this.minValue) * valueHeight;
                // With 5 values and Width 490, valueWidth is 100, so points sit at x = 50, 150, …
                // 450, which is Width - 40.
                posX1 = i * valueWidth;

                valueY2 = (values[i + 1] - this.minValue) * valueHeight;
                posX2 = (i + 1) * valueWidth;

                // Each segment joins point i to point i + 1. Screen Y grows downward, so heights
                // are subtracted from the baseline.
                g.DrawLine(pen, 50 + (int) Math.Round(posX1), this.Height - 70 - (int) Math.Round(valueY1), 50 + (int) Math.Round(posX2), this.Height - 70 - (int) Math.Round(valueY2));
            }
            }

            pen.Dispose();

        }

        private void GraphForm_Resize(object sender, EventArgs e)
        {
            // Resizing repaints the panel, so the axes and plot follow the new size.
            this.panelGraph.Invalidate();
        }

        #endregion
    }
}
