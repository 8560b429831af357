/*
 * Bitmask selector whose flag enum names the navigation bar buttons, one bit per button.
 */
using DallaVo.Ui;
using UnityEngine;

public class UiDataStorageNodeSelectorNavigationBarBitmask : UiDataStorageNodeSelectorBitmaskEnumeration<UiDataStorageNodeSelectorNavigationBarBitmask.ButtonId>
{
	public enum ButtonId
	{
		None                = 0,
		NoAds               = 1 << 0,
		/// <summary>
		/// Bit 1 has no member, so Leaderboards is 4; All, (1 &lt;&lt; 11) - 1 = 2047, still sets
		/// bits 0 through 10, bit 1 included.
		/// </summary>
		Leaderboards        = 1 << 2,
		
		Like                = 1 << 3,
		Upload              = 1 << 4,
		Rate                = 1 << 5,
		
		StoreBasic          = 1 << 6,
		StorePremium        = 1 << 7,
		StoreEnvironment    = 1 << 8,
		
		Reward              = 1 << 9,
		
		Settings            = 1 << 10,
		
		// Combined options
		All                 = (1 << 11) - 1,
	}
}
