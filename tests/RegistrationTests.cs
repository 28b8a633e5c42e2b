/*
 * Builds an e-mail input carrying a RegistrationDataInserter and a VerifyEmail script that points
 * at an error object. It expects one well-formed address to set EmailCorrect and leave the error
 * hidden, and each malformed one to do the opposite.
 */
using UnityEngine;
using Xunit;

/// <summary>Job 6: the registration form's e-mail check.</summary>
public class RegistrationTests : Scene
{
    [Fact]
    public void TypedAddressIsCheckedForTheHarmlessMistakes()
    {
        var form = new GameObject("EmailInput");
        var inserter = form.AddComponent<RegistrationDataInserter>();
        var emailError = new GameObject("EmailError");
        var verify = Add<VerifyEmail>(form, v => v.emailError = emailError);

        verify.VerifyEmailAddress("a@b.nl");
        Assert.True(inserter.EmailCorrect);
        Assert.False(emailError.activeSelf);

        foreach (var wrong in new[] { "", "@b.nl", "a@", "a@b." })
        {
            // Both outcomes are reset before each try, so a pass shows that this address alone
            // flipped them.
            emailError.SetActive(false);
            inserter.EmailCorrect = true;
            verify.VerifyEmailAddress(wrong);
            Assert.False(inserter.EmailCorrect, wrong);
            Assert.True(emailError.activeSelf, wrong);
        }
    }
}
