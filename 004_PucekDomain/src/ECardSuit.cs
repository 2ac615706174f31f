namespace Pucek.Domain
{
	/// <summary>
	/// Barva karty
	/// </summary>
	public enum ECardSuit
	{
		/// <summary>
		/// Červená
		/// </summary>
		Hearths,

		/// <summary>
		/// Kule
		/// </summary>
		Diamonds,
		
		/// <summary>
		/// Zelená
		/// </summary>
		Spades,
		
		/// <summary>
		/// Žaludy
		/// </summary>
		Clubs,

		/// <summary>
		/// Libovolná
		/// </summary>
		Any
	}
}
