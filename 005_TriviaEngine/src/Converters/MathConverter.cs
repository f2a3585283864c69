using System;
using System.Globalization;
using System.Linq;
using System.Windows;

using TriviaEngine.Abstract;

namespace TriviaEngine.Converters
{
    /// <summary>
    /// Very simple math converter.  Can take into account order of a single operator:
    /// 
    ///     A * B (where B is the parameter)
    ///  
    /// If you want to change the order of calculation (E.g., 1 - A) you can specify the
    /// parameter for the operator first (double and followed by an operator).
    /// 
    ///     B - A
    /// 
    /// Where B is a constant, followed by the operator which is then followed by the rest of the formula.
    /// A parameter of a single character negates the value.
    /// </summary>
    public class MathConverter : ConverterBase
    {
        /// <summary>
        /// The operator characters the parameter is scanned for. Trim also strips them from both
        /// ends of the constant, so the constant itself cannot carry a sign.
        /// </summary>
        private static readonly char[] operators = { '*', '/', '+', '-', '%' };

        /// <summary>
        /// Performs open mathematical expressions and returns result.
        /// </summary>
        /// <param name="value">Containing the input value</param>
        /// <param name="targetType">Casting value type</param>
        /// <param name="parameter">Containing a statement in some of the formats as explained above in the class doc.</param>
        /// <param name="culture">Unused</param>
        /// <returns>Result converted to the target type if the expression is valid, otherwise UnsetValue.</returns>
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null parameter passes the value through unchanged. A one-character parameter
            // requires the value to be a boxed double, because it is cast directly.
            if (parameter == null)
                return value;

            // Single-character parameter negates the value
            if (((string)parameter).Length == 1)
                return System.Convert.ChangeType(((double)value) * -1, targetType);

            // Get operator flag (left or right handed)
            bool isLeftOperated = operators.Contains(((string)parameter).ToCharArray()[0]);

            // Parse value
            double parsedParameter = double.Parse(((string)parameter).Trim(operators));

            // Try parsing the expression
            Char op = ((string)parameter)
                  .ToCharArray()
                  .First(c => operators.Contains(c));

            // ChangeType lets int or other IConvertible inputs take part, not only doubles.
            double dblValue = (double)System.Convert.ChangeType(value, typeof(double));
            double result;

            // An operator-first parameter puts the value on the left, for example "/4" with 10
            // gives 2.5. A constant-first parameter puts the value on the right, for example "1-"
            // with 0.25 gives 0.75.
            switch (op)
            {
                case '%':
                    result = isLeftOperated ? dblValue % parsedParameter : parsedParameter % dblValue;
                    break;

                case '*':
                    result = isLeftOperated ? dblValue * parsedParameter : parsedParameter * dblValue;
                    break;

                case '/':
                    result = isLeftOperated ? dblValue / parsedParameter : parsedParameter / dblValue;
                    break;

                case '+':
                    result = isLeftOperated ? dblValue + parsedParameter : parsedParameter + dblValue;
                    break;

                case '-':
                    result = isLeftOperated ? dblValue - parsedParameter : parsedParameter - dblValue;
                    break;

                default:
                    return DependencyProperty.UnsetValue;

            }

            // Converting to an integral target rounds half to even, so 2.5 becomes 2.
            return System.Convert.ChangeType(result, targetType);
        }

        public override object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (parameter == null)
                return value;

            // Single-character parameter negates the value
            if (((string)parameter).Length == 1)
                return System.Convert.ChangeType(((double)value) * -1, targetType);

            // Get operator flag (left or right handed)
            bool isLeftOperated = operators.Contains(((string)parameter).ToCharArray()[0]);

            // Parse value
            double parsedParameter = double.Parse(((string)parameter).Trim(operators));

            // Try parsing the expression
            Char op = ((string)parameter)
                  .ToCharArray()
                  .First(c => operators.Contains(c));

            double dblValue = (double)System.Convert.ChangeType(value, typeof(double));
            double result;

            // Each case solves the forward expression for the value, so "*2" turns 10 back into 5,
            // and "1-" turns 0.75 back into 0.25.
            switch (op)
            {
                case '*':
                    result = dblValue / parsedParameter;
                    break;

                case '/':
                    result = isLeftOperated ? dblValue * parsedParameter : parsedParameter / dblValue;
                    break;

                case '+':
                    result = dblValue - parsedParameter;
                    break;

                case '-':
                    result = isLeftOperated ? dblValue + parsedParameter : parsedParameter - dblValue;
                    break;

                // '%' has no inverse, so it lands here and the binding gets UnsetValue.
                default:
                    return DependencyProperty.UnsetValue;

            }

            return System.Convert.ChangeType(result, targetType);
        }
    }
}
