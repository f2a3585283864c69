using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace TriviaEngine.Abstract
{
    /// <summary>
    /// Base of the value and multi-value converters: each overrides the directions it supports;
    /// the others leave the target (or the source) unchanged.
    /// </summary>
    public abstract class ConverterBase : IValueConverter, IMultiValueConverter
    {
        public virtual object Convert(object value, Type targetType, object parameter, CultureInfo culture) => DependencyProperty.UnsetValue;

        public virtual object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => Binding.DoNothing;

        public virtual object Convert(object[] values, Type targetType, object parameter, CultureInfo culture) => DependencyProperty.UnsetValue;

        public virtual object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture) => null;
    }
}
