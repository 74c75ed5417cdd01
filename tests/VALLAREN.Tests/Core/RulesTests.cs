/*
 * Checks the input rules: the Validator checks on e-mail, password and search fields, and how
 * JobseekerConverter splits a saved job-alert string into searches.
 */
using System;
using System.Linq;
using VALLAREN.BL.Core;
using VALLAREN.BL.Core.Converters;
using Xunit;

namespace VALLAREN.Tests.Core
{
    public class RulesTests
    {
        [Theory]
        [InlineData("jane.doe+jobs@mail.example.com", true)]
        [InlineData("jane@mail", false)]
        [InlineData("jane doe@mail.com", false)]
        [InlineData("", false)]
        public void EmailValidation(string email, bool valid) => Assert.Equal(valid, Validator.IsEmail(email));

        [Fact]
        public void PasswordNeedsSixCharactersAndASearchNeedsWhatOrWhere()
        {
            Assert.True(Validator.IsValidPassword("abcdef"));
            Assert.False(Validator.IsValidPassword("abcde"));
            Assert.False(Validator.IsValidPassword(null));
            // A search passes when either field has text: an empty what with a where passes, and
            // so does a null where with a what.
            Assert.True(Validator.AreStatementsOk("", "leeds"));
            Assert.True(Validator.AreStatementsOk("nurse", null));
            Assert.False(Validator.AreStatementsOk("", null));
        }

        [Fact]
        public void JobAlertStatementsAreSplitIntoSearches()
        {
            // Statements are separated by "~" and fields by "|" as what|where|new-jobs. A part
            // with no "|", such as junk, is skipped, and empty fields stay empty.
            var searches = JobseekerConverter.FromStringToSearches("nurse|london|3~junk~driver||");

            Assert.Equal(new[] { "nurse/london/3", "driver//" }, searches.Select(s => s.SearchWhat + "/" + s.SearchWhere + "/" + s.NewJob));
            // A statement with two fields is not skipped. It throws because the third field is
            // missing.
            Assert.Throws<IndexOutOfRangeException>(() => JobseekerConverter.FromStringToSearches("nurse|london"));
        }
    }
}
