/*
 * Holds a two-part version number with value equality, where the minor part is limited to 0..99
 * and printed with two digits.
 */
namespace CommonLibrary;

public sealed class Version
{
    public byte Major { get; private set; }
    public byte Minor { get; private set; }

    public Version(byte major, byte minor)
    {
        if (minor is < 0 or > 99)
            throw new ArgumentOutOfRangeException($"minor has to be in range of 0..99, current: {minor}");

        Major = major;
        Minor = minor;
    }

    public override bool Equals(object? obj)
    {
        if (obj is Version ver)
        {
            return Major == ver.Major && Minor == ver.Minor;
        }

        return false;
    }


    public override string ToString()
    {
        // Minor is zero-padded, so Version(1, 5) prints as "1.05".
        return $"{Major}.{Minor:D2}";
    }

    public override int GetHashCode()
    {
        // Hashes the same fields that Equals compares.
        return HashCode.Combine(Major, Minor);
    }
}
