using UnityEngine;

namespace Сircus
{
	public class C_Enums : MonoBehaviour {

		/// <summary>
		/// PERSs предмета Джунгли
		/// </summary>
		public enum me_itemJungler
		{
			Ball = 0,
			Item
		}

		/// <summary>
		/// PERSs предмета Цирк
		/// </summary>
		public enum me_itemClown
		{
			Dino = 0,
			Gudok,
			Box,
			Dram,
			Bear
		}


		/// <summary>
		/// Кнопки
		/// </summary>
		public enum me_ButtonType
		{
			/// <summary>
			/// C_Game2 passes these values to C_Menu.f_Click, so reordering them changes which
			/// action a button triggers.
			/// </summary>
			Lang = 0,
			SoundOn,
			SoundOff,
			Back,
			Like,
			MoreGame,
			Play,
			MainMenu,
			Buy,
			Exit,
			Game1,
			Game2,
			Game3,
			Game4,
			Game5,
			Game6,
			OBTAVEL
		}

		/// <summary>
		/// Типы предметов
		/// </summary>
		public enum me_itemType
		{
			Pers1 = 0,
			Pers2,
			Item
		}

		/// <summary>
		/// Где щас располагается игрок
		/// </summary>
		public enum me_typeLocation
		{
			Menu = 0,
			GameLogo,
            /// <summary>
            /// Each game checks its own value here every frame to decide whether its input is live.
            /// </summary>
            Game1,
			Game2,
			Game3,
			Game4,
			Game5,
			Game6,
			Lang
		}

		/// <summary>
		/// ЯЗЫКИ
		/// </summary>
		public enum me_Local
		{
			ENG = 0,
			RUS,
			FRA,
			PORT,
			ISP
		}
	}
}
