/*
 * Picks a policy card's icon from its product name. Motor products get the motor image; anything
 * else gets the hospital image, including null or a value that is not a string. Converting back is
 * not supported.
 */
using System.Globalization;
using Callevex.Model.policy;

namespace Callevex.Converters
{
    /// <summary>
    /// Product_Nm to the icon of a policy card.
    /// </summary>
    public class ProducrConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return HealthPoliciesObj.IsMotorProduct(value as string) ? "MotorRiskMotor.png" : "hospitalNEW.png";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
