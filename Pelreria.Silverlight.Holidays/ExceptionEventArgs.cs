using System;

namespace Pelreria.Silverlight.Holidays
{
    /// <summary>
    /// An error of a service call. In this namespace because System.Windows.Media, which MainPage
    /// also imports, has a class of the same name.
    /// </summary>
    public class ExceptionEventArgs : EventArgs
    {
        public ExceptionEventArgs(Exception exception) { Exception = exception; }

        public Exception Exception { get; private set; }
    }
}
