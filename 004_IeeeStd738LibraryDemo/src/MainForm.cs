/*
 * Edits the inputs of a conductor calculation held in a CalculationHelper, runs conductor
 * temperature and/or ampacity calculations, writes their results to files and shows them as
 * graphs. Every text box and combo box sends its value to calcHelper under a fixed key on each
 * change; if calcHelper rejects it, the control is set back to the value calcHelper still holds.
 * refreshInputValues goes the other way, copying calcHelper's values into the controls after a
 * reset or after a static file is applied. Calculate reads the dynamic file row by row, loads each
 * row into calcHelper, calculates, and writes one result per line under a header of "Tc" or "I".
 * Results reads those files back and opens one GraphForm per file.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using IeeeStd738Library;

#endregion

namespace IeeeStd738LibraryDemo
{
    public partial class MainForm : Form
    {
        #region Private members

        /// <summary>
        /// Builds result and log file paths and splits file lines into fields; GetLine's null
        /// result is treated throughout as end of file.
        /// </summary>
        FileHelper fileHelper;
        /// <summary>
        /// The one parameter set shared by every handler: control edits, static files, reset and
        /// each dynamic row all write into it, and calculations read from it.
        /// </summary>
        CalculationHelper calcHelper;
        /// <summary>
        /// Shared by both Load buttons, so both accept only .csv files.
        /// </summary>
        private OpenFileDialog openFileDialog;
        /// <summary>
        /// Both stay null until a file is chosen; a null dynamicFile makes Calculate run once on
        /// the current form values instead of per file row.
        /// </summary>
        private string staticFile, dynamicFile;
        /// <summary>
        /// Pairs each input control with its calcHelper key, so refreshInputValues can update every
        /// control in one loop.
        /// </summary>
        List<KeyValuePair<Control, string>> inputList;

        #endregion

        #region Constructor

        //constructor - function called when object instance is created
        public MainForm()
        {
            // Creates the controls and attaches their change handlers; the text boxes start empty,
            // so no TextChanged fires yet.
            InitializeComponent();
            
            fileHelper = new FileHelper();
            // calcHelper must exist before the combo boxes get their data sources, because filling
            // them can raise their SelectedIndexChanged handlers, which write into calcHelper.
            calcHelper = new CalculationHelper();
            openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "csv files (*.csv)|*.csv";
            fillComboBox(comboBoxAtmosphere, typeof(AtmosphericClarity));
            fillComboBox(comboBoxMonth, typeof(Month));
            // The input list has to be built before refreshInputValues below, which iterates it.
            initInputs();
            // Puts calcHelper into its default state, and the refresh then shows those defaults in
            // the form, so the form starts with the same values as after pressing Reset.
            calcHelper.ResetToDefault();
            refreshInputValues();            
        }

        //create the list with input controls (textbox or combobox) and its relevant key
        private void initInputs()
        {
            //list contains tuples of control and associated key which is used by calcHelper instance
            inputList = new List<KeyValuePair<Control, string>>();
            
            // Each key here has to match the key used by that control's own change handler, or a
            // refreshed value and an edited value would go to different entries.
            inputList.Add(new KeyValuePair<Control, string>(textBoxAbsorptivity, "Alfa"));
            inputList.Add(new KeyValuePair<Control, string>(textBoxAmbTemp, "Ta"));
            inputList.Add(new KeyValuePair<Control, string>(textBoxAmpacity, "I"));
            inputList.Add(new KeyValuePair<Control, string>(textBoxAzimuthOfLine, "Z1"));
            inputList.Add(new KeyValuePair<Control, string>(textBoxCondTemp, "Tc"));
            inputList.Add(new KeyValuePair<Control, string>(textBoxDay, "Day"));
            inputList.Add(new KeyValuePair<Control, string>(textBoxDiameter, "D"));
            inputList.Add(new KeyValuePair<Control, string>(textBoxElevation, "He"));
            inputList.Add(new KeyValuePair<Control, string>(textBoxEmissivity, "Eps"));
            inputList.Add(new KeyValuePair<Control, string>(textBoxHour, "Hour"));
            inputList.Add(new KeyValuePair<Control, string>(textBoxLatitude, "Lat"));
            inputList.Add(new KeyValuePair<Control, string>(textBoxResisTempHigh, "RTh"));
            inputList.Add(new KeyValuePair<Control, string>(textBoxResisTempLow, "RTl"));
            inputList.Add(new KeyValuePair<Control, string>(textBoxTempHigh, "Th"));
            inputList.Add(new KeyValuePair<Control, string>(textBoxTempLow, "Tl"));
            inputList.Add(new KeyValuePair<Control, string>(textBoxWindAngle, "Fi"));
            inputList.Add(new KeyValuePair<Control, string>(textBoxWindSpeed, "Vw"));
            inputList.Add(new KeyValuePair<Control, string>(comboBoxAtmosphere, "Atm"));
            inputList.Add(new KeyValuePair<Control, string>(comboBoxMonth, "Month"));
        }

        #endregion

        #region Private methods

        //refresh all values in the form
        private void refreshInputValues()
        {
            // Setting Text or SelectedIndex in this loop raises each control's change handler,
            // which sends the same value straight back to calcHelper.
            Type type;
            int i;

            foreach (KeyValuePair<Control, string> tuple in inputList)
            {
                // Compares the exact runtime type, so a control derived from TextBox or ComboBox
                // would match neither branch and be left unchanged.
                type = tuple.Key.GetType();
                if (type == typeof(TextBox))
                {
                    ((TextBox)tuple.Key).Text = calcHelper.GetValue(tuple.Value);
                }
                else if (type == typeof(ComboBox))
                {
                    // The stored value must be an integer; for "Atm" it is used directly as the
                    // combo box index.
                    i = int.Parse(calcHelper.GetValue(tuple.Value));
                    // The month combo box index starts at zero, so a stored month of 3 selects
                    // index 2.
                    if (tuple.Value == "Month") i--; //because months do not start with zero
                    ((ComboBox)tuple.Key).SelectedIndex = i;
                }
            }
        }

        /// <summary>
        /// Black text marks a normal message, so a red error from an earlier action is replaced.
        /// </summary>
        private void setStatusBarInfo(ToolStripStatusLabel statusBar, string text)
        {
            statusBar.ForeColor = Color.Black;
            statusBar.Text = text;
        }

        /// <summary>
        /// Same as the info setter but in red, which the form uses for every failure.
        /// </summary>
        private void setStatusBarError(ToolStripStatusLabel statusBar, string text)
        {
            statusBar.ForeColor = Color.Red;
            statusBar.Text = text;
        }

        /// <summary>
        /// The items are the enum values themselves, so SelectedValue returns an enum value that
        /// the combo handlers convert back to its number.
        /// </summary>
        private void fillComboBox(ComboBox comboBox, Type enumeration)
        {
            if (enumeration.IsEnum)
            {
                comboBox.DataSource = Enum.GetValues(enumeration);
            }
            else
            {
                // Only reached if a non-enum type is passed; the constructor passes enums only.
                throw new ArgumentException("enumeration");
            }
        }

        #endregion

        #region Event handlers

        /// STATIC PARAMETERS AREA

        private void buttonLoadStatic_Click(object sender, EventArgs e)
        {
            // Only records the chosen path; nothing is read until Set is pressed.
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                staticFile = openFileDialog.FileName;
                setStatusBarInfo(statusBar, "Static file loaded. Press Set button to apply values.");
                labelFileStatic.Text = Path.GetFileName(staticFile);
            }
        }

        /// <summary>
        /// Applies the static file: reads its header and value lines, checks they match in length,
        /// then loads them into calcHelper and refreshes the form.
        /// </summary>
        private void buttonSetStatic_Click(object sender, EventArgs e)
        {
            string[] headers, values;

            // A missing file, an unreadable file or no file chosen yet (staticFile null) all end
            // up in this catch.
            try
            {
                using (StreamReader reader = new StreamReader(staticFile))
                {
                    headers = fileHelper.GetLine(reader);
                    values = fileHelper.GetLine(reader);
                }
            }
            catch
            {
                setStatusBarError(statusBar, "ERROR - reading from file failed!");
                return;
            }

            // The first line gives keys and the second their values; only these two lines are
            // read, so any further rows in a static file are ignored. A file without a second
            // line has no values.
            if (values == null || headers.Length != values.Length)
            {
                setStatusBarError(statusBar, "ERROR - header and body doesn't have the same number of values!");
                return;
            }

            // If SetValues or the refresh throws, the user sees a format error; values set before
            // the failure are not rolled back here.
            try
            {
                calcHelper.SetValues(headers, values);
                refreshInputValues();
            }
            catch
            {
                setStatusBarError(statusBar, "ERROR - wrong data format!");
            }
        }

        /// <summary>
        /// Drops every value entered or loaded and shows calcHelper's defaults again.
        /// </summary>
        private void buttonReset_Click(object sender, EventArgs e)
        {
            calcHelper.ResetToDefault();
            refreshInputValues();
        }

        ///DYNAMIC PARAMETERS AREA 

        private void buttonLoadDynamic_Click(object sender, EventArgs e)
        {
            // Only records the path; the file is read when Calculate is pressed.
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                dynamicFile = openFileDialog.FileName;
                setStatusBarInfo(statusBar, "Dynamic file loaded. Press Calculate button to start calculation.");
                labelFileDynamic.Text = Path.GetFileName(dynamicFile);
            }
        }

        /// CALCULATE AREA 

        private void buttonCalculate_Click(object sender, EventArgs e)
        {
            // Both flags start true, so a calculation that is not checked counts as succeeded.
            bool temperatureCalculationOk = true, ampacityCalculationOk = true;
            string[] headers, values;
            string temperatureFile, ampacityFile, logFile;
            double result;
            // en-US formatting writes results with a '.' decimal separator whatever the system
            // culture, matching the parsing in showGraph.
            IFormatProvider provider = CultureInfo.GetCultureInfo("en-US").NumberFormat;
            // The log path is composed even when no dynamic file is chosen; ComposeResultFile is
            // called with null in that case, as Results also does.
            logFile = fileHelper.ComposeResultFile(dynamicFile, CalculationType.Log);
            // Messages collect in the logger, but it is saved to a file only when one of the
            // calculations failed.
            Logger logger = new Logger(logFile);

            #region Temperature calculation
            
            // A failure here is logged and flagged, and the ampacity part below still runs.
            try
            {
                if (checkBoxTemperature.Checked)
                {
                    // Built before the null check, so the same path call serves both the per-row
                    // and the single-value branch.
                    temperatureFile = fileHelper.ComposeResultFile(dynamicFile, CalculationType.Temperature);
                    if (dynamicFile != null)
                    {
                        using (StreamReader reader = new StreamReader(dynamicFile))
                        {
                            // The first line holds the keys; each following line is one set of
                            // values, and the loop stops when GetLine returns null.
                            headers = fileHelper.GetLine(reader);
                            values = fileHelper.GetLine(reader);
                            // The writer is opened before the rows are processed, so a failure on
                            // a row leaves a file holding the results of the rows before it.
                            using (StreamWriter writer = new StreamWriter(temperatureFile))
                            {
                                writer.WriteLine("Tc");
                                while (values != null)
                                {
                                    // Each row overwrites calcHelper's values for its keys; keys
                                    // missing from the file keep their form values, and after the
                                    // loop calcHelper holds the last row, which the form does not
                                    // show.
                                    calcHelper.SetValues(headers, values);
                                    result = calcHelper.Calculate(CalculationType.Temperature);
                                    writer.WriteLine(result.ToString(provider));
                                    values = fileHelper.GetLine(reader);
                                }
                            }
                        }
                    }
                    else
                    {
                        // No dynamic file: one calculation from the current form values, giving a
                        // file with the header and a single result.
                        using (StreamWriter writer = new StreamWriter(temperatureFile))
                        {
                            writer.WriteLine("Tc");
                            result = calcHelper.Calculate(CalculationType.Temperature);
                            writer.WriteLine(result.ToString(provider));
                        }
                    }
                    logger.AddToLog("Conductor temperature calculation completed.");
                }                
            }
            catch (Exception ex)
            {
                logger.AddToLog(ex.Message);
                temperatureCalculationOk = false;
                logger.AddToLog("ERROR - conductor temperature calculation failed!");
            }

            #endregion
            #region Ampacity calculation

            // Same steps as the temperature part, but writing the current "I" under that header.
            try
            {
                if (checkBoxAmpacity.Checked)
                {
                    ampacityFile = fileHelper.ComposeResultFile(dynamicFile, CalculationType.Ampacity);
                    if (dynamicFile != null)
                    {
                        // The dynamic file is read again from the start, so every row is reloaded
                        // into calcHelper rather than reusing the temperature pass.
                        using (StreamReader reader = new StreamReader(dynamicFile))
                        {
                            headers = fileHelper.GetLine(reader);
                            values = fileHelper.GetLine(reader);
                            using (StreamWriter writer = new StreamWriter(ampacityFile))
                            {
                                writer.WriteLine("I");
                                while (values != null)
                                {
                                    calcHelper.SetValues(headers, values);
                                    result = calcHelper.Calculate(CalculationType.Ampacity);
                                    writer.WriteLine(result.ToString(provider));
                                    values = fileHelper.GetLine(reader);
                                }
                            }
                        }
                    }
                    else
                    {
                        using (StreamWriter writer = new StreamWriter(ampacityFile))
                        {
                            writer.WriteLine("I");
                            result = calcHelper.Calculate(CalculationType.Ampacity);
                            writer.WriteLine(result.ToString(provider));
                        }
                    }
                    logger.AddToLog("Ampacity calculation completed.");
                }
                else if (!checkBoxAmpacity.Checked && !checkBoxTemperature.Checked)
                {
                    setStatusBarError(statusBar, "ERROR - nothing to calculate, please check what you want to calculate!");
                    return;
                }
            }
            catch(Exception ex)
            {
                logger.AddToLog(ex.Message);
                ampacityCalculationOk = false;
                logger.AddToLog("ERROR - ampacity calculation failed!");
            }

            #endregion
            // The log is written only in the failure branch; a fully successful run leaves no log
            // file.
            if (temperatureCalculationOk && ampacityCalculationOk)
            {
                setStatusBarInfo(statusBar, "Calculation finished, output file(s) created.");
            }
            else
            {
                setStatusBarError(statusBar, "ERROR - view log for more informations!");
                logger.SaveLogToFile();
            }
        }

        /// <summary>
        /// Ampacity is calculated from a given conductor temperature, so the temperature box is
        /// only editable while Ampacity is checked.
        /// </summary>
        private void checkBoxAmpacity_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxAmpacity.Checked)
                textBoxCondTemp.Enabled = true;
            else
                textBoxCondTemp.Enabled = false;
        }

        /// <summary>
        /// Temperature is calculated from a given current, so the current box is only editable
        /// while Temperature is checked; the designer starts it disabled because only Ampacity is
        /// checked at start.
        /// </summary>
        private void checkBoxTemperature_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxTemperature.Checked)
                textBoxAmpacity.Enabled = true;
            else
                textBoxAmpacity.Enabled = false;
        }

        /// STATIC PARAMETERS TEXT BOX EVENT HANDLERS

        private void textBoxDiameter_TextChanged(object sender, EventArgs e)
        {
            // Runs on every keystroke, so partial text is sent to calcHelper too; when it throws,
            // the box is reset to the stored value, which raises this handler again with that
            // value. The handlers below follow the same pattern with their own keys.
            try
            {
                calcHelper.SetValue("D", textBoxDiameter.Text);
            }
            catch
            {
                textBoxDiameter.Text = calcHelper.GetValue("D");
                setStatusBarError(statusBar, "ERROR - wrong value of conductor diameter - input reset!");
            }
        }

        private void textBoxTempLow_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Low temperature, paired with the resistance at low temperature below.
                calcHelper.SetValue("Tl", textBoxTempLow.Text);
            }
            catch
            {
                textBoxTempLow.Text = calcHelper.GetValue("Tl");
                setStatusBarError(statusBar, "ERROR - wrong value of low temperature - input reset!");
            }
        }

        private void textBoxResisTempLow_TextChanged(object sender, EventArgs e)
        {
            try
            {
                calcHelper.SetValue("RTl", textBoxResisTempLow.Text);
            }
            catch
            {
                textBoxResisTempLow.Text = calcHelper.GetValue("RTl");
                setStatusBarError(statusBar, "ERROR - wrong value of resistance at low temperature - input reset!");
            }      
        }

        private void textBoxTempHigh_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // High temperature, paired with the resistance at high temperature below.
                calcHelper.SetValue("Th", textBoxTempHigh.Text);
            }
            catch
            {
                textBoxTempHigh.Text = calcHelper.GetValue("Th");
                setStatusBarError(statusBar, "ERROR - wrong value of high temperature - input reset!");
            }
        }

        private void textBoxResisTempHigh_TextChanged(object sender, EventArgs e)
        {
            try
            {
                calcHelper.SetValue("RTh", textBoxResisTempHigh.Text);
            }
            catch
            {
                textBoxResisTempHigh.Text = calcHelper.GetValue("RTh");
                setStatusBarError(statusBar, "ERROR - wrong value of resistance at high temperature - input reset!");
            }
        }

        private void textBoxAbsorptivity_TextChanged(object sender, EventArgs e)
        {
            try
            {
                calcHelper.SetValue("Alfa", textBoxAbsorptivity.Text);
            }
            catch
            {
                textBoxAbsorptivity.Text = calcHelper.GetValue("Alfa");
                setStatusBarError(statusBar, "ERROR - wrong value of absorptivity - input reset!");
            }
        }

        private void textBoxEmissivity_TextChanged(object sender, EventArgs e)
        {
            try
            {
                calcHelper.SetValue("Eps", textBoxEmissivity.Text);
            }
            catch
            {
                textBoxEmissivity.Text = calcHelper.GetValue("Eps");
                setStatusBarError(statusBar, "ERROR - wrong value of emissivity - input reset!");
            }
        }

        private void textBoxElevation_TextChanged(object sender, EventArgs e)
        {
            try
            {
                calcHelper.SetValue("He", textBoxElevation.Text);
            }
            catch
            {
                textBoxElevation.Text = calcHelper.GetValue("He");
                setStatusBarError(statusBar, "ERROR - wrong value of elevation - input reset!");
            }
        }

        private void textBoxLatitude_TextChanged(object sender, EventArgs e)
        {
            try
            {
                calcHelper.SetValue("Lat", textBoxLatitude.Text);
            }
            catch
            {
                textBoxLatitude.Text = calcHelper.GetValue("Lat");
                setStatusBarError(statusBar, "ERROR - wrong value of latitude - input reset!");
            }
        }

        private void textBoxAzimuthOfLine_TextChanged(object sender, EventArgs e)
        {
            try
            {
                calcHelper.SetValue("Z1", textBoxAzimuthOfLine.Text);
            }
            catch
            {
                textBoxAzimuthOfLine.Text = calcHelper.GetValue("Z1");
                setStatusBarError(statusBar, "ERROR - wrong value of azimuth of line - input reset!");
            }
        }

        /// DYNAMIC PARAMETERS TEXT BOX EVENT HANDLERS

        private void textBoxAmbTemp_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Ambient temperature; a dynamic file row with a "Ta" column overwrites this value
                // during Calculate.
                calcHelper.SetValue("Ta", textBoxAmbTemp.Text);
            }
            catch
            {
                textBoxAmbTemp.Text = calcHelper.GetValue("Ta");
                setStatusBarError(statusBar, "ERROR - wrong value of ambient temperature - input reset!");
            }
        }

        private void textBoxWindSpeed_TextChanged(object sender, EventArgs e)
        {
            try
            {
                calcHelper.SetValue("Vw", textBoxWindSpeed.Text);
            }
            catch
            {
                textBoxWindSpeed.Text = calcHelper.GetValue("Vw");
                setStatusBarError(statusBar, "ERROR - wrong value of wind speed - input reset!");
            }
        }

        private void textBoxWindAngle_TextChanged(object sender, EventArgs e)
        {
            try
            {
                calcHelper.SetValue("Fi", textBoxWindAngle.Text);
            }
            catch
            {
                textBoxWindAngle.Text = calcHelper.GetValue("Fi");
                setStatusBarError(statusBar, "ERROR - wrong value of wind angle - input reset!");
            }
        }

        private void comboBoxAtmosphere_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A null SelectedValue, or a value that is not a name of the enum, throws here and is
            // handled by the reset in the catch.
            try
            {
                // SelectedValue is an enum value from the data source; its name is parsed back and
                // stored as its number.
                int value = (int)Enum.Parse(typeof(AtmosphericClarity), comboBoxAtmosphere.SelectedValue.ToString());
                calcHelper.SetValue("Atm", value.ToString());
            }
            catch
            {
                // Puts back the selection matching the number calcHelper still holds.
                comboBoxAtmosphere.SelectedValue = int.Parse(calcHelper.GetValue("Atm"));
                setStatusBarError(statusBar, "ERROR - wrong value of atmosphere - input reset!");
            } 
        }

        private void comboBoxMonth_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Same conversion as for atmosphere: enum name back to its number, which is what
                // calcHelper stores for "Month".
                int value = (int)Enum.Parse(typeof(Month), comboBoxMonth.SelectedValue.ToString());
                calcHelper.SetValue("Month", value.ToString());
            }
            catch
            {
                comboBoxMonth.SelectedValue = int.Parse(calcHelper.GetValue("Month"));
                setStatusBarError(statusBar, "ERROR - wrong value of month - input reset!");
            }
        }

        private void textBoxDay_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Day is sent as typed; checking the value is left to calcHelper.
                calcHelper.SetValue("Day", textBoxDay.Text);
            }
            catch
            {
                textBoxDay.Text = calcHelper.GetValue("Day");
                setStatusBarError(statusBar, "ERROR - wrong value of day - input reset!");
            }
        }

        private void textBoxHour_TextChanged(object sender, EventArgs e)
        {
            try
            {
                calcHelper.SetValue("Hour", textBoxHour.Text);
            }
            catch
            {
                textBoxHour.Text = calcHelper.GetValue("Hour");
                setStatusBarError(statusBar, "ERROR - wrong value of hour - input reset!");
            }
        }

        private void textBoxAmpacity_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // This box is disabled unless Temperature is checked, but programmatic changes
                // from a refresh still reach this handler.
                calcHelper.SetValue("I", textBoxAmpacity.Text);
            }
            catch
            {
                textBoxAmpacity.Text = calcHelper.GetValue("I");
                setStatusBarError(statusBar, "ERROR - wrong value of ampacity - input reset!");
            }
        }

        private void textBoxCondTemp_TextChanged(object sender, EventArgs e)
        {
            try
            {
                calcHelper.SetValue("Tc", textBoxCondTemp.Text);
            }
            catch
            {
                textBoxCondTemp.Text = calcHelper.GetValue("Tc");
                setStatusBarError(statusBar, "ERROR - wrong value of conductor temperature - input reset!");
            }
        }

        /// <summary>
        /// Shows the results of each checked calculation, each in its own graph window.
        /// </summary>
        private void buttonShow_Click(object sender, EventArgs e)
        {
            string file;
            // The result file path is rebuilt the same way Calculate built it, so it finds the
            // file only if Calculate ran with the same dynamic file choice.
            if (checkBoxTemperature.Checked)
            {
                if (dynamicFile != null)
                {
                    file = fileHelper.ComposeResultFile(dynamicFile, CalculationType.Temperature);
                }
                else
                {
                    file = fileHelper.ComposeResultFile(null, CalculationType.Temperature);
                }
                if (!File.Exists(file))
                {
                    setStatusBarError(statusBar, "ERROR - file with temperature calculation results not found!");
                    // Returning here also skips the ampacity graph, even when its file exists.
                    return;
                }
                showGraph(file, CalculationType.Temperature);
            }
            if (checkBoxAmpacity.Checked)
            {
                if (dynamicFile != null)
                {
                    file = fileHelper.ComposeResultFile(dynamicFile, CalculationType.Ampacity);
                }
                else
                {
                    file = fileHelper.ComposeResultFile(null, CalculationType.Ampacity);
                }
                if (!File.Exists(file))
                {
                    setStatusBarError(statusBar, "ERROR - file with ampacity calculation results not found!");
                    return;
                }
                showGraph(file, CalculationType.Ampacity);
            }
        }

        /// <summary>
        /// Reads a result file written by Calculate and opens a graph of its values.
        /// </summary>
        private void showGraph(string file, CalculationType type)
        {
            IFormatProvider provider = CultureInfo.GetCultureInfo("en-US").NumberFormat;
            string valueString;
            double valueDouble;
            List<double> values = new List<double>();

            try
            {
                using (StreamReader reader = new StreamReader(file))
                {
                    // The first line is the "Tc" or "I" header written by Calculate.
                    valueString = reader.ReadLine(); //skip header
                    valueString = reader.ReadLine();
                    while (valueString != null)
                    {
                        // Uses the same en-US format the results were written with; an empty or
                        // non-numeric line throws and no graph is shown.
                        valueDouble = double.Parse(valueString, provider);
                        values.Add(valueDouble);
                        valueString = reader.ReadLine();
                    }
                }
                // The graph window is shown without blocking, so several can be open beside the
                // main form.
                GraphForm graph = new GraphForm(values, type);
                graph.Visible = true;                
            }
            catch
            {
                // Both a read failure and a parse failure end here with the same message.
                setStatusBarError(statusBar, "ERROR - unexpected input!");
                return;
            }
        }
        #endregion
    }
}
