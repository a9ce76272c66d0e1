/*
 * Binding validation that accepts text only when it parses as an int; otherwise it returns a
 * German error message.
 */
using System.Globalization;
using System.Windows.Controls;

namespace Common.Validators
{
    public class StringToIntValidationRule : ValidationRule
    {
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            // Parses with the current culture and integer style, so "1.5" and values beyond the
            // Int32 range fail.
            if (!int.TryParse(value.ToString(), out _))
            {
                return new ValidationResult(false, "Bitte geben Sie einen gültigen ganzzahligen Wert ein.");
            }
            return new ValidationResult(true, null);
        }
    }
}
