/*
 * Implements IDateTimeService by returning the system clock's current local time and UTC time.
 */
namespace CommonLibrary
{
    public sealed class DateTimeService : IDateTimeService
    {
        public DateTime Now()
        {
            return DateTime.Now;
        }

        public DateTime NowUtc()
        {
            return DateTime.UtcNow;
        }
    }
}
