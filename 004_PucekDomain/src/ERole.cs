namespace Pucek.Domain
{
	/// <summary>
	/// Role hráčů
	/// </summary>
	public enum ERole
	{
		/// <summary>
		/// Protože se nehrálo nebo není ještě definovano
		/// </summary>
		Undefined,

		/// <summary>
		/// Pucek
		/// </summary>
		Pucek,

		/// <summary>
		/// Zeman
		/// </summary>
		Zeman,

		/// <summary>
		/// Král
		/// </summary>
		King,

		/// <summary>
		/// Caesar
		/// </summary>
		Caesar,
	}
}
