/*
 * Builds a list of all named WPF colors by reading the public properties of Colors through
 * reflection, and supplies a binding converter that turns a Color into a SolidColorBrush.
 */
using System;
using System.Collections.Generic;
using System.Windows.Media;
using System.Windows.Data;

namespace DropDownCustomColorPicker
{
    class CustomColors
    {
        public List<Color> SelectableColors 
        {
            get { return _SelectableColors; }
            set { _SelectableColors = value; }
        }
        private List<Color> _SelectableColors = null;

        public CustomColors()
        {
            _SelectableColors = new List<Color>();
            Type type = typeof(System.Windows.Media.Colors);
            System.Reflection.PropertyInfo[] properties = type.GetProperties();
            foreach (System.Reflection.PropertyInfo info in properties)
            {
                // Each property name, such as "Red", is parsed back into its Color value by
                // ColorConverter.
                _SelectableColors.Add((Color)ColorConverter.ConvertFromString(info.Name));
            }
        }
    }

    [ValueConversion(typeof(Color), typeof(System.Windows.Media.Brush))]
    public class ColorToSolidColorBrushConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The value is cast directly, so a non-Color value throws.
            return new SolidColorBrush((Color)value);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Only one-way bindings work; converting back throws.
            throw new NotImplementedException();
        }
    }
}
