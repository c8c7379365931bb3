/*
 * Plain data carriers: ResponseArgs reports an operation's outcome with optional IDs, and
 * LightComponent holds an ID, a description and free-form text fields.
 */
using System;

namespace Pelreria.Silverlight.Schedule
{
    public class ResponseArgs
    {
        public Boolean IsError { get; set; }

        public String Message { get; set; }

        public int? ID { get; set; }

        public int? OwnerID { get; set; }

        /// <summary>
        /// The defaults describe a success with an empty message and no IDs.
        /// </summary>
        public ResponseArgs()
        {
            IsError = false;
            Message = "";
            ID = null;
            OwnerID = null;
        }

    }

    public class LightComponent
    {
        public int ID { get; set; }

        public String Description { get; set; }

        public String GSI { get; set; }

        public String Info1 { get; set; }

        public String Info2 { get; set; }
    }

    
}
