/*
 * Holds one resistor type's identifier and display text, both as strings.
 */
using System;

namespace Pelreria.Silverlight.Devices.Views
{
    public class ResistorTypeModel
    {
        public String ID { get; set; }

        public String Description { get; set; }
    }
}
