namespace Pucek.Resources
{

	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public class Texts
	{

		private static global::System.Resources.ResourceManager resourceMan;

		private static global::System.Globalization.CultureInfo resourceCulture;

		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		
		internal Texts()
		{
		}

		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public static global::System.Resources.ResourceManager ResourceManager
		{
			get
			{
				if (object.ReferenceEquals(resourceMan, null))
				{
					global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Pucek.Resources.Texts", typeof(Texts).Assembly);
					resourceMan = temp;
				}
				return resourceMan;
			}
		}

		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public static global::System.Globalization.CultureInfo Culture
		{
			get
			{
				return resourceCulture;
			}
			set
			{
				resourceCulture = value;
			}
		}

		public static string Accept
		{
			get
			{
				return ResourceManager.GetString("Accept", resourceCulture);
			}
		}

		public static string Anouncement
		{
			get
			{
				return ResourceManager.GetString("Anouncement", resourceCulture);
			}
		}

		public static string CaesarPickedTrump
		{
			get
			{
				return ResourceManager.GetString("CaesarPickedTrump", resourceCulture);
			}
		}

		public static string CaesarRole
		{
			get
			{
				return ResourceManager.GetString("CaesarRole", resourceCulture);
			}
		}

		public static string ChooseCardForCaesar
		{
			get
			{
				return ResourceManager.GetString("ChooseCardForCaesar", resourceCulture);
			}
		}

		public static string ChooseCardForPucek
		{
			get
			{
				return ResourceManager.GetString("ChooseCardForPucek", resourceCulture);
			}
		}

		public static string Clubs
		{
			get
			{
				return ResourceManager.GetString("Clubs", resourceCulture);
			}
		}

		public static string ComputerDefaultName
		{
			get
			{
				return ResourceManager.GetString("ComputerDefaultName", resourceCulture);
			}
		}

		public static string Confirm
		{
			get
			{
				return ResourceManager.GetString("Confirm", resourceCulture);
			}
		}

		public static string Continue
		{
			get
			{
				return ResourceManager.GetString("Continue", resourceCulture);
			}
		}

		public static string CreateNewGame
		{
			get
			{
				return ResourceManager.GetString("CreateNewGame", resourceCulture);
			}
		}

		public static string Diamonds
		{
			get
			{
				return ResourceManager.GetString("Diamonds", resourceCulture);
			}
		}

		public static string DifficultyDescription
		{
			get
			{
				return ResourceManager.GetString("DifficultyDescription", resourceCulture);
			}
		}

		public static string Easy
		{
			get
			{
				return ResourceManager.GetString("Easy", resourceCulture);
			}
		}

		public static string FatalErrorDialogText
		{
			get
			{
				return ResourceManager.GetString("FatalErrorDialogText", resourceCulture);
			}
		}

		public static string FoldCards
		{
			get
			{
				return ResourceManager.GetString("FoldCards", resourceCulture);
			}
		}

		public static string GivenCard
		{
			get
			{
				return ResourceManager.GetString("GivenCard", resourceCulture);
			}
		}

		public static string Hard
		{
			get
			{
				return ResourceManager.GetString("Hard", resourceCulture);
			}
		}

		public static string Hearts
		{
			get
			{
				return ResourceManager.GetString("Hearts", resourceCulture);
			}
		}

		public static string HumanDefaultName
		{
			get
			{
				return ResourceManager.GetString("HumanDefaultName", resourceCulture);
			}
		}

		public static string KingRefusedPickNewTrump
		{
			get
			{
				return ResourceManager.GetString("KingRefusedPickNewTrump", resourceCulture);
			}
		}

		public static string KingRole
		{
			get
			{
				return ResourceManager.GetString("KingRole", resourceCulture);
			}
		}

		public static string Maximum
		{
			get
			{
				return ResourceManager.GetString("Maximum", resourceCulture);
			}
		}

		public static string Medium
		{
			get
			{
				return ResourceManager.GetString("Medium", resourceCulture);
			}
		}

		public static string Minimum
		{
			get
			{
				return ResourceManager.GetString("Minimum", resourceCulture);
			}
		}

		public static string NameDescription
		{
			get
			{
				return ResourceManager.GetString("NameDescription", resourceCulture);
			}
		}

		public static string NameIsNotSet
		{
			get
			{
				return ResourceManager.GetString("NameIsNotSet", resourceCulture);
			}
		}

		public static string Ok
		{
			get
			{
				return ResourceManager.GetString("Ok", resourceCulture);
			}
		}

		public static string PickCardHeading
		{
			get
			{
				return ResourceManager.GetString("PickCardHeading", resourceCulture);
			}
		}

		public static string PickingCardHeading
		{
			get
			{
				return ResourceManager.GetString("PickingCardHeading", resourceCulture);
			}
		}

		public static string PickTrumpSuit
		{
			get
			{
				return ResourceManager.GetString("PickTrumpSuit", resourceCulture);
			}
		}

		public static string PlayerWillBe
		{
			get
			{
				return ResourceManager.GetString("PlayerWillBe", resourceCulture);
			}
		}

		public static string PointsWon
		{
			get
			{
				return ResourceManager.GetString("PointsWon", resourceCulture);
			}
		}

		public static string PucekRole
		{
			get
			{
				return ResourceManager.GetString("PucekRole", resourceCulture);
			}
		}

		public static string ReceivedCard
		{
			get
			{
				return ResourceManager.GetString("ReceivedCard", resourceCulture);
			}
		}

		public static string SameCardPickedWarning
		{
			get
			{
				return ResourceManager.GetString("SameCardPickedWarning", resourceCulture);
			}
		}

		public static string ScoreBoardHeading
		{
			get
			{
				return ResourceManager.GetString("ScoreBoardHeading", resourceCulture);
			}
		}

		public static string Spades
		{
			get
			{
				return ResourceManager.GetString("Spades", resourceCulture);
			}
		}

		public static string SuitOfTrump
		{
			get
			{
				return ResourceManager.GetString("SuitOfTrump", resourceCulture);
			}
		}

		public static string TakingCardFromDeckHeading
		{
			get
			{
				return ResourceManager.GetString("TakingCardFromDeckHeading", resourceCulture);
			}
		}

		public static string ThreeOponents
		{
			get
			{
				return ResourceManager.GetString("ThreeOponents", resourceCulture);
			}
		}

		public static string TwoOponents
		{
			get
			{
				return ResourceManager.GetString("TwoOponents", resourceCulture);
			}
		}

		public static string UndecidedRole
		{
			get
			{
				return ResourceManager.GetString("UndecidedRole", resourceCulture);
			}
		}

		public static string WouldYouLikeToContinue
		{
			get
			{
				return ResourceManager.GetString("WouldYouLikeToContinue", resourceCulture);
			}
		}

		public static string WrongCardDrawn
		{
			get
			{
				return ResourceManager.GetString("WrongCardDrawn", resourceCulture);
			}
		}

		public static string WrongCardForCaesar
		{
			get
			{
				return ResourceManager.GetString("WrongCardForCaesar", resourceCulture);
			}
		}

		public static string ZemanRole
		{
			get
			{
				return ResourceManager.GetString("ZemanRole", resourceCulture);
			}
		}
	}
}
