using System;

namespace CountDown

{
    // Create EventArgs class
    public class CountdownEndEventArgs : EventArgs
    {

        private string _EventInfo;
        /// <summary>
        /// Read-only, so the text set at construction reaches every listener of the end
        /// notification unchanged.
        /// </summary>
        public string EventInfo
        {
            get { return _EventInfo; }
        }

        // This is a datatype for storing information about the event
        public CountdownEndEventArgs(string info)
        {
            _EventInfo = info;
        }

    }
}
