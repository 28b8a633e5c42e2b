using UnityEngine;


/// <summary>
/// This script is an extension of the script sendCompanyInfoToPlayerPrefs
/// this script is used to sent information from the database on the phone. to a playerprefs key (that nobody can see). makes it hackproof for malicious minors(from wanting to know all answers, instead of tryin)
/// </summary>
public class retrieveAnswers : MonoBehaviour
{
    #region Properties

    /// <summary>
    /// The playerprefs string string answers. key name (receives information).
    /// </summary>
    public string playerprefsStringStringAnswers;

    /// <summary>
    /// The answers (splits information every /).
    /// </summary>
    public string[] answers;

    /// <summary>
    /// The playerprefs string string correct answer. key name (loads information)
    /// </summary>
    public string playerprefsStringStringCorrectAnswer;

    /// <summary>
    /// The correct answer. contains information.
    /// </summary>
    public string correctAnswer;
    #endregion

    /// <summary>
    /// Retrieves data and saves it straight to playerprefs keys.
    /// </summary>
    void Awake()
    {
        // Answers are stored as one '/'-separated string; an empty key gives one empty answer.
        answers = PlayerPrefs.GetString(playerprefsStringStringAnswers).Split('/');
        // Read into a public field, so the value shows in the inspector.
        correctAnswer = PlayerPrefs.GetString(playerprefsStringStringCorrectAnswer);
    }
}
