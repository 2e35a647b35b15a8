/*
 * Holds one set of conductor, ambient and load inputs and runs the steady-state calculator on
 * them. Text values keyed by short heads such as "D" or "Tc" are parsed with en-US number rules.
 * setValue routes each one into the conductor, the ambient conditions or one of two scalar inputs,
 * and GetValue reads them back through the same keys. Calculate passes the current state to the
 * calculator. Day is checked against the month already stored, so Month must be set before Day.
 */
using System;
using System.ComponentModel;
using IeeeStd738Library;
using System.Globalization;

namespace IeeeStd738LibraryDemo
{
    /// <summary>
    /// Selects the branch taken by Calculate; Log has no branch there and makes Calculate throw.
    /// </summary>
    internal enum CalculationType
    {
        Temperature = 0,

        Ampacity = 1,

        Log = 2
    }

    /// <summary>
    /// Be used to get or set parameter values and to do stead calculation.
    /// </summary>
    internal class CalculationHelper
    {
        /// <summary>
        /// Created once in the constructor and reused for every Calculate call.
        /// </summary>
        private SteadyStateCalculator calculator;

        /// <summary>
        /// Replaced by a new instance on each ResetToDefault, so values set earlier are dropped.
        /// </summary>
        private ConductorParameters conductor;

        private AmbientConditions ambient;

        /// <summary>
        /// Stored under head "Tc"; it is the input for the Ampacity calculation.
        /// </summary>
        private double conductorTemperature;

        /// <summary>
        /// Stored under head "I"; it is the input for the Temperature calculation.
        /// </summary>
        private double ampacity;

        /// <summary>
        /// en-US number rules make "." the decimal separator whatever the machine culture is, so
        /// "1.5" always parses as 1.5.
        /// </summary>
        private IFormatProvider format;

        public CalculationHelper()
        {
            calculator = new SteadyStateCalculator();
            ResetToDefault();
            format = CultureInfo.GetCultureInfo("en-US").NumberFormat;
        }

        /// <summary>
        /// Pairs head[i] with body[i] in order, so body needs at least as many entries as head.
        /// Values are applied one at a time, so a parse or range failure partway leaves the earlier
        /// ones already set. Put Month before Day in the arrays, because the Day check reads the
        /// stored month.
        /// </summary>
        public void SetValues(string[] head, string[] body)
        {
            double value;
            for (int i = 0; i < head.Length; i++)
            {
                value = double.Parse(body[i], format);
                setValue(head[i], value);
            }
        }

        public void SetValue(string head, string body)
        {
            double value = double.Parse(body, format);
            setValue(head, value);
        }

        /// <summary>
        /// Returns the stored value as en-US text. Atm and Month come back as the integer behind
        /// the enum. An unknown head throws ArgumentException.
        /// </summary>
        public string GetValue(string head)
        {
            switch (head)
            {
                case ("I"):
                    return ampacity.ToString(format);
                case ("D"):
                    return conductor.Diameter.ToString(format);
                case ("Tc"):
                    return conductorTemperature.ToString(format);
                case ("Ta"):
                    return ambient.Temperature.ToString(format);
                case ("Vw"):
                    return ambient.WindSpeed.ToString(format);
                case ("Fi"):
                    return ambient.WindAngle.ToString(format);
                case ("He"):
                    return conductor.Elevation.ToString(format);
                case ("Eps"):
                    return conductor.Emissivity.ToString(format);
                case ("Atm"):
                    int atm = (int)ambient.Atmosphere;
                    return atm.ToString(format);
                case ("Alfa"):
                    return conductor.Absorptivity.ToString(format);
                case ("Lat"):
                    return conductor.Latitude.ToString(format);
                case ("Z1"):
                    return conductor.AzimuthOfLine.ToString(format);
                case ("Month"):
                    int month = (int)ambient.Month;
                    return month.ToString(format);
                case ("Day"):
                    int day = ambient.Day;
                    return day.ToString(format);
                case ("Hour"):
                    return ambient.Hour.ToString(format);
                case ("Tl"):
                    return conductor.TempLow.ToString(format);
                case ("Th"):
                    return conductor.TempHigh.ToString(format);
                case ("RTl"):
                    return conductor.ResisTempLow.ToString(format);
                case ("RTh"):
                    return conductor.ResisTempHigh.ToString(format);
            }
            throw new ArgumentException("head");
        }

        /// <summary>
        /// Also runs from the constructor, so a new helper starts from these defaults.
        /// </summary>
        public void ResetToDefault()
        {
            conductor = new ConductorParameters();
            ambient = new AmbientConditions();
            conductorTemperature = SteadyStateCalculator.DEFAULT_CONDUCTOR_TEMPERATURE;
            ampacity = SteadyStateCalculator.DEFAULT_CONDUCTOR_AMPACITY;
        }
      
        /// <summary>
        /// The result is returned but not stored. After an Ampacity run, GetValue("I") still gives
        /// the earlier input current.
        /// </summary>
        public double Calculate(CalculationType type)
        {
            switch (type)
            {
                case CalculationType.Ampacity:
                    return calculator.CalculateConductorAmpacity(conductorTemperature, conductor, ambient);

                case CalculationType.Temperature:
                    return calculator.CalculateConductorTemperature(ampacity, conductor, ambient);

                default:
                    throw new InvalidEnumArgumentException("type");
            }
        }

        /// <summary>
        /// A head not listed here is ignored, unlike GetValue, which throws for it.
        /// </summary>
        private void setValue(string head, double value)
        {
            switch (head)
            {
                case ("I"):
                    ampacity = value;
                    break;
                case ("D"):
                    conductor.Diameter = value;
                    break;
                case ("Tc"):
                    conductorTemperature = value;
                    break;
                case ("Ta"):
                    ambient.Temperature = value;
                    break;
                case ("Vw"):
                    ambient.WindSpeed = value;
                    break;
                case ("Fi"):
                    ambient.WindAngle = value;
                    break;
                case ("He"):
                    conductor.Elevation = value;
                    break;
                case ("Eps"):
                    conductor.Emissivity = value;
                    break;
                case ("Atm"):
                    // Only 0 and 1 are accepted as atmosphere values; anything else throws before
                    // any state changes.
                    if (value == 0 || value == 1)
                    {
                        ambient.Atmosphere = (AtmosphericClarity)value;
                    }
                    else
                    {
                        throw new ArgumentOutOfRangeException("Atm");
                    }
                    break;
                case ("Alfa"):
                    conductor.Absorptivity = value;
                    break;
                case ("Lat"):
                    conductor.Latitude = value;
                    break;
                case ("Z1"):
                    conductor.AzimuthOfLine = value;
                    break;
                case ("Month"):
                    // The double is converted to the enum by truncation, so 2.7 passes the range
                    // check and is stored as month 2.
                    if (value <= 12 && value >= 1)
                    {
                        ambient.Month = (Month)value;
                    }
                    else
                    {
                        throw new ArgumentOutOfRangeException("Month");
                    }
                    break;
                case ("Day"):
                    // Uses the month stored at this moment. With Month 2, Day 29 fails because 29
                    // is greater than 28. Changing Month later does not recheck a stored Day.
                    if (value <= getDaysInMonth(ambient.Month) && value >= 1)
                    {
                        // A fractional day is truncated: 15.9 is stored as 15.
                        ambient.Day = (int)value;
                    }
                    else
                    {
                        throw new ArgumentOutOfRangeException("Day");
                    }
                    break;
                case ("Hour"):
                    // Both ends are inclusive, so 0 and 24 are both accepted.
                    if (value <= 24 && value >= 0)
                    {
                        ambient.Hour = value;
                    }
                    else
                    {
                        throw new ArgumentOutOfRangeException("Hour");
                    }
                    break;
                case ("Tl"):
                    conductor.TempLow = value;
                    break;
                case ("Th"):
                    conductor.TempHigh = value;
                    break;
                case ("RTl"):
                    conductor.ResisTempLow = value;
                    break;
                case ("RTh"):
                    conductor.ResisTempHigh = value;
                    break;
            }
        }

        /// <summary>
        /// Gives a fixed day count for each of the twelve named months, with February always
        /// counted as 28. Any other enum value throws ArgumentException.
        /// </summary>
        private int getDaysInMonth(Month month)
        {
            int value = 0;
            switch (month)
            {
                case Month.January:
                    value = 31;
                    break;

                case Month.February:
                    value = 28;
                    break;

                case Month.March:
                    value = 31;
                    break;

                case Month.April:
                    value = 30;
                    break;

                case Month.May:
                    value = 31;
                    break;

                case Month.June:
                    value = 30;
                    break;

                case Month.July:
                    value = 31;
                    break;

                case Month.August:
                    value = 31;
                    break;

                case Month.September:
                    value = 30;
                    break;

                case Month.October:
                    value = 31;
                    break;

                case Month.November:
                    value = 30;
                    break;

                case Month.December:
                    value = 31;
                    break;

                default:
                    throw new ArgumentException("Month");
            }

            return value;
        }
    }
}
