using UnityEngine;

/// <summary>
/// Holds the registration form's data; VerifyEmail tells it whether the typed email address is correct.
/// </summary>
public class RegistrationDataInserter : MonoBehaviour
{
    #region Properties

    /// <summary>
    /// The email correct. true when the typed email address has the correct form
    /// </summary>
    public bool EmailCorrect;
    #endregion
}
