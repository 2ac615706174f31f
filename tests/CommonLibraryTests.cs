/*
 * Tests three common services. LogCleaner deletes old log files and logs each deletion, Version
 * compares by value and prints its minor part with two digits, and DateTimeService reads the live
 * clock. The log tests each work in their own temporary folder, which Dispose deletes with
 * everything in it.
 */
using CommonLibrary;
using Version = CommonLibrary.Version;

namespace Pucek.Tests;

public class LogCleanerTests : IDisposable
{
    /// <summary>
    /// xUnit makes a new instance for each test, so every test gets a fresh folder.
    /// </summary>
    private readonly string folder = Directory.CreateTempSubdirectory("logs").FullName;

    public void Dispose() => Directory.Delete(folder, true);

    private string WriteFile(string name, int daysOld)
    {
        var path = Path.Combine(folder, name);
        File.WriteAllText(path, name);
        // Backdating the write time sets each file's age: 8 days is past the limit of 7 used
        // below, and 6 is within it.
        File.SetLastWriteTime(path, DateTime.Now.AddDays(-daysOld));
        return path;
    }

    [Fact]
    public void Clean_DeletesOnlyOldFilesWithTheLogExtension()
    {
        var old = WriteFile("old.log", 8);
        var recent = WriteFile("recent.log", 6);
        var other = WriteFile("old.txt", 30);
        // The 30-day-old old.LOG survives the default cleaning, so the extension is matched
        // case-sensitively.
        var upper = WriteFile("old.LOG", 30);
        var logger = new RecordingLogger();

        new LogCleaner(7, folder, logger).Clean();

        Assert.False(File.Exists(old));
        Assert.True(File.Exists(recent));
        Assert.True(File.Exists(other));
        Assert.True(File.Exists(upper));
        // Only the one deleted file is reported, at Info level, with its full path.
        Assert.Equal(new[] { "Info: Erased log file: " + old }, logger.Messages);

        var txtLogger = new RecordingLogger();
        // A custom extension replaces the default one: now the 30-day-old old.txt goes, and one
        // message is logged.
        new LogCleaner(7, folder, txtLogger, ".txt").Clean();
        Assert.False(File.Exists(other));
        Assert.Single(txtLogger.Messages);
    }

    [Fact]
    public void Constructor_ChecksItsArguments()
    {
        var logger = new RecordingLogger();

        // Zero days is out of range and a missing folder is refused. An empty extension and a null
        // logger both throw ArgumentNullException exactly.
        Assert.Throws<ArgumentOutOfRangeException>(() => new LogCleaner(0, folder, logger));
        Assert.Throws<ArgumentException>(() => new LogCleaner(1, Path.Combine(folder, "missing"), logger));
        Assert.Throws<ArgumentNullException>(() => new LogCleaner(1, folder, logger, ""));
        Assert.Throws<ArgumentNullException>(() => new LogCleaner(1, folder, null!));
    }
}

public class VersionTests
{
    [Fact]
    public void EqualByValue_PrintedWithTwoDigitMinor()
    {
        Assert.Equal(new Version(5, 0), new Version(5, 0));
        Assert.Equal(new Version(5, 0).GetHashCode(), new Version(5, 0).GetHashCode());
        Assert.NotEqual(new Version(5, 1), new Version(5, 0));
        Assert.NotEqual(new Version(4, 0), new Version(5, 0));
        // A Version equals only another Version, never its printed string.
        Assert.False(new Version(5, 0).Equals("5.00"));
        Assert.Equal("5.00", new Version(5, 0).ToString());
        // The minor part is zero-padded to two digits, so (1, 5) prints as 1.05, and a minor of
        // 100 is refused.
        Assert.Equal("1.05", new Version(1, 5).ToString());
        Assert.Throws<ArgumentOutOfRangeException>(() => new Version(1, 100));
    }
}

public class DateTimeServiceTests
{
    [Fact]
    public void ReadsTheSystemClock()
    {
        IDateTimeService clock = new DateTimeService();
        var before = DateTime.UtcNow;

        var now = clock.Now();
        var utc = clock.NowUtc();

        Assert.Equal(DateTimeKind.Local, now.Kind);
        Assert.Equal(DateTimeKind.Utc, utc.Kind);
        // Both readings must fall between two UTC reads of the system clock taken around them, so
        // neither can be a fixed value.
        Assert.InRange(utc, before, DateTime.UtcNow);
        Assert.InRange(now.ToUniversalTime(), before, DateTime.UtcNow);
    }
}
