/*
 * Edits one ScheduleInterval, taken from the DataContext, through begin and end masked text boxes
 * and a range slider. Once the control is loaded, editing is locked when the schedule right lacks
 * Write or the interval is marked all-valid. Input that fails the digit check is rejected while it
 * is typed. When either box loses focus, the pair is checked and adjusted, and the interval raises
 * an "interval" change notification so its bindings refresh.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Telerik.Windows.Controls;
using Pelreria.Silverlight.Common;
using System.Text.RegularExpressions;

namespace Pelreria.Silverlight.Schedule
{
    public partial class SchedulesInterval : UserControl
    {
        #region Constants

        /// <summary>
        /// Length of a complete masked time: four digits plus the separator.
        /// </summary>
        const int TIME_LENGTH = 5;
        const string TIME_SEPERATOR = ":";
        const string TIME_MIN_VALUE_AS_STRING = "0000";
        /// <summary>
        /// Bounds for the numeric value, in which the digits are read as one number, so 09:30 is
        /// 930.
        /// </summary>
        const string TIME_MAX_VALUE_AS_STRING = "2400";
        const int TIME_MIN_VALUE = 0;
        const int TIME_MAX_VALUE = 2400;

        #endregion


        public ScheduleInterval CurrentInterval { get { return DataContext as ScheduleInterval; } }

        private string CurrentBeginValue { get; set; }

        private string CurrentEndValue { get; set; }

        public AccessExtendedRights? ScheduleRight { get { return ((App)App.Current).ScheduleRight; } }

        /// <summary>
        /// Reads ScheduleRight.Value directly, so it relies on the ScheduleRight init parameter
        /// being present.
        /// </summary>
        public Boolean IsReadOnly { get { return ! ScheduleRight.Value.HasFlag(AccessExtendedRights.Write); } }

        public SchedulesInterval()
        {
            InitializeComponent();

            this.Loaded += new RoutedEventHandler(SchedulesInterval_Loaded);
        }

        void SchedulesInterval_Loaded(object sender, RoutedEventArgs e)
        {
            InitializeFromRights();
        }

        private void InitializeFromRights()
        {
            // Relies on CurrentInterval already being set when the control raises Loaded.
            txtBegin.IsReadOnly = IsReadOnly || CurrentInterval.IsAllValid;
            txtEnd.IsReadOnly = IsReadOnly || CurrentInterval.IsAllValid;
            sliderInterval.IsEnabled = !IsReadOnly && !CurrentInterval.IsAllValid;
        }

        /// <summary>
        /// Returns false only when either box fails the digit check or has a null value. A partly
        /// typed time shorter than five characters passes unchanged. Otherwise out-of-range values
        /// are clamped, and an end earlier than the begin is moved up to it.
        /// </summary>
        private bool ValidateAndAjustTimeInterval()
        {
            if (!IsValidValue(txtBegin.MaskedText.ToString()) || !IsValidValue(txtEnd.MaskedText.ToString()))
            {
                return false;
            }

            if (txtBegin.MaskedText.ToString().Length == TIME_LENGTH && txtEnd.MaskedText.ToString().Length == TIME_LENGTH)
            {
                if (txtBegin.Value == null || txtEnd.Value == null)
                {
                    return false;
                }

                int end = int.Parse(txtEnd.Value.ToString());
                int begin = int.Parse(txtBegin.Value.ToString());

                // A begin above 2400 resets to the start of the day, while an end above 2400 is
                // capped at 2400. For example, begin 2500 becomes 0000 and end 2600 becomes 2400.
                if (begin > TIME_MAX_VALUE)
                {
                    txtBegin.Value = TIME_MIN_VALUE_AS_STRING;
                    begin = TIME_MIN_VALUE;
                }

                if (end > TIME_MAX_VALUE)
                {
                    txtEnd.Value = TIME_MAX_VALUE_AS_STRING;
                    end = TIME_MAX_VALUE;
                }

                // Example: with begin 1500 and end 0900, the begin text is copied into the end box
                // and the slider's selection start moves to 1500. The method still returns true.
                if (begin > end)
                {
                    txtEnd.MaskedText = txtBegin.MaskedText;
                    sliderInterval.SelectionStart = double.Parse(txtBegin.Value.ToString());
                }
                else
                {
                    return true;
                }
            }

            return true;
        }

        private bool IsValidValue(string value)
        {
            bool result = false;

            // The separator is removed so only the typed characters remain. An empty result fails,
            // because the pattern needs at least one character.
            value = value.Replace(TIME_SEPERATOR, "");

            Regex regex = new Regex(@"^(\d|0-9])+$");

            result = regex.IsMatch(value);

            return result;
        }

        private void txtBegin_ValueChanging(object sender, RadMaskedTextBoxValueChangingEventArgs e)
        {
            // Marking the event handled cancels the change, so text that fails the digit check
            // never reaches the box.
            e.Handled = !IsValidValue(e.NewValue.ToString());
        }

        private void txtEnd_ValueChanging(object sender, RadMaskedTextBoxValueChangingEventArgs e)
        {
            e.Handled = !IsValidValue(e.NewValue.ToString());
        }

        private void txtBegin_LostFocus(object sender, RoutedEventArgs e)
        {
            // Only a value that passed validation is kept, and the notification lets bindings on
            // the interval pick up the new times.
            if (ValidateAndAjustTimeInterval())
            {
                CurrentBeginValue = txtBegin.MaskedText;
                CurrentInterval.OnPropertyChanged("interval");
            }
        }

        private void txtEnd_LostFocus(object sender, RoutedEventArgs e)
        {
            if (ValidateAndAjustTimeInterval())
            {
                CurrentEndValue = txtEnd.MaskedText;
                CurrentInterval.OnPropertyChanged("interval");
            }
        }

    }
}
