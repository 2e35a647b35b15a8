/*
 * Compares three rating libraries against known numbers and against each other. These are
 * CalculationLibrary's static API, its build under the "first" alias, and IeeeStd738Library's
 * SteadyStateCalculator. Most checks are round trips, where the rating at 100 °C fed back as a
 * current must return 100 °C. Other checks cover the heat balance of the full variants, agreement
 * across skies, hours and winds, refusal of undefined enum values, day of year and sun position.
 * The last check runs the console programs and requires exit code 0.
 */
extern alias first;
using System;
using System.Diagnostics;
using System.IO;
using IeeeStd738Library;
using Xunit;
using Atm1 = CalculationLibrary.AtmosphericClarity;
using Month1 = CalculationLibrary.Month;
using V1 = CalculationLibrary.SteadyStateCalculation;

namespace Tests
{
    /// <summary>
    /// The sample case of the parts: D 28.12, Ta 40, Vw 0.61, Fi 90, He 0, E 0.5, clear sky, Alfa
    /// 0.5, Lat 30, Z1 90, 10 June, 11 h.
    /// </summary>
    public class LibraryTests
    {
        [Fact]
        public void V1_003_SolvesTheSampleCaseBothWays()
        {
            // 100 °C gives about 992.43 A, and that current must give back 100 °C to two digits.
            double current = V1.GetConductorThermalRating(100, 40, 28.12, 0.61, 90, 0, 0.5, Atm1.Clear, 0.5, 30, 90, Month1.June, 10, 11);
            double temperature = V1.GetConductorTemperature(current, 40, 28.12, 0.61, 90, 0, 0.5, Atm1.Clear, 0.5, 30, 90, Month1.June, 10, 11);

            Assert.Equal(992.43, current, 2);
            Assert.Equal(100, temperature, 2);
        }

        [Fact]
        public void V1_003_FullVariantsReturnTheBalancedHeatTermsAndTheResult()
        {
            // Each full variant returns four numbers: three heat terms at indices 0 to 2, then the
            // result at index 3.
            double[] rating = V1.GetFullConductorThermalRating(100, 40, 28.12, 0.61, 90, 0, 0.5, Atm1.Clear, 0.5, 30, 90, Month1.June, 10, 11);
            double[] temperature = V1.GetFullConductorTemperature(1000, 40, 28.12, 0.61, 90, 0, 0.5, Atm1.Clear, 0.5, 30, 90, Month1.June, 10, 11);

            Assert.Equal(4, rating.Length);
            Assert.Equal(V1.GetConductorThermalRating(100, 40, 28.12, 0.61, 90, 0, 0.5, Atm1.Clear, 0.5, 30, 90, Month1.June, 10, 11), rating[3]);
            // I²R at 100 °C (resistance 0.000093905) plus the solar gain equals both losses.
            Assert.Equal(rating[0] + rating[1], rating[3] * rating[3] * 0.000093905 + rating[2], 6);
            Assert.Equal(4, temperature.Length);
            Assert.Equal(V1.GetConductorTemperature(1000, 40, 28.12, 0.61, 90, 0, 0.5, Atm1.Clear, 0.5, 30, 90, Month1.June, 10, 11), temperature[3]);
            // The solar term at index 2 is identical, although one run fixes 100 °C and the other
            // fixes 1000 A.
            Assert.Equal(rating[2], temperature[2]);
        }

        [Fact]
        public void V1_001_SolvesTheSampleCaseBothWays()
        {
            double current = first::CalculationLibrary.SteadyStateCalculation.GetConductorThermalRating(100, 40, 28.12, 0.61, 90, 0, 0.5, first::CalculationLibrary.AtmosphericClarity.Clear, 0.5, 30, 90, first::CalculationLibrary.Month.June, 10, 11);
            double temperature = first::CalculationLibrary.SteadyStateCalculation.GetConductorTemperature(current, 40, 28.12, 0.61, 90, 0, 0.5, first::CalculationLibrary.AtmosphericClarity.Clear, 0.5, 30, 90, first::CalculationLibrary.Month.June, 10, 11);
            double[] full = first::CalculationLibrary.SteadyStateCalculation.GetFullConductorTemperature(current, 40, 28.12, 0.61, 90, 0, 0.5, first::CalculationLibrary.AtmosphericClarity.Clear, 0.5, 30, 90, first::CalculationLibrary.Month.June, 10, 11);

            Assert.Equal(992.43, current, 2);
            Assert.Equal(100, temperature, 2);
            Assert.Equal(temperature, full[3]);
        }

        [Fact]
        public void V2_SolvesTheDefaultCaseBothWays()
        {
            SteadyStateCalculator calculator = new SteadyStateCalculator();

            // Default parameters give 988.73 A at 100 °C. The next test shows this equals V1 with
            // D 28.1 and He 100, not the sample's 28.12 and 0.
            double ampacity = calculator.CalculateConductorAmpacity(100, new ConductorParameters(), new AmbientConditions());
            double temperature = calculator.CalculateConductorTemperature(ampacity, new ConductorParameters(), new AmbientConditions());

            Assert.Equal(988.73, ampacity, 2);
            Assert.Equal(100, temperature, 2);
        }

        [Fact]
        public void TestApp_V1AndV2GiveTheSameAmpacityOnItsCase()
        {
            double v1 = V1.GetConductorThermalRating(100, 40, 28.1, 0.61, 90, 100, 0.5, Atm1.Clear, 0.5, 30, 90, Month1.June, 10, 11);
            double v2 = new SteadyStateCalculator().CalculateConductorAmpacity(100, new ConductorParameters(), new AmbientConditions());

            Assert.Equal(988.7273, v1, 4);
            Assert.Equal(v1, v2, 9);
        }

        [Theory]
        [InlineData(Atm1.Industrial, 11, 0.61)]
        [InlineData(Atm1.Clear, 15, 0.61)]
        [InlineData(Atm1.Clear, 11, 0)]
        public void V1AndV2AgreeForOtherSkiesHoursAndWinds(Atm1 atmosphere, double hour, double windSpeed)
        {
            // The arguments are Ta 40, wind speed, angle 90, sky, June, day 10 and hour. The sky
            // goes through int because the two libraries define separate enums with matching
            // values. Ampacity must agree to nine digits, but temperature only to two.
            AmbientConditions ambient = new AmbientConditions(40, windSpeed, 90, (AtmosphericClarity)(int)atmosphere, IeeeStd738Library.Month.June, 10, hour);
            SteadyStateCalculator calculator = new SteadyStateCalculator();

            Assert.Equal(V1.GetConductorThermalRating(100, 40, 28.1, windSpeed, 90, 100, 0.5, atmosphere, 0.5, 30, 90, Month1.June, 10, hour),
                calculator.CalculateConductorAmpacity(100, new ConductorParameters(), ambient), 9);
            Assert.Equal(V1.GetConductorTemperature(1000, 40, 28.1, windSpeed, 90, 100, 0.5, atmosphere, 0.5, 30, 90, Month1.June, 10, hour),
                calculator.CalculateConductorTemperature(1000, new ConductorParameters(), ambient), 2);
        }

        [Fact]
        public void WindAngleDoesNotScaleNaturalConvection()
        {
            // With no wind, natural convection carries the loss, so the rating at 0° equals the one at 90°.
            Assert.Equal(V1.GetConductorThermalRating(100, 40, 28.12, 0, 90, 0, 0.5, Atm1.Clear, 0.5, 30, 90, Month1.June, 10, 11),
                V1.GetConductorThermalRating(100, 40, 28.12, 0, 0, 0, 0.5, Atm1.Clear, 0.5, 30, 90, Month1.June, 10, 11), 9);
            Assert.Equal(first::CalculationLibrary.SteadyStateCalculation.GetConductorThermalRating(100, 40, 28.12, 0, 90, 0, 0.5, first::CalculationLibrary.AtmosphericClarity.Clear, 0.5, 30, 90, first::CalculationLibrary.Month.June, 10, 11),
                first::CalculationLibrary.SteadyStateCalculation.GetConductorThermalRating(100, 40, 28.12, 0, 0, 0, 0.5, first::CalculationLibrary.AtmosphericClarity.Clear, 0.5, 30, 90, first::CalculationLibrary.Month.June, 10, 11), 9);
            // The same wind-off check for the calculator, comparing its default wind angle with
            // 0°.
            SteadyStateCalculator calculator = new SteadyStateCalculator();
            Assert.Equal(calculator.CalculateConductorAmpacity(100, new ConductorParameters(), new AmbientConditions { WindSpeed = 0 }),
                calculator.CalculateConductorAmpacity(100, new ConductorParameters(), new AmbientConditions { WindSpeed = 0, WindAngle = 0 }), 9);
        }

        [Fact]
        public void UnknownAtmosphereOrMonthThrows()
        {
            // Value 2 is outside the sky values the other tests use, 0 and 1. Every API must throw
            // ArgumentException for it, and V1 must also throw for month 13.
            AmbientConditions ambient = new AmbientConditions { Atmosphere = (AtmosphericClarity)2 };

            Assert.Throws<ArgumentException>(() => V1.GetConductorThermalRating(100, 40, 28.12, 0.61, 90, 0, 0.5, (Atm1)2, 0.5, 30, 90, Month1.June, 10, 11));
            Assert.Throws<ArgumentException>(() => V1.GetConductorTemperature(1000, 40, 28.12, 0.61, 90, 0, 0.5, Atm1.Clear, 0.5, 30, 90, (Month1)13, 10, 11));
            Assert.Throws<ArgumentException>(() => new SteadyStateCalculator().CalculateConductorAmpacity(100, new ConductorParameters(), ambient));
        }

        [Theory]
        [InlineData(IeeeStd738Library.Month.January, 1, 1)]
        [InlineData(IeeeStd738Library.Month.March, 1, 60)]
        [InlineData(IeeeStd738Library.Month.June, 10, 161)]
        [InlineData(IeeeStd738Library.Month.December, 31, 365)]
        public void V2_DayOfYearFollowsANonLeapCalendar(IeeeStd738Library.Month month, int day, int dayOfYear)
        {
            // Day of year on a non-leap calendar: 1 March is 31 + 28 + 1 = 60, 10 June is 151 + 10
            // = 161, and 31 December is 365.
            Assert.Equal(dayOfYear, new SolarHeatGainHelper().GetDayOfYear(month, day));
        }

        [Fact]
        public void V2_SunPositionOfTheDefaultCase()
        {
            SolarHeatGainHelper helper = new SolarHeatGainHelper();

            // On day 161 the declination is about 23.02°. The hour angle at 11 h is (11 - 12) × 15
            // = -15°, both converted here from radians.
            Assert.Equal(23.02, helper.GetSolarDeclination(161) * 180 / Math.PI, 2);
            Assert.Equal(-15, helper.GetHourAngle(11) * 180 / Math.PI, 9);
        }

        [Theory]
        [InlineData("CalculationLibrary001.exe")]
        [InlineData("CalculationLibrary.exe")]
        [InlineData("TestApp.exe")]
        public void ConsoleProgramRunsBothSolversAndEndsOnAKey(string program)
        {
            // With its input redirected, Mono's Console.ReadKey does not wait; in a terminal it does.
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, program) + "\"")
            {
                UseShellExecute = false,
                RedirectStandardInput = true
            };
            using (Process process = Process.Start(start))
            {
                process.StandardInput.WriteLine("x");
                Assert.True(process.WaitForExit(10000));
                Assert.Equal(0, process.ExitCode);
            }
        }
    }
}
