/*
 * Checks, through MVC's own metadata and validator pipeline, that RegisterModel's validation
 * produces the expected messages joined by spaces. A valid password pair gives none, a too-short
 * password gives one, and a mismatched pair gives one.
 */
using System.Linq;
using System.Web.Mvc;
using Simple_PM.Models;
using Xunit;

namespace Simple_PM.Tests
{
    public class RegisterModelTests
    {
        /// <summary>
        /// The third case differs only in letter case, so the password comparison is
        /// case-sensitive. The empty first case shows that the fixed user name and email pass.
        /// </summary>
        [Theory]
        [InlineData("secret", "secret", "")]
        [InlineData("short", "short", "The Password must be at least 6 characters long.")]
        [InlineData("secret", "secreT", "The password and confirmation password do not match.")]
        public void ValidatesAsMvcDoes(string password, string confirmPassword, string messages)
        {
            var model = new RegisterModel { UserName = "ann", Email = "ann@example.org", Password = password, ConfirmPassword = confirmPassword };
            var metadata = ModelMetadataProviders.Current.GetMetadataForType(() => model, typeof(RegisterModel));
            Assert.Equal(messages, string.Join(" ", ModelValidator.GetModelValidator(metadata, new ControllerContext()).Validate(null).Select(r => r.Message)));
        }
    }
}
