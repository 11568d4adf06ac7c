using System;
using System.Windows.Controls;
using System.Windows.Media;

namespace DropDownCustomColorPicker
{
    /// <summary>
    /// A caption and a drop-down of all the colours of CustomColors.
    /// </summary>
    public partial class CustomColorPicker : UserControl
    {
        /// <summary>
        /// Raised with the colour the user picks, not for the colour that SetColor shows.
        /// </summary>
        public event Action<Color> SelectedColorChanged;

        private bool _Setting = false;

        public CustomColorPicker()
        {
            InitializeComponent();
            cmbColors.ItemsSource = new CustomColors().SelectableColors;
        }

        public void TextValue(string טקסט)
        {
            txtCaption.Text = טקסט;
        }

        /// <summary>
        /// Selects the colour of the brush; a colour that is not in the list leaves no selection.
        /// </summary>
        public void SetColor(SolidColorBrush צבע)
        {
            _Setting = true;
            cmbColors.SelectedItem = צבע.Color;
            _Setting = false;
        }

        private void cmbColors_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!_Setting && cmbColors.SelectedItem is Color צבע)
                SelectedColorChanged?.Invoke(צבע);
        }
    }
}
