using System;
using System.Xml.Serialization;

namespace GarneBex.Serialize
{
    #region Time
    [Serializable]
    public class Time
    {
        #region Fields
        protected internal TimeSpan startingTime;
        protected internal TimeSpan elapsedTime;
        protected internal TimeSpan totalTime;
        protected internal TimeSpan partialTime;
        #endregion
        #region Constructors
        /// <summary>
        /// Default constructor
        /// </summary>
        public Time()
        { ; }
        /// <summary>
        /// Copy constructor
        /// </summary>
        public Time(Time clone)
        {
            this.StartTime = clone.StartTime;
            this.TotalTime = clone.TotalTime;
            this.elapsedTime = clone.elapsedTime;
            this.partialTime = clone.partialTime;
        }
        #endregion
        #region Properties
        /// <summary>
        /// Entire time evolution
        /// </summary>
        [XmlElement("TotalTime", IsNullable = false)]
        public TimeSpan TotalTime
        {
            get { return this.totalTime; }
            set { this.totalTime = value; }
        }
        /// <summary>
        /// Time evolution start, counted from the start of the calendar so that it keeps the date
        /// </summary>
        [XmlElement("StartTime", IsNullable = false)]
        public TimeSpan StartTime
        {
            get { return this.startingTime; }
            set { this.startingTime = value; }
        }
        #endregion
        #region Methods
        /// <summary>
        /// Return the current system time.
        /// </summary>
        /// <returns>The current system time.</returns>
        public string GetTime()
        {
            DateTime day = DateTime.Now;
            return day.TimeOfDay.ToString();
        }
        /// <summary>
        /// Start timer for evolution.
        /// </summary>
        public void Start()
        {
            DateTime day = DateTime.Now;
            this.StartTime = new TimeSpan(day.Ticks);
        }
        /// <summary>
        /// Stop timer for evolution.
        /// </summary>
        public void Stop()
        {
            DateTime day = DateTime.Now;
            this.TotalTime = new TimeSpan(day.Ticks) - this.StartTime;
        }
        /// <summary>
        /// Compute the partial time: since Start at the first call, since the previous call later.
        /// </summary>
        /// <returns>The partial time.</returns>
        public TimeSpan ElapsedTime()
        {
            DateTime day = DateTime.Now;
            if (this.partialTime == TimeSpan.Zero)
            {
                this.partialTime = new TimeSpan(day.Ticks);
                this.elapsedTime = this.partialTime - this.StartTime;
            }
            else
            {
                TimeSpan difference = this.partialTime;
                this.partialTime = new TimeSpan(day.Ticks);
                this.elapsedTime = this.partialTime - difference;
            }
            return this.elapsedTime;
        }
        #endregion
    }
    #endregion
}
