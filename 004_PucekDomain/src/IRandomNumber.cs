namespace Pucek.Domain
{
	/// <summary>
	/// Generátor náhodných celých čísel
	/// </summary>
	public interface IRandomNumber
	{
		/// <summary>
		/// Vygeneruje náhodné celé číslo
		/// </summary>
		/// <param name="min">Minimální hodnota - včetně</param>
		/// <param name="max">Maximální hodnota - nevčetně</param>
		int Generate(int min, int max);
	}
}
