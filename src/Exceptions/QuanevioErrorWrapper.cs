/*
 * Holds the error envelope that the factory deserialises first.
 */
namespace Quanevio.Exceptions
{
    public class QuanevioErrorWrapper
    {
        public QuanevioError Error { get; set; }
    }
}
