using CommonLibrary;

namespace Pucek.Domain.Models
{
    /// <summary>
    /// The version of the game domain.
    /// </summary>
    public static class AppVersion
    {
        public static Version Version { get; } = new Version(5, 0);
    }
}
