// Stand-in for the IntegerUpDown of Xceed's Extended WPF Toolkit, which can't be had here.
// Only the members that WipeLess Erasure uses: a text box holding a whole number.
using System.Windows.Controls;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.xceed.com/wpf/xaml/toolkit", "Xceed.Wpf.Toolkit")]

namespace Xceed.Wpf.Toolkit
{
    public class IntegerUpDown : TextBox
    {
        private int? value;

        public int? Minimum { get; set; }

        public int? Maximum { get; set; }

        /// <summary>
        /// The number shown, held between Minimum and Maximum where they are set.
        /// </summary>
        public int? Value
        {
            // Plain property here; the toolkit's is a dependency property.
            get { return value; }
            set
            {
                this.value = value;
                Text = value.ToString();
            }
        }

        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            base.OnTextChanged(e);

            if (int.TryParse(Text, out int number))
            {
                if (Minimum.HasValue && number < Minimum.Value) number = Minimum.Value;
                if (Maximum.HasValue && number > Maximum.Value) number = Maximum.Value;
                value = number;
            }
        }
    }
}
