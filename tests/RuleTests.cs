/*
 * Checks two rules without a running site. GetUserName keeps only the part of the signed-in name
 * after any domain prefix; a fake HTTP context supplies just the user for this. Each format
 * attribute in CommonValidations accepts a well-formed sample and rejects a near miss.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Security.Principal;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using TelerikMvcApplication1.Controllers;
using TelerikMvcApplication1.Models;
using Xunit;

namespace TelerikMvcApplication1.Tests
{
    public class RuleTests
    {
        private class SignedInContext : HttpContextBase
        {
            private readonly IPrincipal user;

            public SignedInContext(string name)
            {
                user = new GenericPrincipal(new GenericIdentity(name), null);
            }

            public override IPrincipal User
            {
                get { return user; }
                // The setter ignores assignments, so every read returns the principal given to the
                // constructor.
                set { }
            }
        }

        [Theory]
        [InlineData(@"CORP\jdoe", "jdoe")]
        [InlineData("jdoe", "jdoe")]
        public void GetUserNameStripsTheDomain(string signedIn, string expected)
        {
            var controller = new HomeController();
            // The ControllerContext over the fake context is what lets the controller read User.
            // Only User is overridden, so any other HttpContextBase member the controller touched
            // would throw NotImplementedException.
            controller.ControllerContext = new ControllerContext(new SignedInContext(signedIn), new RouteData(), controller);

            Assert.Equal(expected, controller.GetUserName());
        }

        [Theory]
        [InlineData(typeof(CommonValidations.EmailFormatValidAttribute), "jane.doe@example.com", true)]
        [InlineData(typeof(CommonValidations.EmailFormatValidAttribute), "jane.doe@example", false)]
        [InlineData(typeof(CommonValidations.PhoneNumberValidAttribute), "211-211-0000", true)]
        [InlineData(typeof(CommonValidations.PhoneNumberValidAttribute), "111-111-111", false)]
        [InlineData(typeof(CommonValidations.PayRollIdValidAttribute), "0000-00000", true)]
        [InlineData(typeof(CommonValidations.PayRollIdValidAttribute), "00000-0000", false)]
        public void FormatAttributesAcceptGoodAndRejectBadValues(Type attribute, string value, bool valid)
        {
            // Each attribute is built through its parameterless constructor and checked via the
            // base IsValid(object), so the rows differ only in type, value and outcome.
            Assert.Equal(valid, ((ValidationAttribute)Activator.CreateInstance(attribute)).IsValid(value));
        }
    }
}
