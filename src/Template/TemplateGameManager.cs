using System;

namespace Template
{
	/// <summary>
	/// The game manager's states, as the UI panels select on them.
	/// </summary>
	public static class TemplateGameManager
	{
		/// <summary>
		/// Which menu is showing.
		/// </summary>
		public enum MenuState
		{
			MainMenu,
			Continue,
			GameOver
		}

		/// <summary>
		/// The settings the settings menu offers; each is its own bit, so several can be on.
		/// </summary>
		[Flags]
		public enum SettingsAvailability
		{
			None = 0,
			Sound = 1 << 0,
			Haptic = 1 << 1,
			Name = 1 << 2
		}

		/// <summary>
		/// The state of a product in the store.
		/// </summary>
		public enum StoreProductState
		{
			Unpurchased,
			Purchased,
			Selected
		}
	}
}
