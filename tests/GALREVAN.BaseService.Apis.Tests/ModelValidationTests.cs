/*
 * Checks the data-annotation rules on the request models by validating instances directly and
 * comparing the names of the members that fail.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using GALREVAN.BaseService.Apis.Models;
using Xunit;

namespace GALREVAN.BaseService.Apis.Tests
{
    public class ModelValidationTests
    {
        private static List<string> InvalidMembers(object model)
        {
            var results = new List<ValidationResult>();
            // validateAllProperties: true makes length and other attributes run as well; with
            // false, only Required would be checked.
            Validator.TryValidateObject(model, new ValidationContext(model), results, validateAllProperties: true);
            return results.SelectMany(result => result.MemberNames).ToList();
        }

        [Fact]
        public void CategoryRequiresNameTypeAliasWithinTheirLengths()
        {
            // Assert.Equal compares the lists in order, so the expected names must follow the
            // order in which the validator reports its failures.
            Assert.Equal(new[] { "Name", "Type", "Alias" }, InvalidMembers(new CategoryRequestModel()));
            // A 256-character Name fails on its own while the one-character Type and Alias pass,
            // so Name's limit is below 256.
            Assert.Equal(new[] { "Name" }, InvalidMembers(new CategoryRequestModel { Name = new string('n', 256), Type = "t", Alias = "a" }));
            Assert.Empty(InvalidMembers(new CategoryRequestModel { Name = "n", Type = "t", Alias = "a" }));
        }

        [Fact]
        public void ContactTitleIsLimitedTo50Characters()
        {
            Assert.Equal(new[] { "Title" }, InvalidMembers(new ResContactResquestModel { Title = new string('t', 51) }));
        }
    }
}
