namespace TelerikMvcApplication1.Models
{
    using System.ComponentModel.DataAnnotations;

    public class CommonValidations
    {
        public sealed class EmailFormatValidAttribute : RegularExpressionAttribute
        {
            /// <summary>
            /// Initializes a new instance of the <see cref="EmailFormatValidAttribute"/> class.
            /// </summary>
            public EmailFormatValidAttribute()
                : base(@"^[a-zA-Z][\w\.-]*[a-zA-Z0-9]@[a-zA-Z0-9][\w\.-]*[a-zA-Z0-9]\.[a-zA-Z][a-zA-Z\.]*[a-zA-Z]$")
            {
                this.ErrorMessage = "Email address not in valid format (name@domain.com)";
            }
        }

        public sealed class PhoneNumberValidAttribute : RegularExpressionAttribute
        {
            /// <summary>
            /// Initializes a new instance of the <see cref="PhoneNumberValidAttribute"/> class.
            /// </summary>
            public PhoneNumberValidAttribute()
                : base(@"^[01]?[- .]?(\([2-9]\d{2}\)|[2-9]\d{2})[- .]?\d{3}[- .]?\d{4}$")
            {
                this.ErrorMessage = "Phone number must be in the format 211-211-0000";
            }
        }
        public sealed class PayRollIdValidAttribute : RegularExpressionAttribute
        {

            /// <summary>
            /// Initializes a new instance of the <see cref="PayRollIdValidAttribute"/> class.
            /// </summary>
            public PayRollIdValidAttribute()
                : base(@"^\d{4}-\d{5}$")
            {
                this.ErrorMessage = "Payroll Id must be in the format 0000-00000";
            }
        }
    }
}
