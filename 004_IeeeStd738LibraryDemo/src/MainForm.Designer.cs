namespace IeeeStd738LibraryDemo
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.groupBoxStatic = new System.Windows.Forms.GroupBox();
            this.buttonReset = new System.Windows.Forms.Button();
            this.groupBoxCalcParams = new System.Windows.Forms.GroupBox();
            this.textBoxAmpacity = new System.Windows.Forms.TextBox();
            this.textBoxCondTemp = new System.Windows.Forms.TextBox();
            this.labelCondTemp = new System.Windows.Forms.Label();
            this.labelAmpacity = new System.Windows.Forms.Label();
            this.buttonSetStatic = new System.Windows.Forms.Button();
            this.labelFileStatic = new System.Windows.Forms.Label();
            this.buttonLoadStatic = new System.Windows.Forms.Button();
            this.groupBoxAmbient = new System.Windows.Forms.GroupBox();
            this.labelHour = new System.Windows.Forms.Label();
            this.labelDay = new System.Windows.Forms.Label();
            this.labelMonth = new System.Windows.Forms.Label();
            this.labelAtmosphere = new System.Windows.Forms.Label();
            this.labelWindAngle = new System.Windows.Forms.Label();
            this.labelWindSpeed = new System.Windows.Forms.Label();
            this.labelTemperature = new System.Windows.Forms.Label();
            this.textBoxHour = new System.Windows.Forms.TextBox();
            this.textBoxDay = new System.Windows.Forms.TextBox();
            this.comboBoxMonth = new System.Windows.Forms.ComboBox();
            this.comboBoxAtmosphere = new System.Windows.Forms.ComboBox();
            this.textBoxWindAngle = new System.Windows.Forms.TextBox();
            this.textBoxWindSpeed = new System.Windows.Forms.TextBox();
            this.textBoxAmbTemp = new System.Windows.Forms.TextBox();
            this.groupBoxConductor = new System.Windows.Forms.GroupBox();
            this.labelAzimuthOfLine = new System.Windows.Forms.Label();
            this.labelLatitude = new System.Windows.Forms.Label();
            this.labelElevation = new System.Windows.Forms.Label();
            this.labelEmissivity = new System.Windows.Forms.Label();
            this.labelAbsorptivity = new System.Windows.Forms.Label();
            this.textBoxAzimuthOfLine = new System.Windows.Forms.TextBox();
            this.textBoxLatitude = new System.Windows.Forms.TextBox();
            this.textBoxElevation = new System.Windows.Forms.TextBox();
            this.textBoxEmissivity = new System.Windows.Forms.TextBox();
            this.textBoxAbsorptivity = new System.Windows.Forms.TextBox();
            this.labelResisTempHigh = new System.Windows.Forms.Label();
            this.labelTempHigh = new System.Windows.Forms.Label();
            this.labelResisTempLow = new System.Windows.Forms.Label();
            this.labelTempLow = new System.Windows.Forms.Label();
            this.textBoxResisTempHigh = new System.Windows.Forms.TextBox();
            this.textBoxTempHigh = new System.Windows.Forms.TextBox();
            this.textBoxResisTempLow = new System.Windows.Forms.TextBox();
            this.textBoxTempLow = new System.Windows.Forms.TextBox();
            this.textBoxDiameter = new System.Windows.Forms.TextBox();
            this.labelDiameter = new System.Windows.Forms.Label();
            this.checkBoxAmpacity = new System.Windows.Forms.CheckBox();
            this.checkBoxTemperature = new System.Windows.Forms.CheckBox();
            this.buttonCalculate = new System.Windows.Forms.Button();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.statusBar = new System.Windows.Forms.ToolStripStatusLabel();
            this.groupBoxCalculate = new System.Windows.Forms.GroupBox();
            this.groupBoxDynamic = new System.Windows.Forms.GroupBox();
            this.labelFileDynamic = new System.Windows.Forms.Label();
            this.buttonLoadDynamic = new System.Windows.Forms.Button();
            this.buttonShow = new System.Windows.Forms.Button();
            this.groupBoxStatic.SuspendLayout();
            this.groupBoxCalcParams.SuspendLayout();
            this.groupBoxAmbient.SuspendLayout();
            this.groupBoxConductor.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.groupBoxCalculate.SuspendLayout();
            this.groupBoxDynamic.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxStatic
            // 
            this.groupBoxStatic.Controls.Add(this.buttonReset);
            this.groupBoxStatic.Controls.Add(this.groupBoxCalcParams);
            this.groupBoxStatic.Controls.Add(this.buttonSetStatic);
            this.groupBoxStatic.Controls.Add(this.labelFileStatic);
            this.groupBoxStatic.Controls.Add(this.buttonLoadStatic);
            this.groupBoxStatic.Controls.Add(this.groupBoxAmbient);
            this.groupBoxStatic.Controls.Add(this.groupBoxConductor);
            this.groupBoxStatic.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupBoxStatic.Location = new System.Drawing.Point(12, 12);
            this.groupBoxStatic.Name = "groupBoxStatic";
            this.groupBoxStatic.Size = new System.Drawing.Size(664, 474);
            this.groupBoxStatic.TabIndex = 0;
            this.groupBoxStatic.TabStop = false;
            this.groupBoxStatic.Text = "Fixed parameters";
            // 
            // buttonReset
            // 
            this.buttonReset.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.buttonReset.Location = new System.Drawing.Point(210, 31);
            this.buttonReset.Name = "buttonReset";
            this.buttonReset.Size = new System.Drawing.Size(90, 28);
            this.buttonReset.TabIndex = 10;
            this.buttonReset.Text = "Reset";
            this.buttonReset.UseVisualStyleBackColor = true;
            this.buttonReset.Click += new System.EventHandler(this.buttonReset_Click);
            // 
            // groupBoxCalcParams
            // 
            this.groupBoxCalcParams.Controls.Add(this.textBoxAmpacity);
            this.groupBoxCalcParams.Controls.Add(this.textBoxCondTemp);
            this.groupBoxCalcParams.Controls.Add(this.labelCondTemp);
            this.groupBoxCalcParams.Controls.Add(this.labelAmpacity);
            this.groupBoxCalcParams.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupBoxCalcParams.Location = new System.Drawing.Point(7, 411);
            this.groupBoxCalcParams.Name = "groupBoxCalcParams";
            this.groupBoxCalcParams.Size = new System.Drawing.Size(646, 54);
            this.groupBoxCalcParams.TabIndex = 9;
            this.groupBoxCalcParams.TabStop = false;
            this.groupBoxCalcParams.Text = "Calculation parameters";
            // 
            // textBoxAmpacity
            // 
            this.textBoxAmpacity.Enabled = false;
            this.textBoxAmpacity.Location = new System.Drawing.Point(200, 21);
            this.textBoxAmpacity.Name = "textBoxAmpacity";
            this.textBoxAmpacity.Size = new System.Drawing.Size(100, 22);
            this.textBoxAmpacity.TabIndex = 5;
            this.textBoxAmpacity.TextChanged += new System.EventHandler(this.textBoxAmpacity_TextChanged);
            // 
            // textBoxCondTemp
            // 
            this.textBoxCondTemp.Location = new System.Drawing.Point(538, 19);
            this.textBoxCondTemp.Name = "textBoxCondTemp";
            this.textBoxCondTemp.Size = new System.Drawing.Size(100, 22);
            this.textBoxCondTemp.TabIndex = 6;
            this.textBoxCondTemp.TextChanged += new System.EventHandler(this.textBoxCondTemp_TextChanged);
            // 
            // labelCondTemp
            // 
            this.labelCondTemp.AutoSize = true;
            this.labelCondTemp.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelCondTemp.Location = new System.Drawing.Point(401, 24);
            this.labelCondTemp.Name = "labelCondTemp";
            this.labelCondTemp.Size = new System.Drawing.Size(117, 17);
            this.labelCondTemp.TabIndex = 8;
            this.labelCondTemp.Text = "Temperature [°C]";
            // 
            // labelAmpacity
            // 
            this.labelAmpacity.AutoSize = true;
            this.labelAmpacity.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelAmpacity.Location = new System.Drawing.Point(8, 24);
            this.labelAmpacity.Name = "labelAmpacity";
            this.labelAmpacity.Size = new System.Drawing.Size(86, 17);
            this.labelAmpacity.TabIndex = 7;
            this.labelAmpacity.Text = "Ampacity [A]";
            // 
            // buttonSetStatic
            // 
            this.buttonSetStatic.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.buttonSetStatic.Location = new System.Drawing.Point(114, 31);
            this.buttonSetStatic.Name = "buttonSetStatic";
            this.buttonSetStatic.Size = new System.Drawing.Size(90, 28);
            this.buttonSetStatic.TabIndex = 4;
            this.buttonSetStatic.Text = "Set";
            this.buttonSetStatic.UseVisualStyleBackColor = true;
            this.buttonSetStatic.Click += new System.EventHandler(this.buttonSetStatic_Click);
            // 
            // labelFileStatic
            // 
            this.labelFileStatic.AutoSize = true;
            this.labelFileStatic.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelFileStatic.Location = new System.Drawing.Point(306, 37);
            this.labelFileStatic.Name = "labelFileStatic";
            this.labelFileStatic.Size = new System.Drawing.Size(95, 17);
            this.labelFileStatic.TabIndex = 3;
            this.labelFileStatic.Text = "No file loaded";
            // 
            // buttonLoadStatic
            // 
            this.buttonLoadStatic.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.buttonLoadStatic.Location = new System.Drawing.Point(18, 31);
            this.buttonLoadStatic.Name = "buttonLoadStatic";
            this.buttonLoadStatic.Size = new System.Drawing.Size(90, 28);
            this.buttonLoadStatic.TabIndex = 2;
            this.buttonLoadStatic.Text = "Load";
            this.buttonLoadStatic.UseVisualStyleBackColor = true;
            this.buttonLoadStatic.Click += new System.EventHandler(this.buttonLoadStatic_Click);
            // 
            // groupBoxAmbient
            // 
            this.groupBoxAmbient.Controls.Add(this.labelHour);
            this.groupBoxAmbient.Controls.Add(this.labelDay);
            this.groupBoxAmbient.Controls.Add(this.labelMonth);
            this.groupBoxAmbient.Controls.Add(this.labelAtmosphere);
            this.groupBoxAmbient.Controls.Add(this.labelWindAngle);
            this.groupBoxAmbient.Controls.Add(this.labelWindSpeed);
            this.groupBoxAmbient.Controls.Add(this.labelTemperature);
            this.groupBoxAmbient.Controls.Add(this.textBoxHour);
            this.groupBoxAmbient.Controls.Add(this.textBoxDay);
            this.groupBoxAmbient.Controls.Add(this.comboBoxMonth);
            this.groupBoxAmbient.Controls.Add(this.comboBoxAtmosphere);
            this.groupBoxAmbient.Controls.Add(this.textBoxWindAngle);
            this.groupBoxAmbient.Controls.Add(this.textBoxWindSpeed);
            this.groupBoxAmbient.Controls.Add(this.textBoxAmbTemp);
            this.groupBoxAmbient.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupBoxAmbient.Location = new System.Drawing.Point(7, 255);
            this.groupBoxAmbient.Name = "groupBoxAmbient";
            this.groupBoxAmbient.Size = new System.Drawing.Size(646, 146);
            this.groupBoxAmbient.TabIndex = 1;
            this.groupBoxAmbient.TabStop = false;
            this.groupBoxAmbient.Text = "Ambient conditions";
            // 
            // labelHour
            // 
            this.labelHour.AutoSize = true;
            this.labelHour.Location = new System.Drawing.Point(401, 83);
            this.labelHour.Name = "labelHour";
            this.labelHour.Size = new System.Drawing.Size(39, 17);
            this.labelHour.TabIndex = 13;
            this.labelHour.Text = "Hour";
            // 
            // labelDay
            // 
            this.labelDay.AutoSize = true;
            this.labelDay.Location = new System.Drawing.Point(401, 54);
            this.labelDay.Name = "labelDay";
            this.labelDay.Size = new System.Drawing.Size(33, 17);
            this.labelDay.TabIndex = 12;
            this.labelDay.Text = "Day";
            // 
            // labelMonth
            // 
            this.labelMonth.AutoSize = true;
            this.labelMonth.Location = new System.Drawing.Point(401, 25);
            this.labelMonth.Name = "labelMonth";
            this.labelMonth.Size = new System.Drawing.Size(47, 17);
            this.labelMonth.TabIndex = 11;
            this.labelMonth.Text = "Month";
            // 
            // labelAtmosphere
            // 
            this.labelAtmosphere.AutoSize = true;
            this.labelAtmosphere.Location = new System.Drawing.Point(8, 112);
            this.labelAtmosphere.Name = "labelAtmosphere";
            this.labelAtmosphere.Size = new System.Drawing.Size(127, 17);
            this.labelAtmosphere.TabIndex = 10;
            this.labelAtmosphere.Text = "Atmospheric clarity";
            // 
            // labelWindAngle
            // 
            this.labelWindAngle.AutoSize = true;
            this.labelWindAngle.Location = new System.Drawing.Point(8, 83);
            this.labelWindAngle.Name = "labelWindAngle";
            this.labelWindAngle.Size = new System.Drawing.Size(97, 17);
            this.labelWindAngle.TabIndex = 9;
            this.labelWindAngle.Text = "Wind angle [°]";
            // 
            // labelWindSpeed
            // 
            this.labelWindSpeed.AutoSize = true;
            this.labelWindSpeed.Location = new System.Drawing.Point(8, 54);
            this.labelWindSpeed.Name = "labelWindSpeed";
            this.labelWindSpeed.Size = new System.Drawing.Size(117, 17);
            this.labelWindSpeed.TabIndex = 8;
            this.labelWindSpeed.Text = "Wind speed [m/s]";
            // 
            // labelTemperature
            // 
            this.labelTemperature.AutoSize = true;
            this.labelTemperature.Location = new System.Drawing.Point(8, 25);
            this.labelTemperature.Name = "labelTemperature";
            this.labelTemperature.Size = new System.Drawing.Size(117, 17);
            this.labelTemperature.TabIndex = 7;
            this.labelTemperature.Text = "Temperature [°C]";
            // 
            // textBoxHour
            // 
            this.textBoxHour.Location = new System.Drawing.Point(538, 80);
            this.textBoxHour.Name = "textBoxHour";
            this.textBoxHour.Size = new System.Drawing.Size(100, 22);
            this.textBoxHour.TabIndex = 6;
            this.textBoxHour.TextChanged += new System.EventHandler(this.textBoxHour_TextChanged);
            // 
            // textBoxDay
            // 
            this.textBoxDay.Location = new System.Drawing.Point(538, 51);
            this.textBoxDay.Name = "textBoxDay";
            this.textBoxDay.Size = new System.Drawing.Size(100, 22);
            this.textBoxDay.TabIndex = 5;
            this.textBoxDay.TextChanged += new System.EventHandler(this.textBoxDay_TextChanged);
            // 
            // comboBoxMonth
            // 
            this.comboBoxMonth.FormattingEnabled = true;
            this.comboBoxMonth.Location = new System.Drawing.Point(538, 22);
            this.comboBoxMonth.Name = "comboBoxMonth";
            this.comboBoxMonth.Size = new System.Drawing.Size(100, 24);
            this.comboBoxMonth.TabIndex = 4;
            this.comboBoxMonth.SelectedIndexChanged += new System.EventHandler(this.comboBoxMonth_SelectedIndexChanged);
            // 
            // comboBoxAtmosphere
            // 
            this.comboBoxAtmosphere.FormattingEnabled = true;
            this.comboBoxAtmosphere.Location = new System.Drawing.Point(200, 109);
            this.comboBoxAtmosphere.Name = "comboBoxAtmosphere";
            this.comboBoxAtmosphere.Size = new System.Drawing.Size(100, 24);
            this.comboBoxAtmosphere.TabIndex = 3;
            this.comboBoxAtmosphere.SelectedIndexChanged += new System.EventHandler(this.comboBoxAtmosphere_SelectedIndexChanged);
            // 
            // textBoxWindAngle
            // 
            this.textBoxWindAngle.Location = new System.Drawing.Point(200, 80);
            this.textBoxWindAngle.Name = "textBoxWindAngle";
            this.textBoxWindAngle.Size = new System.Drawing.Size(100, 22);
            this.textBoxWindAngle.TabIndex = 2;
            this.textBoxWindAngle.TextChanged += new System.EventHandler(this.textBoxWindAngle_TextChanged);
            // 
            // textBoxWindSpeed
            // 
            this.textBoxWindSpeed.Location = new System.Drawing.Point(200, 51);
            this.textBoxWindSpeed.Name = "textBoxWindSpeed";
            this.textBoxWindSpeed.Size = new System.Drawing.Size(100, 22);
            this.textBoxWindSpeed.TabIndex = 1;
            this.textBoxWindSpeed.TextChanged += new System.EventHandler(this.textBoxWindSpeed_TextChanged);
            // 
            // textBoxAmbTemp
            // 
            this.textBoxAmbTemp.Location = new System.Drawing.Point(200, 22);
            this.textBoxAmbTemp.Name = "textBoxAmbTemp";
            this.textBoxAmbTemp.Size = new System.Drawing.Size(100, 22);
            this.textBoxAmbTemp.TabIndex = 0;
            this.textBoxAmbTemp.TextChanged += new System.EventHandler(this.textBoxAmbTemp_TextChanged);
            // 
            // groupBoxConductor
            // 
            this.groupBoxConductor.Controls.Add(this.labelAzimuthOfLine);
            this.groupBoxConductor.Controls.Add(this.labelLatitude);
            this.groupBoxConductor.Controls.Add(this.labelElevation);
            this.groupBoxConductor.Controls.Add(this.labelEmissivity);
            this.groupBoxConductor.Controls.Add(this.labelAbsorptivity);
            this.groupBoxConductor.Controls.Add(this.textBoxAzimuthOfLine);
            this.groupBoxConductor.Controls.Add(this.textBoxLatitude);
            this.groupBoxConductor.Controls.Add(this.textBoxElevation);
            this.groupBoxConductor.Controls.Add(this.textBoxEmissivity);
            this.groupBoxConductor.Controls.Add(this.textBoxAbsorptivity);
            this.groupBoxConductor.Controls.Add(this.labelResisTempHigh);
            this.groupBoxConductor.Controls.Add(this.labelTempHigh);
            this.groupBoxConductor.Controls.Add(this.labelResisTempLow);
            this.groupBoxConductor.Controls.Add(this.labelTempLow);
            this.groupBoxConductor.Controls.Add(this.textBoxResisTempHigh);
            this.groupBoxConductor.Controls.Add(this.textBoxTempHigh);
            this.groupBoxConductor.Controls.Add(this.textBoxResisTempLow);
            this.groupBoxConductor.Controls.Add(this.textBoxTempLow);
            this.groupBoxConductor.Controls.Add(this.textBoxDiameter);
            this.groupBoxConductor.Controls.Add(this.labelDiameter);
            this.groupBoxConductor.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupBoxConductor.Location = new System.Drawing.Point(7, 79);
            this.groupBoxConductor.Name = "groupBoxConductor";
            this.groupBoxConductor.Size = new System.Drawing.Size(646, 170);
            this.groupBoxConductor.TabIndex = 0;
            this.groupBoxConductor.TabStop = false;
            this.groupBoxConductor.Text = "Conductor parameters";
            // 
            // labelAzimuthOfLine
            // 
            this.labelAzimuthOfLine.AutoSize = true;
            this.labelAzimuthOfLine.Location = new System.Drawing.Point(401, 144);
            this.labelAzimuthOfLine.Name = "labelAzimuthOfLine";
            this.labelAzimuthOfLine.Size = new System.Drawing.Size(118, 17);
            this.labelAzimuthOfLine.TabIndex = 19;
            this.labelAzimuthOfLine.Text = "Azimuth of line [°]";
            // 
            // labelLatitude
            // 
            this.labelLatitude.AutoSize = true;
            this.labelLatitude.Location = new System.Drawing.Point(401, 115);
            this.labelLatitude.Name = "labelLatitude";
            this.labelLatitude.Size = new System.Drawing.Size(77, 17);
            this.labelLatitude.TabIndex = 18;
            this.labelLatitude.Text = "Latitude [°]";
            // 
            // labelElevation
            // 
            this.labelElevation.AutoSize = true;
            this.labelElevation.Location = new System.Drawing.Point(401, 86);
            this.labelElevation.Name = "labelElevation";
            this.labelElevation.Size = new System.Drawing.Size(118, 17);
            this.labelElevation.TabIndex = 17;
            this.labelElevation.Text = "Elevation [mamsl]";
            // 
            // labelEmissivity
            // 
            this.labelEmissivity.AutoSize = true;
            this.labelEmissivity.Location = new System.Drawing.Point(401, 57);
            this.labelEmissivity.Name = "labelEmissivity";
            this.labelEmissivity.Size = new System.Drawing.Size(69, 17);
            this.labelEmissivity.TabIndex = 16;
            this.labelEmissivity.Text = "Emissivity";
            // 
            // labelAbsorptivity
            // 
            this.labelAbsorptivity.AutoSize = true;
            this.labelAbsorptivity.Location = new System.Drawing.Point(401, 29);
            this.labelAbsorptivity.Name = "labelAbsorptivity";
            this.labelAbsorptivity.Size = new System.Drawing.Size(81, 17);
            this.labelAbsorptivity.TabIndex = 15;
            this.labelAbsorptivity.Text = "Absorptivity";
            // 
            // textBoxAzimuthOfLine
            // 
            this.textBoxAzimuthOfLine.Location = new System.Drawing.Point(538, 141);
            this.textBoxAzimuthOfLine.Name = "textBoxAzimuthOfLine";
            this.textBoxAzimuthOfLine.Size = new System.Drawing.Size(100, 22);
            this.textBoxAzimuthOfLine.TabIndex = 14;
            this.textBoxAzimuthOfLine.TextChanged += new System.EventHandler(this.textBoxAzimuthOfLine_TextChanged);
            // 
            // textBoxLatitude
            // 
            this.textBoxLatitude.Location = new System.Drawing.Point(538, 112);
            this.textBoxLatitude.Name = "textBoxLatitude";
            this.textBoxLatitude.Size = new System.Drawing.Size(100, 22);
            this.textBoxLatitude.TabIndex = 13;
            this.textBoxLatitude.TextChanged += new System.EventHandler(this.textBoxLatitude_TextChanged);
            // 
            // textBoxElevation
            // 
            this.textBoxElevation.Location = new System.Drawing.Point(538, 83);
            this.textBoxElevation.Name = "textBoxElevation";
            this.textBoxElevation.Size = new System.Drawing.Size(100, 22);
            this.textBoxElevation.TabIndex = 12;
            this.textBoxElevation.TextChanged += new System.EventHandler(this.textBoxElevation_TextChanged);
            // 
            // textBoxEmissivity
            // 
            this.textBoxEmissivity.Location = new System.Drawing.Point(538, 54);
            this.textBoxEmissivity.Name = "textBoxEmissivity";
            this.textBoxEmissivity.Size = new System.Drawing.Size(100, 22);
            this.textBoxEmissivity.TabIndex = 11;
            this.textBoxEmissivity.TextChanged += new System.EventHandler(this.textBoxEmissivity_TextChanged);
            // 
            // textBoxAbsorptivity
            // 
            this.textBoxAbsorptivity.Location = new System.Drawing.Point(538, 26);
            this.textBoxAbsorptivity.Name = "textBoxAbsorptivity";
            this.textBoxAbsorptivity.Size = new System.Drawing.Size(100, 22);
            this.textBoxAbsorptivity.TabIndex = 10;
            this.textBoxAbsorptivity.TextChanged += new System.EventHandler(this.textBoxAbsorptivity_TextChanged);
            // 
            // labelResisTempHigh
            // 
            this.labelResisTempHigh.AutoSize = true;
            this.labelResisTempHigh.Location = new System.Drawing.Point(8, 141);
            this.labelResisTempHigh.Name = "labelResisTempHigh";
            this.labelResisTempHigh.Size = new System.Drawing.Size(176, 17);
            this.labelResisTempHigh.TabIndex = 9;
            this.labelResisTempHigh.Text = "Resistance at high T [Ω/m]";
            // 
            // labelTempHigh
            // 
            this.labelTempHigh.AutoSize = true;
            this.labelTempHigh.Location = new System.Drawing.Point(8, 112);
            this.labelTempHigh.Name = "labelTempHigh";
            this.labelTempHigh.Size = new System.Drawing.Size(145, 17);
            this.labelTempHigh.TabIndex = 8;
            this.labelTempHigh.Text = "High temperature [°C]";
            // 
            // labelResisTempLow
            // 
            this.labelResisTempLow.AutoSize = true;
            this.labelResisTempLow.Location = new System.Drawing.Point(8, 83);
            this.labelResisTempLow.Name = "labelResisTempLow";
            this.labelResisTempLow.Size = new System.Drawing.Size(169, 17);
            this.labelResisTempLow.TabIndex = 7;
            this.labelResisTempLow.Text = "Resistance at low T [Ω/m]";
            // 
            // labelTempLow
            // 
            this.labelTempLow.AutoSize = true;
            this.labelTempLow.Location = new System.Drawing.Point(8, 54);
            this.labelTempLow.Name = "labelTempLow";
            this.labelTempLow.Size = new System.Drawing.Size(141, 17);
            this.labelTempLow.TabIndex = 6;
            this.labelTempLow.Text = "Low temperature [°C]";
            // 
            // textBoxResisTempHigh
            // 
            this.textBoxResisTempHigh.Location = new System.Drawing.Point(200, 138);
            this.textBoxResisTempHigh.Name = "textBoxResisTempHigh";
            this.textBoxResisTempHigh.Size = new System.Drawing.Size(100, 22);
            this.textBoxResisTempHigh.TabIndex = 5;
            this.textBoxResisTempHigh.TextChanged += new System.EventHandler(this.textBoxResisTempHigh_TextChanged);
            // 
            // textBoxTempHigh
            // 
            this.textBoxTempHigh.Location = new System.Drawing.Point(200, 109);
            this.textBoxTempHigh.Name = "textBoxTempHigh";
            this.textBoxTempHigh.Size = new System.Drawing.Size(100, 22);
            this.textBoxTempHigh.TabIndex = 4;
            this.textBoxTempHigh.TextChanged += new System.EventHandler(this.textBoxTempHigh_TextChanged);
            // 
            // textBoxResisTempLow
            // 
            this.textBoxResisTempLow.Location = new System.Drawing.Point(200, 80);
            this.textBoxResisTempLow.Name = "textBoxResisTempLow";
            this.textBoxResisTempLow.Size = new System.Drawing.Size(100, 22);
            this.textBoxResisTempLow.TabIndex = 3;
            this.textBoxResisTempLow.TextChanged += new System.EventHandler(this.textBoxResisTempLow_TextChanged);
            // 
            // textBoxTempLow
            // 
            this.textBoxTempLow.Location = new System.Drawing.Point(200, 51);
            this.textBoxTempLow.Name = "textBoxTempLow";
            this.textBoxTempLow.Size = new System.Drawing.Size(100, 22);
            this.textBoxTempLow.TabIndex = 2;
            this.textBoxTempLow.TextChanged += new System.EventHandler(this.textBoxTempLow_TextChanged);
            // 
            // textBoxDiameter
            // 
            this.textBoxDiameter.Location = new System.Drawing.Point(200, 23);
            this.textBoxDiameter.Name = "textBoxDiameter";
            this.textBoxDiameter.Size = new System.Drawing.Size(100, 22);
            this.textBoxDiameter.TabIndex = 1;
            this.textBoxDiameter.TextChanged += new System.EventHandler(this.textBoxDiameter_TextChanged);
            // 
            // labelDiameter
            // 
            this.labelDiameter.AutoSize = true;
            this.labelDiameter.Location = new System.Drawing.Point(8, 26);
            this.labelDiameter.Name = "labelDiameter";
            this.labelDiameter.Size = new System.Drawing.Size(99, 17);
            this.labelDiameter.TabIndex = 0;
            this.labelDiameter.Text = "Diameter [mm]";
            // 
            // checkBoxAmpacity
            // 
            this.checkBoxAmpacity.AutoSize = true;
            this.checkBoxAmpacity.Checked = true;
            this.checkBoxAmpacity.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAmpacity.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.checkBoxAmpacity.Location = new System.Drawing.Point(6, 21);
            this.checkBoxAmpacity.Name = "checkBoxAmpacity";
            this.checkBoxAmpacity.Size = new System.Drawing.Size(87, 21);
            this.checkBoxAmpacity.TabIndex = 1;
            this.checkBoxAmpacity.Text = "Ampacity";
            this.checkBoxAmpacity.UseVisualStyleBackColor = true;
            this.checkBoxAmpacity.CheckedChanged += new System.EventHandler(this.checkBoxAmpacity_CheckedChanged);
            // 
            // checkBoxTemperature
            // 
            this.checkBoxTemperature.AutoSize = true;
            this.checkBoxTemperature.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.checkBoxTemperature.Location = new System.Drawing.Point(6, 48);
            this.checkBoxTemperature.Name = "checkBoxTemperature";
            this.checkBoxTemperature.Size = new System.Drawing.Size(112, 21);
            this.checkBoxTemperature.TabIndex = 2;
            this.checkBoxTemperature.Text = "Temperature";
            this.checkBoxTemperature.UseVisualStyleBackColor = true;
            this.checkBoxTemperature.CheckedChanged += new System.EventHandler(this.checkBoxTemperature_CheckedChanged);
            // 
            // buttonCalculate
            // 
            this.buttonCalculate.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.buttonCalculate.Location = new System.Drawing.Point(129, 30);
            this.buttonCalculate.Name = "buttonCalculate";
            this.buttonCalculate.Size = new System.Drawing.Size(90, 28);
            this.buttonCalculate.TabIndex = 3;
            this.buttonCalculate.Text = "Calculate";
            this.buttonCalculate.UseVisualStyleBackColor = true;
            this.buttonCalculate.Click += new System.EventHandler(this.buttonCalculate_Click);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusBar});
            this.statusStrip.Location = new System.Drawing.Point(0, 576);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(689, 25);
            this.statusStrip.TabIndex = 4;
            this.statusStrip.Text = "statusStrip";
            // 
            // statusBar
            // 
            this.statusBar.ForeColor = System.Drawing.SystemColors.ControlText;
            this.statusBar.Name = "statusBar";
            this.statusBar.Size = new System.Drawing.Size(125, 20);
            this.statusBar.Text = "Program started...";
            // 
            // groupBoxCalculate
            // 
            this.groupBoxCalculate.Controls.Add(this.buttonShow);
            this.groupBoxCalculate.Controls.Add(this.buttonCalculate);
            this.groupBoxCalculate.Controls.Add(this.checkBoxAmpacity);
            this.groupBoxCalculate.Controls.Add(this.checkBoxTemperature);
            this.groupBoxCalculate.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupBoxCalculate.Location = new System.Drawing.Point(355, 492);
            this.groupBoxCalculate.Name = "groupBoxCalculate";
            this.groupBoxCalculate.Size = new System.Drawing.Size(321, 74);
            this.groupBoxCalculate.TabIndex = 5;
            this.groupBoxCalculate.TabStop = false;
            this.groupBoxCalculate.Text = "Calculate";
            // 
            // groupBoxDynamic
            // 
            this.groupBoxDynamic.Controls.Add(this.labelFileDynamic);
            this.groupBoxDynamic.Controls.Add(this.buttonLoadDynamic);
            this.groupBoxDynamic.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupBoxDynamic.Location = new System.Drawing.Point(12, 492);
            this.groupBoxDynamic.Name = "groupBoxDynamic";
            this.groupBoxDynamic.Size = new System.Drawing.Size(337, 74);
            this.groupBoxDynamic.TabIndex = 6;
            this.groupBoxDynamic.TabStop = false;
            this.groupBoxDynamic.Text = "Variable parameters";
            // 
            // labelFileDynamic
            // 
            this.labelFileDynamic.AutoSize = true;
            this.labelFileDynamic.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelFileDynamic.Location = new System.Drawing.Point(113, 36);
            this.labelFileDynamic.Name = "labelFileDynamic";
            this.labelFileDynamic.Size = new System.Drawing.Size(95, 17);
            this.labelFileDynamic.TabIndex = 1;
            this.labelFileDynamic.Text = "No file loaded";
            // 
            // buttonLoadDynamic
            // 
            this.buttonLoadDynamic.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.buttonLoadDynamic.Location = new System.Drawing.Point(17, 30);
            this.buttonLoadDynamic.Name = "buttonLoadDynamic";
            this.buttonLoadDynamic.Size = new System.Drawing.Size(90, 28);
            this.buttonLoadDynamic.TabIndex = 0;
            this.buttonLoadDynamic.Text = "Load";
            this.buttonLoadDynamic.UseVisualStyleBackColor = true;
            this.buttonLoadDynamic.Click += new System.EventHandler(this.buttonLoadDynamic_Click);
            // 
            // buttonShow
            // 
            this.buttonShow.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.buttonShow.Location = new System.Drawing.Point(225, 30);
            this.buttonShow.Name = "buttonShow";
            this.buttonShow.Size = new System.Drawing.Size(90, 28);
            this.buttonShow.TabIndex = 4;
            this.buttonShow.Text = "Results";
            this.buttonShow.UseVisualStyleBackColor = true;
            this.buttonShow.Click += new System.EventHandler(this.buttonShow_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(689, 601);
            this.Controls.Add(this.groupBoxDynamic);
            this.Controls.Add(this.groupBoxCalculate);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.groupBoxStatic);
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(707, 646);
            this.MinimumSize = new System.Drawing.Size(707, 646);
            this.Name = "MainForm";
            this.Text = "IEEE Std. 738 Library Demo";
            this.groupBoxStatic.ResumeLayout(false);
            this.groupBoxStatic.PerformLayout();
            this.groupBoxCalcParams.ResumeLayout(false);
            this.groupBoxCalcParams.PerformLayout();
            this.groupBoxAmbient.ResumeLayout(false);
            this.groupBoxAmbient.PerformLayout();
            this.groupBoxConductor.ResumeLayout(false);
            this.groupBoxConductor.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.groupBoxCalculate.ResumeLayout(false);
            this.groupBoxCalculate.PerformLayout();
            this.groupBoxDynamic.ResumeLayout(false);
            this.groupBoxDynamic.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxStatic;
        private System.Windows.Forms.CheckBox checkBoxAmpacity;
        private System.Windows.Forms.CheckBox checkBoxTemperature;
        private System.Windows.Forms.Button buttonCalculate;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel statusBar;
        private System.Windows.Forms.GroupBox groupBoxCalculate;
        private System.Windows.Forms.GroupBox groupBoxAmbient;
        private System.Windows.Forms.GroupBox groupBoxConductor;
        private System.Windows.Forms.Label labelFileStatic;
        private System.Windows.Forms.Button buttonLoadStatic;
        private System.Windows.Forms.GroupBox groupBoxDynamic;
        private System.Windows.Forms.Label labelFileDynamic;
        private System.Windows.Forms.Button buttonLoadDynamic;
        private System.Windows.Forms.TextBox textBoxTempHigh;
        private System.Windows.Forms.TextBox textBoxResisTempLow;
        private System.Windows.Forms.TextBox textBoxTempLow;
        private System.Windows.Forms.TextBox textBoxDiameter;
        private System.Windows.Forms.Label labelDiameter;
        private System.Windows.Forms.Label labelTempLow;
        private System.Windows.Forms.TextBox textBoxResisTempHigh;
        private System.Windows.Forms.Label labelResisTempLow;
        private System.Windows.Forms.Label labelResisTempHigh;
        private System.Windows.Forms.Label labelTempHigh;
        private System.Windows.Forms.TextBox textBoxAzimuthOfLine;
        private System.Windows.Forms.TextBox textBoxLatitude;
        private System.Windows.Forms.TextBox textBoxElevation;
        private System.Windows.Forms.TextBox textBoxEmissivity;
        private System.Windows.Forms.TextBox textBoxAbsorptivity;
        private System.Windows.Forms.Label labelAzimuthOfLine;
        private System.Windows.Forms.Label labelLatitude;
        private System.Windows.Forms.Label labelElevation;
        private System.Windows.Forms.Label labelEmissivity;
        private System.Windows.Forms.Label labelAbsorptivity;
        private System.Windows.Forms.TextBox textBoxWindSpeed;
        private System.Windows.Forms.TextBox textBoxAmbTemp;
        private System.Windows.Forms.TextBox textBoxWindAngle;
        private System.Windows.Forms.ComboBox comboBoxAtmosphere;
        private System.Windows.Forms.TextBox textBoxHour;
        private System.Windows.Forms.TextBox textBoxDay;
        private System.Windows.Forms.ComboBox comboBoxMonth;
        private System.Windows.Forms.Label labelHour;
        private System.Windows.Forms.Label labelDay;
        private System.Windows.Forms.Label labelMonth;
        private System.Windows.Forms.Label labelAtmosphere;
        private System.Windows.Forms.Label labelWindAngle;
        private System.Windows.Forms.Label labelWindSpeed;
        private System.Windows.Forms.Label labelTemperature;
        private System.Windows.Forms.Button buttonSetStatic;
        private System.Windows.Forms.GroupBox groupBoxCalcParams;
        private System.Windows.Forms.TextBox textBoxAmpacity;
        private System.Windows.Forms.TextBox textBoxCondTemp;
        private System.Windows.Forms.Label labelCondTemp;
        private System.Windows.Forms.Label labelAmpacity;
        private System.Windows.Forms.Button buttonReset;
        private System.Windows.Forms.Button buttonShow;
    }
}
