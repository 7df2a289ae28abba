/*
 * Carries a failure reported by the plug-in as a read-only code and message.
 */
namespace VelraRia
{
    public class Error
    {
        public enum Code
        {
            NONE = 0,
        }

        public readonly Code code;
        public readonly string message;

        public Error(Code code, string message)
        {
            this.code = code;
            this.message = message;
        }
    }
}
