/*
 * Counts down a minutes:seconds value once per second with a System.Timers.Timer and raises
 * CountdownEnd when it reaches zero. Toggle starts and pauses the timer and the Running flag
 * together. Each Elapsed calls tick, which decrements the time. When the time reaches 0:00 and
 * autoToggle is on, tick stops the timer and fires the event.
 */
using System;
using System.Timers;

namespace CountDown
{
    // A delegate type for hooking up change notifications.
    public delegate void CountdownEndHandler(object sender, CountdownEndEventArgs e);

    // Incorporates: 
    // TIMER
    // EVENTS
    //--- DELEGATES
    //--- CLASSES
    // METHODS
    // VB.NET like tostring
    public class CountDown
    {
        // Event objects
        public event CountdownEndHandler CountdownEnd;

        // Private member variables
        private System.Timers.Timer _tmrCountDown = new System.Timers.Timer();
        private bool _Running;
        private int minutes;
        private int seconds;

        // PROPS
        public bool Running
        {
            get { return _Running; }
        }

        public System.Timers.Timer tmrCountDown
        {
            get { return _tmrCountDown; }
        }
        private bool _autoToggle = true;
        public bool autoToggle
        {
            get { return _autoToggle; }
            set { _autoToggle = value; }
        }

        //////////////////////////////////////////////////////////////////////////
        // Methods
        public CountDown(string time) // Directly assigns member variables
        {
            // Parses "m:s", so "2:30" gives 2 minutes and 30 seconds, and a string without ':' has
            // no index 1 and throws.
            this.minutes = Convert.ToInt32(time.Split(':')[0]);
            this.seconds = Convert.ToInt32(time.Split(':')[1]);
            _tmrCountDown.Interval = 1000; // 1 second
            _tmrCountDown.Elapsed += new ElapsedEventHandler(tick);
        }

        /// <summary>
        /// With the defaults the countdown starts at 0:00, so the first tick after starting ends it
        /// at once.
        /// </summary>
        public CountDown(int minutes = 0, int seconds = 0)
        { // Directly assigns the private instance variables
            this.minutes = minutes;
            this.seconds = seconds;
            _tmrCountDown.Interval = 1000; // 1 second
            _tmrCountDown.Elapsed += new ElapsedEventHandler(tick);
        }

        /// <summary>
        /// Stops only this instance's timer and returns a new one, so the caller must keep the
        /// returned object. Event subscribers and Handler additions are not carried over.
        /// </summary>
        public CountDown Reset(string time)
        {
            _tmrCountDown.Stop();
            return new CountDown(time);
        }

        public override string ToString()
        {
            // Pads seconds to two digits, so 1 minute 5 seconds gives "1:05". tick compares this
            // text with "0:00".
            return minutes + ":" + (seconds > 9 ? seconds.ToString() : "0" + seconds.ToString());
        }

        public ElapsedEventHandler Handler
        {
            set
            {
                // Each set adds another handler rather than replacing one, and it runs on every
                // Elapsed alongside tick.
                _tmrCountDown.Elapsed += value;
            }
        }

        private void Decrement()
        {
            if (seconds > 0)
            {
                seconds--;
            }
            else if (minutes > 0)
            {
                // At zero seconds a minute is borrowed, e.g. 1:00 becomes 0:59; 0:00 stays.
                minutes--;
                seconds = 59;
            }
        }

        public void Toggle()
        {
            _Running = !_Running;
            // Flipping Enabled pauses or resumes without resetting the remaining time.
            _tmrCountDown.Enabled = !_tmrCountDown.Enabled;
        }

        private void tick(object sender, ElapsedEventArgs e)
        {
            Decrement();
            // With autoToggle off, the timer keeps ticking at 0:00 and the event is never raised.
            if (this.ToString() == "0:00" && autoToggle)
            {
                Toggle();
                // This is where the event is raised.
                CountdownEndHandler handler = CountdownEnd;
                if (handler != null)
                {
                    handler(this, new CountdownEndEventArgs("Countdown ended. Firing event."));
                }
            }
        }
    }

}
