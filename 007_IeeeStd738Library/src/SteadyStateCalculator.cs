/*
 * Solves the steady-state heat balance of a conductor in two directions: current from a given
 * temperature, and temperature from a given current. Both rely on CalculatorHelper for solar gain,
 * radiated and convective loss, and resistance, with the balance being current squared times
 * resistance plus solar gain equals convective plus radiated loss. The temperature solution uses a
 * secant iteration seeded with the conductor's two resistance reference temperatures.
 */
using System;

namespace IeeeStd738Library
{
    public class SteadyStateCalculator
    {
        #region Const

        public const double DEFAULT_CONDUCTOR_TEMPERATURE = 100.0;
        public const double DEFAULT_CONDUCTOR_AMPACITY = 992.4262;

        #endregion

        #region Field

        private CalculatorHelper helper;

        #endregion

        #region Constructor

        public SteadyStateCalculator()
        {
            helper = new CalculatorHelper();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Rearranges the balance to I = sqrt((convection + radiation - solar) / R); if the losses
        /// do not exceed the solar gain, the square root of a negative number gives NaN.
        /// </summary>
        public double CalculateConductorAmpacity(double conductorTemperature, ConductorParameters conductor, AmbientConditions ambient)
        {
            double conductorAmpacity = 0.0;
            double solarHeatGain = 0.0;
            double radiatedHeatLoss = 0.0;
            double convectionHeatLoss = 0.0;
            double resistanceAtTemp = 0.0;
            
            solarHeatGain = helper.CalculateSolarHeatGain(conductor, ambient);
            radiatedHeatLoss = helper.CalculateRadiatedHeatLoss(conductorTemperature, conductor, ambient);
            convectionHeatLoss = helper.CalculateConvectionHeatLoss(conductorTemperature, conductor, ambient);
            resistanceAtTemp = helper.CalculateRessistanceAtDegree(conductorTemperature, conductor);

            conductorAmpacity = Math.Sqrt((convectionHeatLoss + radiatedHeatLoss - solarHeatGain) / resistanceAtTemp);

            return conductorAmpacity;
        }

        public double CalculateConductorTemperature(double conductorAmpacity, ConductorParameters conductor, AmbientConditions ambient)
        {
            double conductorTemp = 0.0;
            double solarHeatGain = 0.0;
            double amperageSquared = 0.0;
            double tempLow = 0.0, tempHigh = 0.0;
            double resistanceAtTempHigh = 0.0, resistanceAtTempLow = 0.0;
            double radiatedHeatLossAtTempLow = 0.0, radiatedHeatLossAtTempHigh = 0.0;
            double convectionHeatLossAtTempLow = 0.0, convectionHeatLossAtTempHigh = 0.0;
            double functionAtTempLow = 0.0, functionAtTempHigh = 0.0;
            
            // Solar gain does not depend on conductor temperature, so it is computed once outside
            // the loop.
            solarHeatGain = helper.CalculateSolarHeatGain(conductor, ambient);

            amperageSquared = Math.Pow(conductorAmpacity, 2);

            // The first two estimates are the reference temperatures, whose resistances are known
            // directly without interpolation.
            tempLow = conductor.TempLow;
            tempHigh = conductor.TempHigh;
            resistanceAtTempLow = conductor.ResisTempLow;
            resistanceAtTempHigh = conductor.ResisTempHigh;

            radiatedHeatLossAtTempLow = helper.CalculateRadiatedHeatLoss(tempLow, conductor, ambient);
            radiatedHeatLossAtTempHigh = helper.CalculateRadiatedHeatLoss(tempHigh, conductor, ambient);
            convectionHeatLossAtTempLow = helper.CalculateConvectionHeatLoss(tempLow, conductor, ambient);
            convectionHeatLossAtTempHigh = helper.CalculateConvectionHeatLoss(tempHigh, conductor, ambient);

            functionAtTempLow = amperageSquared * resistanceAtTempLow + solarHeatGain - convectionHeatLossAtTempLow - radiatedHeatLossAtTempLow;
            functionAtTempHigh = amperageSquared * resistanceAtTempHigh + solarHeatGain - convectionHeatLossAtTempHigh - radiatedHeatLossAtTempHigh;
            
            // Secant step: the line through (tempLow, f low) and (tempHigh, f high) crosses zero
            // at this temperature; equal f values divide by zero.
            conductorTemp = tempHigh - functionAtTempHigh * (tempHigh - tempLow) / (functionAtTempHigh - functionAtTempLow);

            // The loop ends only once a new estimate lies within 0.005 degrees of the previous
            // one, so the result approximately inverts CalculateConductorAmpacity for the same
            // inputs.
            while (Math.Abs(conductorTemp - tempHigh) > 0.005)
            {
                // Shifts the pair so the older estimate is dropped and the newest becomes
                // tempHigh.
                tempLow = tempHigh;
                tempHigh = conductorTemp;
                resistanceAtTempLow = helper.CalculateRessistanceAtDegree(tempLow, conductor);
                resistanceAtTempHigh = helper.CalculateRessistanceAtDegree(tempHigh, conductor);
                radiatedHeatLossAtTempLow = helper.CalculateRadiatedHeatLoss(tempLow, conductor, ambient);
                radiatedHeatLossAtTempHigh = helper.CalculateRadiatedHeatLoss(tempHigh, conductor, ambient);
                convectionHeatLossAtTempLow = helper.CalculateConvectionHeatLoss(tempLow, conductor, ambient);
                convectionHeatLossAtTempHigh = helper.CalculateConvectionHeatLoss(tempHigh, conductor, ambient);

                functionAtTempLow = amperageSquared * resistanceAtTempLow + solarHeatGain - convectionHeatLossAtTempLow - radiatedHeatLossAtTempLow;
                functionAtTempHigh = amperageSquared * resistanceAtTempHigh + solarHeatGain - convectionHeatLossAtTempHigh - radiatedHeatLossAtTempHigh;

                conductorTemp = tempHigh - functionAtTempHigh * (tempHigh - tempLow) / (functionAtTempHigh - functionAtTempLow);
            }

            return conductorTemp;
        }
        #endregion
    }
}
