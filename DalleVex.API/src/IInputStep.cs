/*
 * A message step that asks for input of a set type, with custom pass and fail labels and a
 * read-only user response.
 */
namespace DalleVex.API
{
    /// <summary>
    /// Represents an Input Step.
    /// </summary>
    public interface IInputStep : IMessageStepBase
    {
        InputStepType InputType { get; set; }

        string PassButtonLabel { get; set; }

        string FailButtonLabel { get; set; }

        string UserResponse { get; }
    }
}
