using System;

namespace WebStation
{
    /// <summary>
    /// An error of the site itself; Global sends it to the error page as errorID 101.
    /// </summary>
    public class WebStationException : Exception
    {
    }

    /// <summary>
    /// An error of a Silverlight front end that the site hosts; Global sends it to the error page
    /// as errorID 102.
    /// </summary>
    public class WebStationSilverlightException : Exception
    {
    }
}
