/*
 * Multi-value converter that compares the first two bound integers using the operator text passed
 * as the binding parameter, and returns the result as a bool. If any value is unset or is not
 * exactly an int, or the operator is not recognised, it returns Binding.DoNothing so the target
 * keeps its current value.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Linq;
using System.Globalization;
using TriviaEngine.Abstract;

namespace TriviaEngine.Converters
{
    public class IntegerComparisonConverter : ConverterBase
    {
        public override object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // The type test is exact, so a boxed long or a double also leaves the target
            // unchanged.
            if (values.Contains(DependencyProperty.UnsetValue) || values.Any(v => v.GetType() != typeof(int)))
                return Binding.DoNothing;

            //  Get an operator provided in the binding statement.
            string _operator = parameter.ToString();

            //  Check the operator to determine what to return.
            switch (_operator)
            {
                // values[0] is the left operand. For example, values {3, 5} with "<" give true.
                // Any values after the second are ignored.
                case "<":
                    return (int)values[0] < (int)values[1];
                case ">":
                    return (int)values[0] > (int)values[1];
                case "<=":
                    return (int)values[0] <= (int)values[1];
                case ">=":
                    return (int)values[0] >= (int)values[1];
                case "==":
                    return (int)values[0] == (int)values[1];
                case "!=":
                    return (int)values[0] != (int)values[1];
                default:
                    return Binding.DoNothing;
            }
        }
    }
}
