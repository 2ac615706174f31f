using Pucek.Domain.Models;

namespace Pucek.Domain;

/// <summary>
/// Display and configuration constants shared across the application.
/// </summary>
public static class Constants
{
    /// <summary>
    /// Name of the log configuration file.
    /// </summary>
    public static string LogConfigurationFile => "log4netConf.xml";
    /// <summary>
    /// Name of the application's logger behaviour.
    /// </summary>
    public static string DefaultLogger => "defaultLogger";
    /// <summary>
    /// Application name including its version.
    /// </summary>
    public static string AppNameWithVersion => $"Pucek v{AppVersion.Version}";
    /// <summary>
    /// Name of the back of the cards.
    /// </summary>
    public static string DeckImageName => "cardDeck";
    /// <summary>
    /// Width of a player card.
    /// </summary>
    public static double CardWidth => 71;
    /// <summary>
    /// Height of a player card.
    /// </summary>
    public static double CardHeight => 96;
    /// <summary>
    /// Width of application window.
    /// </summary>
    public static double WindowWidth => 640;
    /// <summary>
    /// Height of application window.
    /// </summary>
    public static double WindowHeight => 480;

    /// <summary>
    /// The {0} placeholder receives the card name; the path is a pack-style resource path into the
    /// Pucek assembly.
    /// </summary>
    private static string CardImagePathTemplate => "/Pucek;component/Images/{0}.bmp";

    /// <summary>
    /// Returns path of a card image.
    /// </summary>
    /// <param name="cardName">Card's name</param>
    public static string GetImagePath(string cardName)
    {
        return string.Format(CardImagePathTemplate, cardName);
    }
}
