/*
 * Carries the weather and time-of-day inputs the heat calculations read: air temperature, wind
 * speed and angle, atmosphere clarity, and the month, day and hour that fix the sun's position.
 * Every property is a plain get/set with no range checks, so callers must supply sensible values.
 */
namespace IeeeStd738Library
{
    public class AmbientConditions
    {
        #region Fields

        /// <summary>
        /// Air temperature in degrees Celsius, since the radiation formula adds 273 to it.
        /// </summary>
        private double _temperature;
        private double _windSpeed;
        /// <summary>
        /// Degrees; converted to radians for the wind direction factor, where 90 gives a factor of
        /// exactly 1.
        /// </summary>
        private double _windAngle;
        private AtmosphericClarity _atmosphere;
        private Month _month;
        private int _day;
        /// <summary>
        /// Local time as decimal hours on a 24-hour clock; 12.0 is solar noon and gives a zero hour
        /// angle.
        /// </summary>
        private double _hour;

        #endregion

        #region Property

        public double Temperature
        {
            get { return _temperature; }
            set { _temperature = value; }
        }

        public double WindSpeed
        {
            get { return _windSpeed; }
            set { _windSpeed = value; }
        }

        public double WindAngle
        {
            get { return _windAngle; }
            set { _windAngle = value; }
        }

        public AtmosphericClarity Atmosphere
        {
            get { return _atmosphere; }
            set { _atmosphere = value; }
        }

        public Month Month
        {
            get { return _month; }
            set { _month = value; }
        }

        public int Day
        {
            get { return _day; }
            set { _day = value; }
        }

        public double Hour
        {
            get { return _hour; }
            set { _hour = value; }
        } 

        #endregion

        #region Constructor

        public AmbientConditions()
        {
            Temperature = 40.0;
            WindSpeed = 0.61;
            WindAngle = 90.0;
            Atmosphere = AtmosphericClarity.Clear;
            Month = Month.June;
            Day = 10;
            Hour = 11.0;
        }

        public AmbientConditions(double temperature, double windSpeed, double windAngle, AtmosphericClarity atmosphere, Month month, int day, double hour)
        {
            Temperature = temperature;
            WindSpeed = windSpeed;
            WindAngle = windAngle;
            Atmosphere = atmosphere;
            Month = month;
            Day = day;
            Hour = hour;
        }
        #endregion
    }
}
