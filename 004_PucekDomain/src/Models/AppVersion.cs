/*
 * Exposes the application version, 5.0, as one shared value.
 */
using CommonLibrary;

namespace Pucek.Domain.Models
{
    public static class AppVersion
    {
        public static CommonLibrary.Version Version { get; } = new CommonLibrary.Version(5, 0);
    }
}
