/*
 * Takes plain message strings at two levels, error and debug.
 */
namespace ZENDADOR.Client.Interfaces
{
    public interface ILogger
    {
        void Error(string message);
        void Debug(string message);
    }
}
