/*
 * Defines severity levels ordered from Debug to Fatal, and a logger contract that has a
 * message-only and a message-plus-exception method for each level, plus methods to set and query
 * the level.
 */
namespace CommonLibrary;

public enum ELogLevel
{
    Debug,
    Info,
    Warning,
    Error,
    Fatal
}

public interface ILogger
{
    public void SetLevel(ELogLevel level);
    void Debug(string message, Exception exception);
    void Debug(string message);
    void Info(string message, Exception exception);
    void Info(string message);
    void Warning(string message, Exception exception);
    void Warning(string message);
    void Error(string message, Exception exception);
    void Error(string message);
    void Fatal(string message, Exception exception);
    void Fatal(string message);
    bool IsLevelSetTo(ELogLevel level);
}
