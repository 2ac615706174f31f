/*
 * Declares a clock abstraction with separate local-time and UTC-time reads.
 */
namespace CommonLibrary
{
    public interface IDateTimeService
    {
        DateTime Now();
        DateTime NowUtc();
    }
}
