/*
 * Computes steady-state conductor ampacity and temperature two ways: static calls taking every
 * input positionally, and an instance calculator given default-constructed parameter objects.
 * Nothing is printed, and the results stay in locals.
 */
namespace TestApp
{
    using System;

    using CalculationLibrary;
    using IeeeStd738Library;

    class Program
    {
        static void Main(string[] args)
        {
            //Test v1:
            double conductorAmpacity = SteadyStateCalculation.GetConductorThermalRating(100, 40, 28.1, 0.61, 90, 100, 0.5, CalculationLibrary.AtmosphericClarity.Clear, 0.5, 30, 90, CalculationLibrary.Month.June, 10, 11);
            // The current is the literal 992.4262, not the conductorAmpacity value computed above.
            double temperature = SteadyStateCalculation.GetConductorTemperature(992.4262, 40, 28.1, 0.61, 90, 100, 0.5, CalculationLibrary.AtmosphericClarity.Clear, 0.5, 30, 90, CalculationLibrary.Month.June, 10, 11);
            SteadyStateCalculator CoreCalculator = new SteadyStateCalculator();
            ConductorParameters conductorParameters = new ConductorParameters();
            AmbientConditions ambientConditions = new AmbientConditions();
            double ampacity = CoreCalculator.CalculateConductorAmpacity(100, conductorParameters, ambientConditions);
            // Again uses a literal current, 988.7273, rather than the ampacity variable.
            double temperature2 = CoreCalculator.CalculateConductorTemperature(988.7273, conductorParameters, ambientConditions);
            // Blocks until a key is pressed so the console stays open.
            Console.ReadKey();
        }
    }
}
