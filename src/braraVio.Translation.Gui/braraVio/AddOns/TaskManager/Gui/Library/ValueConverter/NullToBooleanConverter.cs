/*
 * A one-way converter that gives true for any non-null value and false for null. It ignores the
 * target type, parameter and culture, and converting back always throws.
 */
using System;
using System.Windows.Data;
using System.Globalization;

namespace braraVio.AddOns.TaskManager.Gui.Library.ValueConverter
{
    internal sealed class NullToBooleanConverter : IValueConverter
    {

        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return !(value == null);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
