/*
 * Evaluates the separate terms of a conductor heat balance: resistance at a temperature,
 * convective and radiated heat loss, and solar heat gain. Each method keeps no state and builds
 * fresh convection or solar helper objects per call, reading geometry and surface values from
 * ConductorParameters and weather and time from AmbientConditions. The steady-state calculator
 * combines these terms, and only the solar gain is independent of conductor temperature.
 */
using System;
using System.Linq;

namespace IeeeStd738Library
{
    internal class CalculatorHelper
    {
        #region Methods

        /// <summary>
        /// Linearly interpolates between the conductor's two (temperature, resistance) points and
        /// extrapolates beyond them. With the defaults at 100: slope (8.688e-5 - 7.283e-5) / 50 =
        /// 2.81e-7 per degree, times 75 degrees above 25, gives 7.283e-5 + 2.1075e-5 = 9.3905e-5.
        /// Equal TempLow and TempHigh divide by zero.
        /// </summary>
        public double CalculateRessistanceAtDegree(double degree, ConductorParameters conductor)
        {
            double resistanceAtDegree = 0.0;
            resistanceAtDegree = conductor.ResisTempLow + (conductor.ResisTempHigh - conductor.ResisTempLow) / (conductor.TempHigh - conductor.TempLow) * (degree - conductor.TempLow);

            return resistanceAtDegree;
        }

        /// <summary>
        /// Computes air properties at the mean of conductor and air temperature, then keeps the
        /// larger of natural convection and direction-scaled forced convection.
        /// </summary>
        public double CalculateConvectionHeatLoss(double conductorTemperature, ConductorParameters conductor, AmbientConditions ambient)
        {
            double convectionHeatLoss = 0.0;
            double filmTemperature = 0.0, dynamicViscosityOfAir = 0.0, airDensity = 0.0, thermalConductivityOfAir = 0.0;
            double naturalConvectionHeatLossRate = 0.0, forcedConvectionHeatLossRate = 0.0;
            double windDirectionFactor = 0.0;

            ConvectionHeatLossHelper convectionHeatLossHelper = new ConvectionHeatLossHelper();

            filmTemperature = convectionHeatLossHelper.GetFilmTemperature(conductorTemperature, ambient.Temperature);
            dynamicViscosityOfAir = convectionHeatLossHelper.GetDynamicViscosityOfAir(filmTemperature);
            airDensity = convectionHeatLossHelper.GetAirDensity(conductor.Elevation, filmTemperature);
            thermalConductivityOfAir = convectionHeatLossHelper.GetThermalConductivityOfAir(filmTemperature);
            naturalConvectionHeatLossRate = convectionHeatLossHelper.GetNaturalConvectionHeatLossRate(airDensity, conductor.Diameter, conductorTemperature, ambient.Temperature);
            forcedConvectionHeatLossRate = convectionHeatLossHelper.GetForcedConvectionHeatLossRate(conductor.Diameter, airDensity, ambient.WindSpeed, dynamicViscosityOfAir, thermalConductivityOfAir, conductorTemperature, ambient.Temperature);
            windDirectionFactor = convectionHeatLossHelper.GetWindDirectionFactor(ambient.WindAngle);

            // The direction factor multiplies the forced convection only. When the conductor is
            // colder than the air, the negative forced rate wins and the loss is negative.
            convectionHeatLoss = Math.Max(naturalConvectionHeatLossRate, windDirectionFactor * forcedConvectionHeatLossRate);

            return convectionHeatLoss;
        }

        public double CalculateRadiatedHeatLoss(double conductorTemperature, ConductorParameters conductor, AmbientConditions ambient)
        {
            double radiatedHeatLoss = 0.0;
            // Temperatures are shifted to kelvin and divided by 100 before the fourth power.
            // Defaults at 100 with air at 40: 0.0178 x 28.1 x 0.5 x (3.73^4 - 3.13^4) = 0.2501 x
            // (193.57 - 95.98), about 24.4. A conductor colder than the air gives a negative loss.
            radiatedHeatLoss = 0.0178 * conductor.Diameter * conductor.Emissivity * (Math.Pow((conductorTemperature + 273.0) / 100.0, 4) - Math.Pow((ambient.Temperature + 273.0) / 100.0, 4));

            return radiatedHeatLoss;
        }

        public double CalculateSolarHeatGain(ConductorParameters conductor, AmbientConditions ambient)
        {
            double solarHeatGain = 0.0;
            int dayOfYear = 0;
            double hourAngle = 0.0;
            double solarDeclination = 0.0;
            double solarAzimuthVariable = 0.0;
            double solarAzimuthConstant = 0.0;
            double solarAzimuth = 0.0;
            double solarAltitude = 0.0;
            double totalHeatFlux = 0.0;
            double thetha = 0.0;
            double diameterInMeter = 0.0;
            SolarHeatGainHelper helper = new SolarHeatGainHelper();
            
            // Each step feeds the next: date and hour give declination and hour angle, these give
            // solar altitude and azimuth, altitude and elevation give the incident flux, and the
            // angle to the line axis scales it.
            dayOfYear = helper.GetDayOfYear(ambient.Month, ambient.Day);
            hourAngle = helper.GetHourAngle(ambient.Hour);
            solarDeclination = helper.GetSolarDeclination(dayOfYear);
            solarAzimuthVariable = helper.GetSolarAzimuthVariable(hourAngle, conductor.Latitude, solarDeclination);
            solarAzimuthConstant = helper.GetSolarAzimuthConstant(hourAngle, solarAzimuthVariable);
            solarAzimuth = helper.GetSolarAzimuth(solarAzimuthConstant, solarAzimuthVariable);
            solarAltitude = helper.GetSolarAltitude(conductor.Latitude, solarDeclination, hourAngle);
            totalHeatFlux = helper.GetTotalHeatFlux(ambient.Atmosphere, solarAltitude, conductor.Elevation);
            thetha = helper.GetTheta(solarAltitude, solarAzimuth, conductor.AzimuthOfLine);
            // Diameter is held in millimetres; only the solar term converts it to metres, while
            // convection and radiation use it as given.
            diameterInMeter = conductor.Diameter / 1000;
            solarHeatGain = conductor.Absorptivity * totalHeatFlux * Math.Sin(thetha) * diameterInMeter;

            return solarHeatGain;
        }

        #endregion
    }
}
