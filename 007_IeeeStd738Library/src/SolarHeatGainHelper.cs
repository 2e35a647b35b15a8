/*
 * Computes the sun's position and the resulting flux on a conductor from date, hour, latitude,
 * elevation and line azimuth. Angles travel in mixed units: hour angle and declination come back
 * in radians, while altitude and azimuth come back in degrees and GetTheta converts them again.
 * CalculateSolarHeatGain calls the methods in dependency order, and each depends only on its
 * arguments and the shared Converter.
 */
using System;

namespace IeeeStd738Library
{
    internal class SolarHeatGainHelper
    {
        private Converter converter;

        public SolarHeatGainHelper()
        {
            converter = new Converter();
        }

        /// <summary>
        /// Adds non-leap cumulative month lengths to the day of the month without checking the day;
        /// June 10 gives 151 + 10 = 161.
        /// </summary>
        public int GetDayOfYear(Month month, int day)
        {
            int daysToMonth = 0;
            switch (month)
            {
                case Month.January:
                    daysToMonth = 0;
                    break;

                case Month.February:
                    daysToMonth = 31;
                    break;

                case Month.March:
                    daysToMonth = 59;
                    break;

                case Month.April:
                    daysToMonth = 90;
                    break;

                case Month.May:
                    daysToMonth = 120;
                    break;

                case Month.June:
                    daysToMonth = 151;
                    break;

                case Month.July:
                    daysToMonth = 181;
                    break;

                case Month.August:
                    daysToMonth = 212;
                    break;

                case Month.September:
                    daysToMonth = 243;
                    break;

                case Month.October:
                    daysToMonth = 273;
                    break;

                case Month.November:
                    daysToMonth = 304;
                    break;

                case Month.December:
                    daysToMonth = 334;
                    break;

                default:
                    // Reached only for integers cast to Month outside 1 to 12.
                    throw new ArgumentException("Month");
            }

            return daysToMonth + day;
        }

        public double GetHourAngle(double hour)
        {
            double hourAngle = 0.0;

            // Fifteen degrees per hour from noon: hour 11 gives -15 degrees, about -0.2618
            // radians; negative means morning.
            hourAngle = converter.ToRadians((hour - 12) * 15);

            return hourAngle;
        }

        public double GetSolarDeclination(int dayOfYear)
        {
            double solarDeclination = 0.0, temp1 = 0.0;
            // Day 161: (284 + 161) / 365 x 360 = 438.9 degrees, whose sine 0.981 gives a
            // declination of about 23.0 degrees, returned in radians.
            temp1 = converter.ToRadians( (284 + dayOfYear) / 365.0 * 360.0);
            solarDeclination = converter.ToRadians(23.4583 * Math.Sin(temp1));

            return solarDeclination;
        }

        public double GetSolarAzimuthVariable(double hourAngle, double latitude, double solarDeclination)
        {
            double solarAzimuthVariable = 0.0;

            double latitudeRadians = converter.ToRadians(latitude);
            // A zero denominator gives an infinite value, which Atan maps to plus or minus 90
            // degrees.
            solarAzimuthVariable = Math.Sin(hourAngle) / (Math.Sin(latitudeRadians) * Math.Cos(hourAngle) - Math.Cos(latitudeRadians) * Math.Tan(solarDeclination));

            return solarAzimuthVariable;
        }

        public double GetSolarAzimuth(double solarAzimuthConstant, double solarAzimuthVariable)
        {
            double solarAzimuth = 0.0;
            double solarAzimuthVariableInDegrees = converter.ToDegrees(Math.Atan(solarAzimuthVariable));
            solarAzimuth = solarAzimuthConstant + solarAzimuthVariableInDegrees;

            return solarAzimuth;
        }

        /// <summary>
        /// Picks the quadrant Atan alone cannot: with latitude 30, June 10 and hour 11 the variable
        /// is about -2.25, so a morning with a negative value gives 180, and 180 + (-66.0) puts the
        /// sun at about 114 degrees.
        /// </summary>
        public double GetSolarAzimuthConstant(double hourAngle, double solarAzimuthVariable)
        {
            double solarAzimuthConstant = 0.0;

            if (hourAngle < 0) // Before noon
            {
                if (solarAzimuthVariable >= 0)
                {
                    solarAzimuthConstant = 0.0;
                }
                else
                {
                    solarAzimuthConstant = 180.0;
                }
            }
            else // Noon and after
            {
                if (solarAzimuthVariable >= 0)
                {
                    solarAzimuthConstant = 180.0;
                }
                else
                {
                    solarAzimuthConstant = 360.0;
                }
            }
            return solarAzimuthConstant;
        }

        public double GetSolarAltitude(double latitude, double solarDeclination, double hourAngle)
        {
            double solarAltitude = 0.0;
            double latitudeRadians = converter.ToRadians(latitude);
            // For the same case cos 30 x cos 23.0 x cos 15 + sin 30 x sin 23.0 is about 0.965,
            // giving an altitude near 74.9 degrees.
            solarAltitude = converter.ToDegrees( Math.Asin(Math.Cos(latitudeRadians) * Math.Cos(solarDeclination) * Math.Cos(hourAngle) + Math.Sin(latitudeRadians) * Math.Sin(solarDeclination)));

            return solarAltitude;
        }

        public double GetTotalHeatFlux(AtmosphericClarity atmosphere, double solarAltitude, double elevation)
        {
            double baseHeatFlux = 0.0;
            double elevationValue = 0.0;

            if (atmosphere == AtmosphericClarity.Clear)
            {
                // Polynomial in altitude expressed in degrees, one per clarity setting.
                baseHeatFlux = -42.2391 + 63.8044 * solarAltitude + -1.9220 * Math.Pow(solarAltitude, 2) + 3.46921 * Math.Pow(10.0, -2) * Math.Pow(solarAltitude, 3)
                    + -3.61118 * Math.Pow(10.0, -4) * Math.Pow(solarAltitude, 4) + 1.94318 * Math.Pow(10.0, -6) * Math.Pow(solarAltitude, 5)
                    + -4.07608 * Math.Pow(10.0, -9) * Math.Pow(solarAltitude, 6);
            }
            else if(atmosphere == AtmosphericClarity.Industrial)
            {
                baseHeatFlux = 53.1821 + 14.2110 * solarAltitude + 6.6138 * Math.Pow(10.0, -1) * Math.Pow(solarAltitude, 2) + -3.1658 * Math.Pow(10.0, -2) * Math.Pow(solarAltitude, 3)
                    + 5.4654 * Math.Pow(10.0, -4) * Math.Pow(solarAltitude, 4) + -4.3446 * Math.Pow(10.0, -6) * Math.Pow(solarAltitude, 5) + 1.3236 * Math.Pow(10.0, -8) * Math.Pow(solarAltitude, 6);
            }
            else
            {
                // Reached only for values cast to AtmosphericClarity outside its two members.
                throw new ArgumentException("Atm");
            }
            // Elevation correction; 100 gives 1 + 0.01148 - 0.00011, about 1.0114.
            elevationValue = 1.0 + 1.148 * Math.Pow(10.0, -4) * elevation + -1.108 * Math.Pow(10.0, -8) * Math.Pow(elevation, 2);

            return baseHeatFlux * elevationValue;
        }

        public double GetTheta(double solarAltitude, double solarAzimuth, double azimuthOfLine)
        {
            double thetha;
            // Result is in radians for the Math.Sin in the caller; at altitude 74.9, solar azimuth
            // 114 and line azimuth 90 it is acos(0.2605 x 0.9135), about 1.33.
            thetha = Math.Acos(Math.Cos(converter.ToRadians(solarAltitude)) * Math.Cos(converter.ToRadians(solarAzimuth) - converter.ToRadians(azimuthOfLine)));

            return thetha;
        }
    }
}
