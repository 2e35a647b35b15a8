/*
 * Supplies the air-property and convection formulas that CalculateConvectionHeatLoss chains
 * together: film temperature first, then viscosity, density and conductivity evaluated at it, then
 * the natural and forced convection rates and the wind direction factor. Rates that come out NaN
 * are replaced by double.MinValue so that a Math.Max in the caller passes over them.
 */
using System;
using System.Linq;

namespace IeeeStd738Library
{
    class ConvectionHeatLossHelper
    {
        #region Fields

        private Converter converter;
        #endregion

        #region Constructor

        public ConvectionHeatLossHelper()
        {
            converter = new Converter();
        }
        #endregion

        #region

        public double GetFilmTemperature(double conductorTemperature, double ambientTemperature)
        {
            // Mean of conductor and air temperature; 100 and 40 give 70.
            return (conductorTemperature + ambientTemperature) / 2.0;
        }

        public double GetDynamicViscosityOfAir(double filmTemperature)
        {
            return (1.458 * Math.Pow(10.0, -6) * Math.Pow(filmTemperature + 273.0, 1.5)) / (filmTemperature + 383.4);
        }

        public double GetAirDensity(double elevation, double filmTemperature)
        {
            // Starts from 1.293, reduces it by a quadratic in elevation and divides by a linear
            // term in film temperature.
            return (1.293 - 1.525 * Math.Pow(10.0, -4) * elevation + 6.379 * Math.Pow(10.0, -9) * Math.Pow(elevation, 2)) / (1 + 0.00367 * filmTemperature);
        }

        public double GetThermalConductivityOfAir(double filmTemperature)
        {
            return 2.424 * Math.Pow(10.0, -2) + 7.477 * Math.Pow(10.0, -5) * filmTemperature - 4.407 * Math.Pow(10.0, -9) * Math.Pow(filmTemperature, 2);
        }

        public double GetForcedConvectionHeatLossRate(double diameter, double airDensity, double windSpeed, double dynamicViscosityOfAir, double thermalConductivityOfAir,
            double conductorTemperature, double ambientTemperature)
        {
            double convectionHeatLossRate1 = 0.0;
            double convectionHeatLossRate2 = 0.0;
            double convectionHeatLossRate = 0.0;
            // Both forced rates share the group diameter x density x wind speed / viscosity; a
            // negative group makes Math.Pow return NaN, and when both rates are valid the larger
            // is kept.
            convectionHeatLossRate1 = (1.01 + 0.0372 * Math.Pow((diameter * airDensity * windSpeed) / dynamicViscosityOfAir, 0.52)) * thermalConductivityOfAir * (conductorTemperature - ambientTemperature);
            convectionHeatLossRate2 = 0.0119 * Math.Pow((diameter * airDensity * windSpeed) / dynamicViscosityOfAir, 0.6) * thermalConductivityOfAir * (conductorTemperature - ambientTemperature);

            if (!double.IsNaN(convectionHeatLossRate1) && !double.IsNaN(convectionHeatLossRate2))
            {
                convectionHeatLossRate = Math.Max(convectionHeatLossRate1, convectionHeatLossRate2);
            }
            else if (double.IsNaN(convectionHeatLossRate1) && !double.IsNaN(convectionHeatLossRate2))
            {
                convectionHeatLossRate = convectionHeatLossRate2;
            }
            else if (!double.IsNaN(convectionHeatLossRate1) && double.IsNaN(convectionHeatLossRate2))
            {
                convectionHeatLossRate = convectionHeatLossRate1;
            }
            else
            {
                // Neither formula is usable, so the lowest double is returned and the caller's
                // Math.Max takes the natural rate instead.
                convectionHeatLossRate = double.MinValue;
            }

            return convectionHeatLossRate;
        }

        public double GetNaturalConvectionHeatLossRate(double airDensity, double diameter, double conductorTemperature, double ambientTemperature)
        {
            double convectionHeatLossRate = 0.0;
            // A negative temperature difference raised to the 1.25 power yields NaN, so a
            // conductor colder than the air gets double.MinValue here.
            convectionHeatLossRate = 0.0205 * Math.Pow(airDensity, 0.5) * Math.Pow(diameter, 0.75) * Math.Pow(conductorTemperature - ambientTemperature, 1.25);
            if (!double.IsNaN(convectionHeatLossRate))
            {
                return convectionHeatLossRate;
            }
            else
            {
                return (double.MinValue);
            }
        }

        public double GetWindDirectionFactor(double windAngle)
        {
            double windDirectionFactor = 0.0;
            double windAngleInRadians = converter.ToRadians(windAngle);
            // Angle 90 gives 1.194 - 0 - 0.194 + 0 = 1.0; angle 0 gives 1.194 - 1 + 0.194 + 0 =
            // 0.388, so wind along the line scales forced convection down.
            windDirectionFactor = 1.194 - Math.Cos(windAngleInRadians) + 0.194 * Math.Cos(2 * windAngleInRadians) + 0.368 * Math.Sin(2 * windAngleInRadians);
            return windDirectionFactor;
        }
        #endregion
    }
}
