using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using CalculationLibrary;
using System.IO;

namespace CalculationFromCsvFiles
{
    public partial class FormCsvFiles : Form
    {
        double I;
        double D;
        /// <summary>
        /// Input for the Tc column, passed first to GetConductorThermalRating, with the same
        /// double.MinValue marker as I.
        /// </summary>
        double Tc;
        double Ta;          // teplota okolí
        double Vw;          // rychlost větru
        double Fi;          // úhel mezi větrem a AWC
        double He;
        double E;           // vyzařovací koeficient AWC (povrchu)
        double Alfa;        // absorpční koeficient
        double Lat;         // zeměpisná šířka
        double Z1;          // úhel zenitu slunečních paprsků
        double Day;
        double Hour;        // denní hodina
        AtmosphericClarity Atm;     // popisuje atmosférické podmínky: yasna/mutnovata
        Month Month;
        /// <summary>
        /// Raw header and value strings of the last static file read, kept as text so
        /// SetStaticValues can parse and assign them again.
        /// </summary>
        string[] staticHead;
        string[] staticBody;
        /// <summary>
        /// Header and current row of the dynamic file, split on commas only, so any spaces stay
        /// inside the names and values.
        /// </summary>
        string[] dynamicHead;
        string[] dynamicBody;
        StringBuilder vysledekTcStringBuilder;
        StringBuilder vysledekIStringBuilder;
        double vysledekTc;
        double vysledekI;
        /// <summary>
        /// Four-value arrays from the Full calculations, written out in the order of the output
        /// header columns.
        /// </summary>
        double[] vysledekTcFull;
        double[] vysledekIFull;
        /// <summary>
        /// One dialog is shared by all three buttons, so its last chosen file name stays set
        /// between them.
        /// </summary>
        OpenFileDialog ofd;
        string vysledekTcFile;
        string vysledekIFile;
        /// <summary>
        /// True only after a static file was read and all its values were parsed and assigned;
        /// while false, SetStaticValues does nothing.
        /// </summary>
        bool staticLoaded;

        public FormCsvFiles()
        {
            this.InitializeComponent();
            ofd = new OpenFileDialog();
            ofd.Filter = "csv files (*.csv)|*.csv";
            this.I = double.MinValue;   // Kvůli jedné vypočtené hodnotě (I) nebo (Tc)
            this.Tc = double.MinValue;  // Kvůli jedné vypočtené hodnotě (I) nebo (Tc)
            this.SetDefaultValues();
        }

        /// <summary>
        /// Reads only the header line and the first data line of the static file; any further lines
        /// are ignored. Its values hold for every row of the dynamic runs that follow.
        /// </summary>
        private void buttonStatic_Click(object sender, EventArgs e)
        {
            if (this.ofd.ShowDialog() == DialogResult.OK)
            {
                // Cleared first so that a failed load keeps SetStaticValues from assigning an
                // older or partly read file again.
                this.staticLoaded = false;
                try
                {
                    using (StreamReader sr = new StreamReader(this.ofd.OpenFile()))
                    {
                        string line = sr.ReadLine(); this.staticHead = line.Split(',');  // Čtení záhlaví
                        // A file with no second line makes ReadLine return null, and Split then
                        // throws, which the catch below reports as a read error.
                        line = sr.ReadLine(); this.staticBody = line.Split(',');        // Čtení hlavních dat
                    }
                }
                catch
                {
                    this.toolStripStatusLabel1.Text = "Chyba při čtení statického souboru!";
                    return;
                }
                
                // A value written as 28,12 is split at the comma into two fields, so the count no
                // longer matches the header and the file is rejected here before any value is
                // assigned.
                if (this.staticHead.Length != this.staticBody.Length)      // Nesouhlasí počet záhlaví a počet hlavních dat
                {
                    this.toolStripStatusLabel1.Text = "Data ve statickém souboru neodpovídají hlavičce!";
                    return;
                }
                try
                {
                    System.Globalization.NumberFormatInfo provider = System.Globalization.CultureInfo.GetCultureInfo("en-US").NumberFormat;    // tečka jako desetiná čárka
                    // Values are assigned as they parse, so a bad value in a later column leaves
                    // earlier columns already changed while staticLoaded stays false.
                    for (int i = 0; i < this.staticHead.Length; i++)
                    {
                        double val = double.Parse(this.staticBody[i], provider);
                        this.priradHodnotuDoPromenne(this.staticHead[i], val);
                    }
                }
                catch
                {
                    this.toolStripStatusLabel1.Text = "Chyba ve formátu dat ve statickém souboru!";
                    return;
                }
                this.staticLoaded = true;
                this.toolStripStatusLabel1.Text = "Statické proměnné byly načteny.";
            }
        }

        private void buttonDynamic_Click(object sender, EventArgs e)
        {
            if (this.ofd.ShowDialog() == DialogResult.OK)
            {
                string path = Path.GetDirectoryName(this.ofd.FileName);
                string filename = Path.GetFileNameWithoutExtension(this.ofd.FileName);
                string extension = Path.GetExtension(this.ofd.FileName);
                // With input "data.csv" this gives "data_out_Tc.csv" and "data_out_I.csv".
                this.vysledekTcFile = path + "\\" + filename + "_out_Tc" + extension;
                this.vysledekIFile = path + "\\" + filename + "_out_I" + extension;

                try
                {
                    using (StreamReader sr = new StreamReader(this.ofd.OpenFile()))
                    {
                        // New builders for every run, so results of an earlier run are never mixed
                        // into this one.
                        this.vysledekTcStringBuilder = new StringBuilder();
                        this.vysledekIStringBuilder = new StringBuilder();
                        this.vysledekTcStringBuilder.AppendLine("Tc");
                        this.vysledekIStringBuilder.AppendLine("I");
                        // An empty file makes ReadLine return null and Split throw, which the
                        // outer catch reports as a read error; a header-only file runs no rows and
                        // writes no file.
                        string line = sr.ReadLine();    // načtení záhlaví
                        this.dynamicHead = line.Split(',');

                        while ((line = sr.ReadLine()) != null)
                        {
                            this.dynamicBody = line.Split(',');
                            // A row whose field count differs from the header ends the whole run,
                            // and rows already computed are not written because the return skips
                            // the writing step.
                            if (this.dynamicHead.Length != this.dynamicBody.Length)      // Nesouhlasí počet záhlaví a počet hlavních dat
                            {
                                this.toolStripStatusLabel1.Text = "Data v dynamickém souboru neodpovídají hlavičce!";
                                return;
                            }
                            // Format and range errors of the values show the format error message.
                            try
                            {
                                System.Globalization.NumberFormatInfo provider = System.Globalization.CultureInfo.GetCultureInfo("en-US").NumberFormat;    // tečka jako desetiná čárka
                                // Names unknown to priradHodnotuDoPromenne are ignored, but their
                                // values are still parsed, so text under such a column fails the
                                // row; names match exactly, so a header "Tc, Ta" gives " Ta",
                                // which matches nothing.
                                for (int i = 0; i < this.dynamicHead.Length; i++)
                                {
                                    double val = double.Parse(this.dynamicBody[i], provider);
                                    this.priradHodnotuDoPromenne(this.dynamicHead[i], val);
                                }

                                // Vypočtení a zápis výsledků
                                if (this.Tc > double.MinValue && this.I == double.MinValue)
                                {
                                    this.vysledekI = SteadyStateCalculation.GetConductorThermalRating(this.Tc, Ta, D, Vw, Fi, He, E, Atm, Alfa, Lat, Z1, Month, Day, Hour);
                                    // Each result goes only to the file of the computed value, so
                                    // line n of an output file need not match row n of the input
                                    // when rows use different modes.
                                    this.vysledekIStringBuilder.AppendLine(this.vysledekI.ToString(provider));
                                }
                                else if (this.I > double.MinValue && this.Tc == double.MinValue)
                                {
                                    this.vysledekTc = SteadyStateCalculation.GetConductorTemperature(this.I, Ta, D, Vw, Fi, He, E, Atm, Alfa, Lat, Z1, Month, Day, Hour);
                                    this.vysledekTcStringBuilder.AppendLine(this.vysledekTc.ToString(provider));
                                }
                                else if (this.I == double.MinValue && this.Tc == double.MinValue)
                                {
                                    this.vysledekI = SteadyStateCalculation.GetConductorThermalRating(100, Ta, D, Vw, Fi, He, E, Atm, Alfa, Lat, Z1, Month, Day, Hour);
                                    this.vysledekIStringBuilder.AppendLine(this.vysledekI.ToString(provider));
                                    this.vysledekTc = SteadyStateCalculation.GetConductorTemperature(1000, Ta, D, Vw, Fi, He, E, Atm, Alfa, Lat, Z1, Month, Day, Hour);
                                    this.vysledekTcStringBuilder.AppendLine(this.vysledekTc.ToString(provider));
                                }
                            }
                            catch (Exception ex) when (ex is FormatException || ex is ArgumentException)
                            {
                                // Exceptions of other types, such as ones thrown inside
                                // SteadyStateCalculation, pass this filter and are reported by the
                                // outer catch as a read error.
                                this.toolStripStatusLabel1.Text = "Chyba ve formátu dat v dynamickém souboru!";
                                return;
                            }
                            finally
                            {
                                // Runs after every row, even after the return in the catch, so the
                                // markers never carry to the next row; assigning the static values
                                // afterwards restores any I, Tc or other static value that the row
                                // had overridden.
                                this.I = double.MinValue;
                                this.Tc = double.MinValue;
                                this.SetStaticValues();
                            }
                        }
                    }
                }
                catch
                {
                    // Reading failed, so the return skips the writing step and no output file is
                    // created or changed.
                    this.toolStripStatusLabel1.Text = "Chyba při čtení dynamického souboru!";
                    return;
                }
                finally
                {
                    // This runs on every exit, including the early returns, so values read from
                    // the dynamic file are replaced by the defaults and the static values after
                    // each run.
                    this.SetDefaultValues();
                    this.SetStaticValues();
                }
                this.toolStripStatusLabel1.Text = "Výpočet proběhl v pořádku.";

                // Zápis souboru
                try
                {
                    // With the two-character Windows line ending, "I" plus newline is 3
                    // characters, so Length > 3 means at least one result line was added; the
                    // limit 4 below does the same for "Tc".
                    if (this.vysledekIStringBuilder.Length > 3)
                    {
                        // StreamWriter with a path creates the file, or overwrites an existing
                        // file of that name.
                        using (StreamWriter sw = new StreamWriter(this.vysledekIFile))
                        {
                            sw.Write(this.vysledekIStringBuilder.ToString());
                        }
                    }
                    if (this.vysledekTcStringBuilder.Length > 4)
                    {
                        using (StreamWriter sw = new StreamWriter(this.vysledekTcFile))
                        {
                            sw.Write(this.vysledekTcStringBuilder.ToString());
                        }
                    }
                }
                catch
                {
                    this.toolStripStatusLabel1.Text = "Chyba při zápisu výsledků do souboru!";
                    return;
                }
                this.toolStripStatusLabel1.Text = "Zápis do souboru proběhl v pořádku.";
            }
        }

        /// <summary>
        /// Same flow and error handling as buttonDynamic_Click, but calls the Full variants, which
        /// return four values per row, and writes to files ending in _out_Tc_full and _out_I_full.
        /// </summary>
        private void buttonDynamicFull_Click(object sender, EventArgs e)
        {
            if (this.ofd.ShowDialog() == DialogResult.OK)
            {
                string path = Path.GetDirectoryName(this.ofd.FileName);
                string filename = Path.GetFileNameWithoutExtension(this.ofd.FileName);
                string extension = Path.GetExtension(this.ofd.FileName);
                this.vysledekTcFile = path + "\\" + filename + "_out_Tc_full" + extension;
                this.vysledekIFile = path + "\\" + filename + "_out_I_full" + extension;

                try
                {
                    using (StreamReader sr = new StreamReader(this.ofd.OpenFile()))
                    {
                        this.vysledekTcStringBuilder = new StringBuilder();
                        this.vysledekIStringBuilder = new StringBuilder();
                        // Each later line holds the four array values in the order of these
                        // headers, joined by commas and formatted with en-US numbers.
                        this.vysledekTcStringBuilder.AppendLine("Qc,Qr,Qs,Tc");
                        this.vysledekIStringBuilder.AppendLine("Qc,Qr,Qs,I");
                        string line = sr.ReadLine();    // načtení záhlaví
                        this.dynamicHead = line.Split(',');

                        while ((line = sr.ReadLine()) != null)
                        {
                            this.dynamicBody = line.Split(',');
                            if (this.dynamicHead.Length != this.dynamicBody.Length)      // Nesouhlasí počet záhlaví a počet hlavních dat
                            {
                                this.toolStripStatusLabel1.Text = "Data v dynamickém souboru neodpovídají hlavičce!";
                                return;
                            }
                            try
                            {
                                System.Globalization.NumberFormatInfo provider = System.Globalization.CultureInfo.GetCultureInfo("en-US").NumberFormat;    // tečka jako desetiná čárka
                                for (int i = 0; i < this.dynamicHead.Length; i++)
                                {
                                    double val = double.Parse(this.dynamicBody[i], provider);
                                    this.priradHodnotuDoPromenne(this.dynamicHead[i], val);
                                }

                                // Vypočtení a zápis výsledků
                                if (this.Tc > double.MinValue && this.I == double.MinValue)
                                {
                                    // The arrays are read at indexes 0 to 3 with no length check,
                                    // so each Full method must return at least four values.
                                    this.vysledekIFull = SteadyStateCalculation.GetFullConductorThermalRating(this.Tc, Ta, D, Vw, Fi, He, E, Atm, Alfa, Lat, Z1, Month, Day, Hour);
                                    this.vysledekIStringBuilder.AppendLine(this.vysledekIFull[0].ToString(provider) + "," +
                                                                           this.vysledekIFull[1].ToString(provider) + "," +
                                                                           this.vysledekIFull[2].ToString(provider) + "," +
                                                                           this.vysledekIFull[3].ToString(provider));
                                }
                                else if (this.I > double.MinValue && this.Tc == double.MinValue)
                                {
                                    this.vysledekTcFull = SteadyStateCalculation.GetFullConductorTemperature(this.I, Ta, D, Vw, Fi, He, E, Atm, Alfa, Lat, Z1, Month, Day, Hour);
                                    this.vysledekTcStringBuilder.AppendLine(this.vysledekTcFull[0].ToString(provider) + "," +
                                                                            this.vysledekTcFull[1].ToString(provider) + "," +
                                                                            this.vysledekTcFull[2].ToString(provider) + "," +
                                                                            this.vysledekTcFull[3].ToString(provider));
                                }
                                else if (this.I == double.MinValue && this.Tc == double.MinValue)
                                {
                                    this.vysledekIFull = SteadyStateCalculation.GetFullConductorThermalRating(100, Ta, D, Vw, Fi, He, E, Atm, Alfa, Lat, Z1, Month, Day, Hour);
                                    this.vysledekIStringBuilder.AppendLine(this.vysledekIFull[0].ToString(provider) + "," +
                                                                           this.vysledekIFull[1].ToString(provider) + "," +
                                                                           this.vysledekIFull[2].ToString(provider) + "," +
                                                                           this.vysledekIFull[3].ToString(provider));
                                    this.vysledekTcFull = SteadyStateCalculation.GetFullConductorTemperature(1000, Ta, D, Vw, Fi, He, E, Atm, Alfa, Lat, Z1, Month, Day, Hour);
                                    this.vysledekTcStringBuilder.AppendLine(this.vysledekTcFull[0].ToString(provider) + "," +
                                                                            this.vysledekTcFull[1].ToString(provider) + "," +
                                                                            this.vysledekTcFull[2].ToString(provider) + "," +
                                                                            this.vysledekTcFull[3].ToString(provider));
                                }
                            }
                            catch (Exception ex) when (ex is FormatException || ex is ArgumentException)
                            {
                                this.toolStripStatusLabel1.Text = "Chyba ve formátu dat v dynamickém souboru!";
                                return;
                            }
                            finally
                            {
                                // Clears the per-row mode markers so each row chooses its own
                                // calculation, unless the static file gives one.
                                this.I = double.MinValue;
                                this.Tc = double.MinValue;
                                this.SetStaticValues();
                            }
                        }
                    }
                }
                catch
                {
                    this.toolStripStatusLabel1.Text = "Chyba při čtení dynamického souboru!";
                    return;
                }
                finally
                {
                    // Runs on every exit, so values read from the dynamic file are replaced by the
                    // defaults and the static values after each run.
                    this.SetDefaultValues();
                    this.SetStaticValues();
                }
                this.toolStripStatusLabel1.Text = "Výpočet proběhl v pořádku.";

                // Zápis souboru
                try
                {
                    // "Qc,Qr,Qs,I" plus a two-character newline is 12 characters and "Qc,Qr,Qs,Tc"
                    // plus newline is 13, so these limits again mean at least one result line.
                    if (this.vysledekIStringBuilder.Length > 12)
                    {
                        using (StreamWriter sw = new StreamWriter(this.vysledekIFile))
                        {
                            sw.Write(this.vysledekIStringBuilder.ToString());
                        }
                    }
                    if (this.vysledekTcStringBuilder.Length > 13)
                    {
                        using (StreamWriter sw = new StreamWriter(this.vysledekTcFile))
                        {
                            sw.Write(this.vysledekTcStringBuilder.ToString());
                        }
                    }
                }
                catch
                {
                    this.toolStripStatusLabel1.Text = "Chyba při zápisu výsledků do souboru!";
                    return;
                }
                this.toolStripStatusLabel1.Text = "Zápis do souboru proběhl v pořádku.";
            }
            
        }

        /// <summary>
        /// Přiřadí hodnotu do proměnné.
        /// </summary>
        /// <param name="nazev">Název proměnné.</param>
        /// <param name="hodnota">Hodnota proměnné.</param>
        void priradHodnotuDoPromenne(string nazev, double hodnota)
        {
            // Names match exactly and by case; an unknown name falls through with no assignment
            // and no error. Atm, Month, Day and Hour throw for values outside their allowed range,
            // all exceptions derived from ArgumentException.
            switch (nazev)
            {
                case "I":
                    this.I = hodnota;
                    break;
                case "D":
                    this.D = hodnota;
                    break;
                case "Tc":
                    this.Tc = hodnota;
                    break;
                case "Ta":
                    this.Ta = hodnota;
                    break;
                case "Vw":
                    this.Vw = hodnota;
                    break;
                case "Fi":
                    this.Fi = hodnota;
                    break;
                case "He":
                    this.He = hodnota;
                    break;
                case "E":
                    this.E = hodnota;
                    break;
                case "Atm":
                    // The double is compared with the integer values of the two enum members, so a
                    // fractional value can never match and is rejected.
                    if (hodnota == (int)AtmosphericClarity.Clear || hodnota == (int)AtmosphericClarity.Industrial)
                        this.Atm = (AtmosphericClarity)(int)hodnota;
                    else
                        throw new System.ComponentModel.InvalidEnumArgumentException("Atm");
                    break;
                case "Alfa":
                    this.Alfa = hodnota;
                    break;
                case "Lat":
                    this.Lat = hodnota;
                    break;
                case "Z1":
                    this.Z1 = hodnota;
                    break;
                case "Month":
                    // Accepts values above 0 and below 13; the cast drops any fraction, so 6.7
                    // becomes (Month)6.
                    if (hodnota < 13 && hodnota > 0)
                        this.Month = (Month)(int)hodnota;
                    else
                        throw new ArgumentOutOfRangeException("Month");
                    break;
                case "Day":
                    // Day is not checked against the length of the month, so 31 passes with any
                    // Month, and its fractions are kept.
                    if (hodnota <= 31 && hodnota >= 1)
                        this.Day = hodnota;
                    else
                        throw new ArgumentOutOfRangeException("Day");
                    break;
                case "Hour":
                    // Both 0 and 24 pass, and fractions such as 11.5 are kept.
                    if (hodnota <= 24 && hodnota >= 0)
                        this.Hour = hodnota;
                    else
                        throw new ArgumentOutOfRangeException("Hour");
                    break;
            }
        }

        private void FormCsvFiles_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            // Shows the three functions of the form as a popup at the form's screen location.
            Help.ShowPopup(this, "Funkce:\n - získá statické parametry z csv souboru\n - získá dynamické parametry z csv souboru a zapíše výsledky do nového csv souboru\n - získá dynamické parametry z csv souboru a zapíše výsledky i s mezivýsledky do nového csv souboru", this.Location);
        }

        /// <summary>
        /// Sets the values of the last static file that loaded without error again.
        /// </summary>
        void SetStaticValues()
        {
            // This cannot throw: every value was already parsed and assigned once before
            // staticLoaded was set, which matters because callers run it inside finally blocks.
            if (!this.staticLoaded)
                return;
            System.Globalization.NumberFormatInfo provider = System.Globalization.CultureInfo.GetCultureInfo("en-US").NumberFormat;
            for (int i = 0; i < this.staticHead.Length; i++)
                this.priradHodnotuDoPromenne(this.staticHead[i], double.Parse(this.staticBody[i], provider));
        }

        void SetDefaultValues()
        {
            this.D = 28.12;           // vnější průměr vodiče v mm
            this.Ta = 40;             // teplota okolí
            this.Vw = 0.61;           // rychlost větru
            this.Fi = 90;             // úhel mezi větrem a AWC
            this.He = 0;
            this.E = 0.5;             // vyzařovací koeficient AWC (povrchu)
            this.Alfa = 0.5;          // absorpční koeficient
            this.Lat = 30;            // zeměpisná šířka
            this.Atm = AtmosphericClarity.Clear;     // popisuje atmosférické podmínky: yasna/mutnovata
            this.Z1 = 90;             // úhel zenitu slunečních paprsků
            this.Month = Month.June;
            this.Day = 10;
            this.Hour = 11;           // denní hodina
        }
    }
}
