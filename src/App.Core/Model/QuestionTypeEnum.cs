namespace App.Core.Model
{
    /// <summary>
    /// Question types as defined by the API
    /// </summary>
    public enum QuestionTypeEnum
    {
        /// <summary>
        /// Names match the question types the API sends.
        /// </summary>
        MULTIPLE,
        BOOLEAN,
        RANGE,
        OPINION
    }
}
