using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using CalculationLibrary;

namespace CalculationFromCsvFiles
{
    public partial class FormCsvFiles : Form
    {
        double I;
        double D;
        double Tc;
        double Ta;
        double Vw;
        double Fi;
        double He;
        double E;
        double Alfa;
        double Lat;
        double Z1;
        double Day;
        double Hour;
        AtmosphericClarity Atm;
        Month Month;

        /// <summary>
        /// Header and first data row of the last static file that was read; SetStaticValues parses
        /// them again, so they are only used while staticLoaded is true.
        /// </summary>
        string[] staticHead;
        string[] staticBody;
        string[] dynamicHead;
        string[] dynamicBody;

        /// <summary>
        /// Output buffers for one dynamic run, each starting with its header line; their length
        /// later decides whether a file is written at all.
        /// </summary>
        StringBuilder vysledekTcStringBuilder;
        StringBuilder vysledekIStringBuilder;
        double vysledekTc;
        double vysledekI;
        double[] vysledekTcFull;
        double[] vysledekIFull;

        /// <summary>
        /// One dialog, limited to .csv files, is shared by all three buttons.
        /// </summary>
        OpenFileDialog ofd;
        /// <summary>
        /// Output paths derived from the chosen input file; each dynamic handler sets them again.
        /// </summary>
        string vysledekTcFile;
        string vysledekIFile;
        /// <summary>
        /// True only after a static file parsed without error; SetStaticValues does nothing while
        /// it is false.
        /// </summary>
        bool staticLoaded;

        public FormCsvFiles()
        {
            InitializeComponent();
            ofd = new OpenFileDialog();
            ofd.Filter = "csv files (*.csv)|*.csv";
            I = Double.MinValue;
            Tc = Double.MinValue;
            SetDefaultValues();
        }

        /// <summary>
        /// Reads only the header and the first data row of the static file; further rows are
        /// ignored. Its values hold for every row of the dynamic runs that follow.
        /// </summary>
        private void buttonStatic_Click(object sender, EventArgs e)
        {
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                // Cleared first, so that if this load fails, later runs reapply no static values,
                // not even those of a file that loaded before.
                staticLoaded = false;
                try
                {
                    using (StreamReader sr = new StreamReader(ofd.OpenFile()))
                    {
                        // An empty file makes ReadLine return null, so Split throws and the catch
                        // below reports a read error. Fields are split on every comma, with no
                        // handling of quoted values.
                        staticHead = sr.ReadLine().Split(',');
                        staticBody = sr.ReadLine().Split(',');
                    }
                }
                catch
                {
                    toolStripStatusLabel1.Text = "Chyba při čtení statického souboru!";
                    return;
                }

                // Each header name needs exactly one value; for example, four names with three
                // values are refused before any field is changed.
                if (staticHead.Length != staticBody.Length)
                {
                    toolStripStatusLabel1.Text = "Data ve statickém souboru neodpovídají hlavičce!";
                    return;
                }
                try
                {
                    // The en-US number format makes the dot the decimal separator whatever the
                    // machine's culture, so "0.61" reads as 0.61.
                    NumberFormatInfo usNfi = CultureInfo.GetCultureInfo("en-US").NumberFormat;
                    for (int i = 0; i < staticHead.Length; i++)
                    {
                        var hodnota = Double.Parse(staticBody[i], usNfi);
                        // Columns are assigned one by one, so an error in a later column comes
                        // after earlier ones are already stored; Month, Day or Hour outside their
                        // ranges also end in the catch below.
                        priradHodnotuDoPromenne(staticHead[i], hodnota);
                    }
                }
                catch
                {
                    toolStripStatusLabel1.Text = "Chyba ve formátu dat ve statickém souboru!";
                    return;
                }
                staticLoaded = true;
                toolStripStatusLabel1.Text = "Statické proměnné byly načteny.";
            }
        }

        /// <summary>
        /// Computes one result per data row of a dynamic file, using static values and defaults for
        /// inputs the row lacks, and writes plain result columns beside the input file.
        /// </summary>
        private void buttonDynamic_Click(object sender, EventArgs e)
        {
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                string dirName = Path.GetDirectoryName(ofd.FileName);
                string fileName = Path.GetFileNameWithoutExtension(ofd.FileName);
                string extension = Path.GetExtension(ofd.FileName);

                // For an input run.csv in folder X, the outputs are X\run_out_Tc.csv and
                // X\run_out_I.csv.
                vysledekTcFile = dirName + "\\" + fileName + "_out_Tc" + extension;
                vysledekIFile = dirName + "\\" + fileName + "_out_I" + extension;
                try
                {
                    using (StreamReader sr = new StreamReader(ofd.OpenFile()))
                    {
                        // Fresh buffers for each run, so results from an earlier run never reach
                        // this run's files.
                        vysledekTcStringBuilder = new StringBuilder();
                        vysledekIStringBuilder = new StringBuilder();
                        vysledekTcStringBuilder.AppendLine("Tc");
                        vysledekIStringBuilder.AppendLine("I");
                        // The first line names the columns for every later row; an empty file ends
                        // in the outer catch as a read error.
                        dynamicHead = sr.ReadLine().Split(',');
                        string line;
                        while ((line = sr.ReadLine()) != null)
                        {
                            dynamicBody = line.Split(',');

                            // A row with a different column count stops the whole run; the finally
                            // blocks still restore the fields, but no output file is written, not
                            // even for rows already computed.
                            if (dynamicHead.Length != dynamicBody.Length)
                            {
                                toolStripStatusLabel1.Text = "Data v dynamickém souboru neodpovídají hlavičce!";
                                return;
                            }
                            try
                            {
                                NumberFormatInfo usNfi = CultureInfo.GetCultureInfo("en-US").NumberFormat;
                                for (int i = 0; i < dynamicHead.Length; i++)
                                {
                                    var hodnota = Double.Parse(dynamicBody[i], usNfi);
                                    priradHodnotuDoPromenne(dynamicHead[i], hodnota);
                                }
                                if (Tc > Double.MinValue && I == Double.MinValue)
                                {
                                    vysledekI = SteadyStateCalculation.GetConductorThermalRating(Tc, Ta, D, Vw, Fi, He, E, Atm, Alfa, Lat, Z1, Month, Day, Hour);
                                    vysledekIStringBuilder.AppendLine(vysledekI.ToString(usNfi));
                                }
                                else if (I > Double.MinValue && Tc == Double.MinValue)
                                {
                                    vysledekTc = SteadyStateCalculation.GetConductorTemperature(I, Ta, D, Vw, Fi, He, E, Atm, Alfa, Lat, Z1, Month, Day, Hour);
                                    vysledekTcStringBuilder.AppendLine(vysledekTc.ToString(usNfi));
                                }
                                else if (I == Double.MinValue && Tc == Double.MinValue)
                                {
                                    vysledekI = SteadyStateCalculation.GetConductorThermalRating(100, Ta, D, Vw, Fi, He, E, Atm, Alfa, Lat, Z1, Month, Day, Hour);
                                    vysledekIStringBuilder.AppendLine(vysledekI.ToString(usNfi));
                                    vysledekTc = SteadyStateCalculation.GetConductorTemperature(1000, Ta, D, Vw, Fi, He, E, Atm, Alfa, Lat, Z1, Month, Day, Hour);
                                    vysledekTcStringBuilder.AppendLine(vysledekTc.ToString(usNfi));
                                }
                            }
                            catch (Exception ex) when (ex is FormatException || ex is ArgumentException)
                            {
                                // Only FormatException and ArgumentException are handled here,
                                // which includes the ArgumentOutOfRangeException from
                                // priradHodnotuDoPromenne; any other exception reaches the outer
                                // catch and is reported as a read error.
                                toolStripStatusLabel1.Text = "Chyba ve formátu dat v dynamickém souboru!";
                                return;
                            }
                            finally 
                            {
                                I = Double.MinValue;
                                Tc = Double.MinValue;
                                SetStaticValues();
                            }
                        }
                    }
                }
                catch
                {
                    toolStripStatusLabel1.Text = "Chyba při čtení dynamického souboru!";
                    return;
                }
                finally 
                {
                    // Runs on every exit, including the early returns, so values from the dynamic
                    // file no longer apply after this run, and those of the static file still do.
                    SetDefaultValues();
                    // Defaults go first so that the static values, applied second, take precedence
                    // over them.
                    SetStaticValues();
                }
                // Set even when no row produced a result; a write failure below replaces it.
                toolStripStatusLabel1.Text = "Výpočet proběhl v pořádku.";
                try
                {
                    // The buffer starts as "I" plus the Windows "\r\n" newline, three characters,
                    // so a length above 3 means at least one result line; otherwise no file is
                    // created.
                    if (vysledekIStringBuilder.Length > 3)
                    {
                        // StreamWriter given a path replaces any existing file of that name.
                        using (StreamWriter sw = new StreamWriter(vysledekIFile))
                        {
                            sw.Write(vysledekIStringBuilder.ToString());
                        }
                    }
                    // The same test for the Tc buffer, whose header line "Tc\r\n" is four
                    // characters.
                    if (vysledekTcStringBuilder.Length > 4)
                    {
                        using (StreamWriter sw = new StreamWriter(vysledekTcFile))
                        {
                            sw.Write(vysledekTcStringBuilder.ToString());
                        }
                    }
                }
                catch
                {
                    toolStripStatusLabel1.Text = "Chyba při zápisu výsledků do souboru!";
                    return;
                }
                toolStripStatusLabel1.Text = "Zápis do souboru proběhl v pořádku.";
            }
        }

        /// <summary>
        /// Same flow as buttonDynamic_Click, but each result line holds four values from the
        /// library's full calculation, and the outputs go to files ending in _out_I_full and
        /// _out_Tc_full.
        /// </summary>
        private void buttonDynamicFull_Click(object sender, EventArgs e)
        {
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                string dirName = Path.GetDirectoryName(ofd.FileName);
                string fileName = Path.GetFileNameWithoutExtension(ofd.FileName);
                string extension = Path.GetExtension(ofd.FileName);

                vysledekTcFile = dirName + "\\" + fileName + "_out_Tc_full" + extension;
                vysledekIFile = dirName + "\\" + fileName + "_out_I_full" + extension;
                try
                {
                    using (StreamReader sr = new StreamReader(ofd.OpenFile()))
                    {
                        vysledekTcStringBuilder = new StringBuilder();
                        vysledekIStringBuilder = new StringBuilder();
                        // Headings for the four array elements written per row: the first three
                        // under Qc, Qr and Qs and the last under the computed value.
                        vysledekTcStringBuilder.AppendLine("Qc,Qr,Qs,Tc");
                        vysledekIStringBuilder.AppendLine("Qc,Qr,Qs,I");
                        dynamicHead = sr.ReadLine().Split(',');
                        string line;
                        while ((line = sr.ReadLine()) != null)
                        {
                            dynamicBody = line.Split(',');

                            if (dynamicHead.Length != dynamicBody.Length)
                            {
                                toolStripStatusLabel1.Text = "Data v dynamickém souboru neodpovídají hlavičce!";
                                return;
                            }
                            try
                            {
                                NumberFormatInfo usNfi = CultureInfo.GetCultureInfo("en-US").NumberFormat;
                                for (int i = 0; i < dynamicHead.Length; i++)
                                {
                                    var hodnota = Double.Parse(dynamicBody[i], usNfi);
                                    priradHodnotuDoPromenne(dynamicHead[i], hodnota);
                                }
                                if (Tc > Double.MinValue && I == Double.MinValue)
                                {
                                    // Elements 0 to 3 of the returned array are written in that
                                    // order, using the en-US format so that the comma stays free
                                    // as the column separator.
                                    vysledekIFull = SteadyStateCalculation.GetFullConductorThermalRating(Tc, Ta, D, Vw, Fi, He, E, Atm, Alfa, Lat, Z1, Month, Day, Hour);
                                    vysledekIStringBuilder.AppendLine(vysledekIFull[0].ToString(usNfi) + "," + vysledekIFull[1].ToString(usNfi) + "," + vysledekIFull[2].ToString(usNfi) + "," + vysledekIFull[3].ToString(usNfi));
                                }
                                else if (I > Double.MinValue && Tc == Double.MinValue)
                                {
                                    vysledekTcFull = SteadyStateCalculation.GetFullConductorTemperature(I, Ta, D, Vw, Fi, He, E, Atm, Alfa, Lat, Z1, Month, Day, Hour);
                                    vysledekTcStringBuilder.AppendLine(vysledekTcFull[0].ToString(usNfi) + "," + vysledekTcFull[1].ToString(usNfi) + "," + vysledekTcFull[2].ToString(usNfi) + "," + vysledekTcFull[3].ToString(usNfi));
                                }
                                else if (I == Double.MinValue && Tc == Double.MinValue)
                                {
                                    vysledekIFull = SteadyStateCalculation.GetFullConductorThermalRating(100, Ta, D, Vw, Fi, He, E, Atm, Alfa, Lat, Z1, Month, Day, Hour);
                                    vysledekIStringBuilder.AppendLine(vysledekIFull[0].ToString(usNfi) + "," + vysledekIFull[1].ToString(usNfi) + "," + vysledekIFull[2].ToString(usNfi) + "," + vysledekIFull[3].ToString(usNfi));
                                    vysledekTcFull = SteadyStateCalculation.GetFullConductorTemperature(1000, Ta, D, Vw, Fi, He, E, Atm, Alfa, Lat, Z1, Month, Day, Hour);
                                    vysledekTcStringBuilder.AppendLine(vysledekTcFull[0].ToString(usNfi) + "," + vysledekTcFull[1].ToString(usNfi) + "," + vysledekTcFull[2].ToString(usNfi) + "," + vysledekTcFull[3].ToString(usNfi));
                                }
                            }
                            catch (Exception ex) when (ex is FormatException || ex is ArgumentException)
                            {
                                toolStripStatusLabel1.Text = "Chyba ve formátu dat v dynamickém souboru!";
                                return;
                            }
                            finally
                            {
                                I = Double.MinValue;
                                Tc = Double.MinValue;
                                SetStaticValues();
                            }
                        }
                    }
                }
                catch
                {
                    toolStripStatusLabel1.Text = "Chyba při čtení dynamického souboru!";
                    return;
                }
                finally
                {
                    SetDefaultValues();
                    SetStaticValues();
                }
                toolStripStatusLabel1.Text = "Výpočet proběhl v pořádku.";
                try
                {
                    // "Qc,Qr,Qs,I" with "\r\n" is 12 characters and the Tc heading is 13, so these
                    // thresholds again mean at least one result line.
                    if (vysledekIStringBuilder.Length > 12)
                    {
                        using (StreamWriter sw = new StreamWriter(vysledekIFile))
                        {
                            sw.Write(vysledekIStringBuilder.ToString());
                        }
                    }
                    if (vysledekTcStringBuilder.Length > 13)
                    {
                        using (StreamWriter sw = new StreamWriter(vysledekTcFile))
                        {
                            sw.Write(vysledekTcStringBuilder.ToString());
                        }
                    }
                }
                catch
                {
                    toolStripStatusLabel1.Text = "Chyba při zápisu výsledků do souboru!";
                    return;
                }
                toolStripStatusLabel1.Text = "Zápis do souboru proběhl v pořádku.";
            }
        }

        /// <summary>
        /// Stores a parsed value in the field whose name matches the column header exactly, case
        /// included; unknown headers fall to default and are ignored, so a misspelled column leaves
        /// its field unchanged without any message.
        /// </summary>
        private void priradHodnotuDoPromenne(string nazev, double hodnota)
        {
            switch (nazev)
            {
                case "I": this.I = hodnota; break;
                case "D": this.D = hodnota; break;
                case "Tc": this.Tc = hodnota; break;
                case "Ta": this.Ta = hodnota; break;
                case "Vw": this.Vw = hodnota; break;
                case "Fi": this.Fi = hodnota; break;
                case "He": this.He = hodnota; break;
                case "E": this.E = hodnota; break;
                // The double is converted to the enum by truncation toward zero, so 2.9 becomes 2,
                // with no check that the result is a defined member.
                case "Atm": this.Atm = (AtmosphericClarity) hodnota; break;
                case "Alfa": this.Alfa = hodnota; break;
                case "Lat": this.Lat = hodnota; break;
                case "Z1": this.Z1 = hodnota; break;
                case "Month":
                    // Accepts values above 0 and below 13 and then truncates, so 12.5 becomes 12
                    // while 0.5 and 13 throw; the caller's catch handles the exception.
                    if (hodnota < 13 && hodnota > 0)
                    {
                        this.Month = (Month) hodnota;
                    }
                    else
                    {
                        throw new ArgumentOutOfRangeException("Month");
                    }
                    break;
                case "Day":
                    // Day and Hour keep any fraction inside their inclusive ranges, so Hour 10.5
                    // is accepted and 24 still passes.
                    if (hodnota <= 31 && hodnota >= 1)
                    {
                        this.Day = hodnota;
                    }
                    else
                    {
                        throw new ArgumentOutOfRangeException("Day");
                    }
                    break;
                case "Hour": 
                    if (hodnota <= 24 && hodnota >= 0) 
                    {
                        this.Hour = hodnota;
                    }
                    else
                    {
                        throw new ArgumentOutOfRangeException("Hour"); 
                    }
                    break;
                default: break;
            }
        }

        /// <summary>
        /// Shows a short popup that lists the three functions, placed at the form's Location.
        /// </summary>
        private void FormCsvFiles_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            Help.ShowPopup(this, "Funkce:" +
                "\n" +
                " - získá statické parametry z csv souboru" +
                "\n" +
                " - získá dynamické parametry z csv souboru a zapíše výsledky do nového csv souboru" +
                "\n" + 
                " - získá dynamické parametry z csv souboru a zapíše výsledky i s mezivýsledky do nového csv souboru"
                , Location);
        }

        /// <summary>
        /// Sets the values of the last static file that loaded without error again.
        /// </summary>
        private void SetStaticValues()
        {
            // With no successful static load there is nothing to reapply, and staticHead may still
            // be null.
            if (!staticLoaded)
                return;
            NumberFormatInfo usNfi = CultureInfo.GetCultureInfo("en-US").NumberFormat;
            // The strings are parsed again on each call; they parsed once already, so the Month,
            // Day and Hour checks pass again.
            for (int i = 0; i < staticHead.Length; i++)
                priradHodnotuDoPromenne(staticHead[i], Double.Parse(staticBody[i], usNfi));
        }

        private void SetDefaultValues()
        {
            D = 28.12;
            Ta = 40;
            Vw = 0.61;
            Fi = 90;
            He = 0;
            E = 0.5;
            Alfa = 0.5;
            Lat = 30;
            Atm = AtmosphericClarity.Clear;
            Z1 = 90;
            Month = Month.June;
            Day = 10;
            Hour = 11;
        }
    }
}
