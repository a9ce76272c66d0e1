/*
 * Binding validation that accepts text only when it parses as a double under invariant culture;
 * otherwise it returns a German error message.
 */
using System.Globalization;
using System.Windows.Controls;

namespace Common.Validators
{
    public class StringToDoubleValidationRule : ValidationRule
    {
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            // NumberStyles.Any permits the invariant comma group separator, so "1,5" passes as 15.
            if (!double.TryParse(value.ToString(), NumberStyles.Any, CultureInfo.InvariantCulture, out _))
            {
                return new ValidationResult(false, "Bitte geben Sie einen gültigen Wert ein.");
            }
            return new ValidationResult(true, null);
        }
    }
}
