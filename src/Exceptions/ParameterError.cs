/*
 * Holds one parameter validation error as a name and a message. QuanevioError.DetailedMessage
 * joins the ToString text of these errors.
 */
namespace Quanevio.Exceptions
{
    public class ParameterError
    {
        public string Name { get; set; }

        public string Message { get; set; }

        public ParameterError()
        {
        }

        public ParameterError(string name, string message)
        {
            Name = name;
            Message = message;
        }

        public override string ToString()
        {
            return "ParameterError [name=" + Name + ", message=" + Message + "]";
        }
    }
}
