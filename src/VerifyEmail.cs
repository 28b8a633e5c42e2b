using UnityEngine;

/// <summary>
/// This script is used to to check if a typed in email address is the correct form (done through if else statements) and is not backed by a extern system
/// </summary>
/// <remarks>
/// New system doesn't check for online subscription. this makes the system better readable for employees that will modify the code when a new version of the product is on wax.
/// </remarks>
public class VerifyEmail : MonoBehaviour
{
    #region Properties

    /// <summary>
    /// The email error. gameObject displays text to say hey, your email address is incorrect!
    /// </summary>
    public GameObject emailError;

    /// <summary>
    /// The data saver holder. Gameobject with playerprefsHolder script. Saves playerprefs when the verified email is correct(used in the editor version of the app)
    /// </summary>
    public GameObject dataSaverHolder;
    #endregion

    /// <summary>
    /// Does a if else check if the input is correct. if yes, enable email error, otherwise disable email error, when email is verified, enables button to start the application. otherwise disables the button
    /// </summary>
    /// <param name="address">
    /// The address.
    /// </param>
    public void VerifyEmailAddress(string address)
    {
        // Only the first '@' is checked.
        int At = address.IndexOf("@");


        //When there is no mail, show error text
        if (address == string.Empty)
        {
            emailError.SetActive(true);
            // Every branch needs a RegistrationDataInserter on this same object.
            GetComponent<RegistrationDataInserter>().EmailCorrect = false;
        }

        //When there is '@' in the mail, but in the incorrect spot(!= after a character), display email error, and disable button to start application
        else if (At < 1 || address.EndsWith("@"))
        {
            emailError.SetActive(true);
            GetComponent<RegistrationDataInserter>().EmailCorrect = false;
        }

        //when there is a '.' at the end of the emailaddress. display error and disable button to start application
        else if (address.EndsWith("."))
        {
            emailError.SetActive(true);
            GetComponent<RegistrationDataInserter>().EmailCorrect = false;
        }

        //When the email is correct, display nothing and enable button to start application
        else
        {
            // For example "a@b" passes: an '@' after the first character, no trailing '@' or '.'.
            GetComponent<RegistrationDataInserter>().EmailCorrect = true;
            emailError.SetActive(false);
        }
    }
}
