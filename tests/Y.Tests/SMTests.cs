/*
 * Checks the business-number validator through reflection, since the test project reaches the SM
 * type only by name from Form1's assembly.
 */
using System;
using Xunit;

namespace Y.Tests
{
    public class SMTests
    {
        static bool IsBusinessNumber(string number)
        {
            Type sm = typeof(Form1).Assembly.GetType("SM");
            // CreateInstance is passed true so a non-public constructor is allowed, and
            // is_SUZnum's boxed result is cast to bool. The cases show that dashes are optional, a
            // changed last digit fails, and nine digits fail.
            return (bool)sm.GetMethod("is_SUZnum").Invoke(Activator.CreateInstance(sm, true), new object[] { number });
        }

        [Fact]
        public void Business_number_check_takes_ten_digits_with_the_weighted_check_digit()
        {
            Assert.True(IsBusinessNumber("123-45-67891"));
            Assert.True(IsBusinessNumber("1234567891"));
            Assert.False(IsBusinessNumber("123-45-67890"));
            Assert.False(IsBusinessNumber("123-45-6789"));
        }
    }
}
