/*
 * Deletes files lying directly in one folder that carry a configured extension and were last
 * written at least a given number of days ago, logging each deletion and each per-file failure.
 * The constructor checks every setting, so Clean itself only lists, filters and deletes.
 */
namespace CommonLibrary;

public class LogCleaner
{
    private const string DEFAULT_EXTENSION = ".log";


    private readonly int numberOfDays;
    private readonly string folderPath;
    private readonly ILogger logger;
    private readonly string logExtension;


    public LogCleaner(int numberOfDays, string folderPath, ILogger logger, string logExtension = DEFAULT_EXTENSION)
    {
        if (numberOfDays < 1)
            throw new ArgumentOutOfRangeException("numberOfDays is less than 1");
        if (Directory.Exists(folderPath) == false)
            throw new ArgumentException("folderPath is not valid => does not point to existing folder");
        if (string.IsNullOrEmpty(logExtension))
            throw new ArgumentNullException(nameof(logExtension));

        this.numberOfDays = numberOfDays;
        this.folderPath = folderPath;
        this.logger = logger ?? throw new ArgumentNullException(nameof(logger));
        this.logExtension = logExtension;
    }

    public void Clean()
    {
        var paths = Directory.GetFiles(folderPath);
        if (paths.Length < 1)
            return;

        // Local-time cutoff: with numberOfDays 7, a file last written exactly seven days ago is
        // deleted, since the check uses <=.
        var minDate = DateTime.Now.AddDays(-this.numberOfDays);
        foreach (var path in paths)
        {
            var extension = Path.GetExtension(path);
            // The extension match is exact and case-sensitive, so with the default ".log" a file
            // ending in ".LOG" is skipped.
            if (string.IsNullOrEmpty(extension)
                || extension != logExtension)
            {
                continue;
            }

            // A failure on one file is logged, and the loop then moves on to the next file.
            try
            {
                var lastModificationDate = File.GetLastWriteTime(path);
                if (lastModificationDate <= minDate)
                {
                    File.Delete(path);
                    logger.Info("Erased log file: " + path);
                }
            }
            catch (Exception e)
            {
                logger.Error("Error during cleaning log files", e);
            }
        }
    }
}
