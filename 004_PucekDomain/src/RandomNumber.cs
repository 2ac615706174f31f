/*
 * Wraps System.Random; Generate returns a value from min up to but not including max.
 */
using System;

namespace Pucek.Domain;

internal class RandomNumber : IRandomNumber
{
    private readonly Random random;

    public RandomNumber()
    {
        random = new Random();
    }

    public int Generate(int min, int max)
    {
        return random.Next(min, max);
    }
}
