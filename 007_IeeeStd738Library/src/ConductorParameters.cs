/*
 * Describes the conductor and its site: diameter, two reference points of resistance against
 * temperature, surface absorptivity and emissivity, elevation, latitude and line azimuth. The
 * parameterless constructor supplies a sample conductor, and no property is validated.
 */
using System;

namespace IeeeStd738Library
{
    public class ConductorParameters
    {
        #region Fields

        /// <summary>
        /// Millimetres; the solar gain divides it by 1000, while convection and radiation use it
        /// directly.
        /// </summary>
        private double _diameter;
        /// <summary>
        /// TempLow/ResisTempLow and TempHigh/ResisTempHigh are the two points the resistance
        /// interpolation passes through, and CalculateConductorTemperature uses the two
        /// temperatures as its first secant estimates, so they must differ.
        /// </summary>
        private double _tempLow;
        private double _resisTempLow;
        private double _tempHigh;
        private double _resisTempHigh;
        /// <summary>
        /// Multiplies the solar heat gain; Emissivity likewise scales the radiated loss.
        /// </summary>
        private double _absorptivity;
        private double _emissivity;
        /// <summary>
        /// Lowers air density in the convection formulas and raises solar flux through the
        /// elevation factor.
        /// </summary>
        private double _elevation;
	    /// <summary>
	    /// Degrees; converted to radians for the solar altitude and azimuth formulas.
	    /// </summary>
	    private double _latitude;
        /// <summary>
        /// Degrees, compared with the solar azimuth to find the angle of incidence on the line.
        /// </summary>
        private double _azimuthOfLine;

        #endregion

        #region Property

        public double Diameter
        {
            get { return _diameter; }
            set { _diameter = value; }
        }

        public double TempLow
        {
            get { return _tempLow; }
            set { _tempLow = value; }
        }

        public double ResisTempLow
        {
            get { return _resisTempLow; }
            set { _resisTempLow = value; }
        }

        public double TempHigh
        {
            get { return _tempHigh; }
            set { _tempHigh = value; }
        }

        public double ResisTempHigh
        {
            get { return _resisTempHigh; }
            set { _resisTempHigh = value; }
        }

        public double Absorptivity
        {
            get { return _absorptivity; }
            set { _absorptivity = value; }
        }

        public double Emissivity
        {
            get { return _emissivity; }
            set { _emissivity = value; }
        }

        public double Elevation
        {
            get { return _elevation; }
            set { _elevation = value; }
        }

	    public double Latitude
	    {
		    get { return _latitude;}
		    set { _latitude = value;}
	    }

        public double AzimuthOfLine
        {
            get { return _azimuthOfLine; }
            set { _azimuthOfLine = value; }
        } 

        #endregion

        #region Constructor

        public ConductorParameters()
        {
            Diameter = 28.1;
            TempLow = 25.0;
            // Resistance values at 25 and 75 degrees; interpolating them at 100 gives about
            // 9.39e-5.
            ResisTempLow = 7.283 * Math.Pow(10.0, -5);
            TempHigh = 75.0;
            ResisTempHigh = 8.688 * Math.Pow(10.0, -5);
            Absorptivity = 0.5;
            Emissivity = 0.5;
            Elevation = 100.0;
            Latitude = 30.0;
            AzimuthOfLine = 90.0;
        }

        public ConductorParameters(double diameter, double tempLow, double resisTempLow, double tempHigh, double resisTempHigh, 
            double absorptivity, double emissivity, double eleveation, double latitude, double azimuthOfLine)
        {
            Diameter = diameter;
            TempLow = tempLow;
            ResisTempLow = resisTempLow;
            TempHigh = tempHigh;
            ResisTempHigh = resisTempHigh;
            Absorptivity = absorptivity;
            Emissivity = emissivity;
            Elevation = eleveation;
            Latitude = latitude;
            AzimuthOfLine = azimuthOfLine;
        } 
        #endregion
    }
}
