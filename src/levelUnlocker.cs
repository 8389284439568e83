/*
 * Switches 39 level tiles from their locked to their unlocked look, based on integer flags saved
 * in PlayerPrefs. Every frame, Update checks each tile's row in a fixed order. A row reads a
 * "Cameto…" key and a "watched…" key. If either holds 1, it enables the tile's unlocked Image,
 * disables its locked Image and deactivates its video object. This class only reads the flags and
 * never writes them. Nothing here turns a tile back to locked, so a tile's starting look comes
 * from how its components are set in the scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class levelUnlocker : MonoBehaviour
{
	
	/// <summary>
	/// Header only groups fields in the Inspector. Each group holds one tile's locked Image,
	/// unlocked Image and video object, and each group is matched by exactly one row in Update.
	/// </summary>
	[Header("lvl2")]
	public Image LockedLvl2;
	/// <summary>
	/// Update only ever sets this to enabled, and the locked image only to disabled. The locked
	/// look must therefore be the state these components start in.
	/// </summary>
	public Image Unlockedlvl2;
	/// <summary>
	/// Update only calls SetActive(false) on this object, and nothing in this class activates it
	/// again.
	/// </summary>
	public GameObject videoAnim2;
	bool lvl2watched = false;

	[Header("lvl3")]
	public Image LockedLvl3;
	public Image Unlockedlvl3;
	public GameObject videoAnim3;
	bool lvl3watched = false;

	[Header("lvl4")]
	public Image LockedLvl4;
	public Image Unlockedlvl4;
	public GameObject videoAnim4;
	bool lvl4watched = false;

	[Header("lvl5")]
	public Image LockedLvl5;
	public Image Unlockedlvl5;
	public GameObject videoAnim5;
	bool lvl5watched = false;

	[Header("lvl6")]
	public Image LockedLvl6;
	public Image Unlockedlvl6;
	public GameObject videoAnim6;
	bool lvl6watched = false;

	[Header("lvl7")]
	public Image LockedLvl7;
	public Image Unlockedlvl7;
	public GameObject videoAnim7;
	bool lvl7watched = false;

	/// <summary>
	/// This group's flags carry no "7" in the arrival key: the row reads "CametoLvlBonus" together
	/// with "watchedlvl7Bonus".
	/// </summary>
	[Header("lvl7Bonus")]
	public Image LockedLvl7Bonus;
	public Image Unlockedlvl7Bonus;
	public GameObject videoAnim7Bonus;
	bool lvl7Bonuswatched = false;

	[Header("lvl8")]
	public Image LockedLvl8;
	public Image Unlockedlvl8;
	public GameObject videoAnim8;
	bool lvl8watched = false;

	[Header("lvl9")]
	public Image LockedLvl9;
	public Image Unlockedlvl9;
	public GameObject videoAnim9;
	bool lvl9watched = false;

	[Header("lvl10")]
	public Image LockedLvl10;
	public Image Unlockedlvl10;
	public GameObject videoAnim10;
	bool lvl10watched = false;

	[Header("lvl11")]
	public Image LockedLvl11;
	public Image Unlockedlvl11;
	public GameObject videoAnim11;
	bool lvl11watched = false;

	[Header("lvl12")]
	public Image LockedLvl12;
	public Image Unlockedlvl12;
	public GameObject videoAnim12;
	bool lvl12watched = false;

	[Header("lvl13")]
	public Image LockedLvl13;
	public Image Unlockedlvl13;
	public GameObject videoAnim13;
	bool lvl13watched = false;

	[Header("lvl14")]
	public Image LockedLvl14;
	public Image Unlockedlvl14;
	public GameObject videoAnim14;
	bool lvl14watched = false;

	[Header("lvl15")]
	public Image LockedLvl15;
	public Image Unlockedlvl15;
	public GameObject videoAnim15;
	bool lvl15watched = false;

	[Header("lvl16")]
	public Image LockedLvl16;
	public Image Unlockedlvl16;
	public GameObject videoAnim16;
	bool lvl16watched = false;

	/// <summary>
	/// This group's row reads "CametoLvlBonus2" and "watchedlvl17Bonus".
	/// </summary>
	[Header("lvl17Bonus")]
	public Image LockedLvl17Bonus;
	public Image Unlockedlvl17Bonus;
	public GameObject videoAnim17Bonus;
	bool lvl17Bonuswatched = false;

	/// <summary>
	/// This group's row reads "CametoLvl17" and "watchedlvl18". The number in the arrival key
	/// differs from the number in the header.
	/// </summary>
	[Header("lvl18")]
	public Image LockedLvl18;
	public Image Unlockedlvl18;
	public GameObject videoAnim18;
	bool lvl18watched = false;

	/// <summary>
	/// This group's row reads "CametoLvl18" and "watchedlvl19". No row in this class reads
	/// "CametoLvl19".
	/// </summary>
	[Header("lvl19")]
	public Image LockedLvl19;
	public Image Unlockedlvl19;
	public GameObject videoAnim19;
	bool lvl19watched = false;

	[Header("lvl20")]
	public Image LockedLvl20;
	public Image Unlockedlvl20;
	public GameObject videoAnim20;
	bool lvl20watched = false;

	[Header("lvl21")]
	public Image LockedLvl21;
	public Image Unlockedlvl21;
	public GameObject videoAnim21;
	bool lvl21watched = false;

	[Header("lvl23")]
	public Image LockedLvl23;
	public Image Unlockedlvl23;
	public GameObject videoAnim23;
	bool lvl23watched = false;

	[Header("lvl24")]
	public Image LockedLvl24;
	public Image Unlockedlvl24;
	public GameObject videoAnim24;
	bool lvl24watched = false;

	/// <summary>
	/// The three "Newlvl" groups use their own keys, such as "CametoLvl4New" and "Newwatchedlvl4".
	/// These are separate from the keys read for the lvl4, lvl5 and lvl7 groups.
	/// </summary>
	[Header("Newlvl4")]
	public Image NewLockedLvl4;
	public Image NewUnlockedlvl4;
	public GameObject NewvideoAnim4;
	bool Newlvl4watched = false;

	[Header("Newlvl5")]
	public Image NewLockedLvl5;
	public Image NewUnlockedlvl5;
	public GameObject NewvideoAnim5;
	bool Newlvl5watched = false;

	[Header("Newlvl7")]
	public Image NewLockedLvl7;
	public Image NewUnlockedlvl7;
	public GameObject NewvideoAnim7;
	bool Newlvl7watched = false;

	/// <summary>
	/// This group's row reads "CametoLvlBonus3" and "watchedlvl28".
	/// </summary>
	[Header("NewlvlBonus28")]
	public Image LockedLvl28B;
	public Image Unlockedlvl28B;
	public GameObject videoAnim28B;
	bool lvl28watched = false;

	[Header("Newlvl29")]
	public Image LockedLvl29;
	public Image Unlockedlvl29;
	public GameObject videoAnim29;
	bool lvl29watched = false;

	[Header("Newlvl30")]
	public Image LockedLvl30;
	public Image Unlockedlvl30;
	public GameObject videoAnim30;
	bool lvl30watched = false;

	[Header("Newlvl31")]
	public Image LockedLvl31;
	public Image Unlockedlvl31;
	public GameObject videoAnim31;
	bool lvl31watched = false;

	[Header("Newlvl32")]
	public Image LockedLvl32;
	public Image Unlockedlvl32;
	public GameObject videoAnim32;
	bool lvl32watched = false;

	/// <summary>
	/// The eight EASY groups use keys shaped like "CametoNewLvl1" and "watchedNewLvl1". These
	/// differ from the "Newlvl" groups' keys, which put New at the end of the arrival key.
	/// </summary>
	[Header("NewEASYlvl1")]
	public Image LockedNewLvl1;
	public Image UnlockedNewLvl1;
	public GameObject videoAnimNewLvl1;
	bool NewLvl1watched = false;

	[Header("NewEASYlvl2")]
	public Image LockedNewLvl2;
	public Image UnlockedNewLvl2;
	public GameObject videoAnimNewLvl2;
	bool NewLvl2watched = false;

	[Header("NewEASYlvl3")]
	public Image LockedNewLvl3;
	public Image UnlockedNewLvl3;
	public GameObject videoAnimNewLvl3;
	bool NewLvl3watched = false;

	[Header("NewEASYlvl4")]
	public Image LockedNewLvl4;
	public Image UnlockedNewLvl4;
	public GameObject videoAnimNewLvl4;
	bool NewLvl4watched = false;

	[Header("NewEASYlvl5")]
	public Image LockedNewLvl5;
	public Image UnlockedNewLvl5;
	public GameObject videoAnimNewLvl5;
	bool NewLvl5watched = false;

	[Header("NewEASYlvl6")]
	public Image LockedNewLvl6;
	public Image UnlockedNewLvl6;
	public GameObject videoAnimNewLvl6;
	bool NewLvl6watched = false;

	[Header("NewEASYlvl7")]
	public Image LockedNewLvl7;
	public Image UnlockedNewLvl7;
	public GameObject videoAnimNewLvl7;
	bool NewLvl7watched = false;

	[Header("NewEASYlvl8")]
	public Image LockedNewLvl8;
	public Image UnlockedNewLvl8;
	public GameObject videoAnimNewLvl8;
	bool NewLvl8watched = false;

	void Update()
	{
		// lvl2
		if (PlayerPrefs.GetInt("CametoLvl2") == 1 || PlayerPrefs.GetInt("watchedlvl2") == 1)
		{
			// PlayerPrefs.GetInt returns 0 for a key that was never saved, so on a fresh install
			// both tests fail and the tile keeps its scene state. Only a stored value of exactly 1
			// unlocks; 2 or -1 do not.
			Unlockedlvl2.enabled = true;
			LockedLvl2.enabled = false;
			// Once a row's test passes, these three assignments repeat every frame. Deleting the
			// keys or setting them to 0 later does not revert them, because no branch here handles
			// the false case.
			videoAnim2.SetActive(false);
		}

		// lvl3
		if (PlayerPrefs.GetInt("CametoLvl3") == 1 || PlayerPrefs.GetInt("watchedlvl3") == 1)
		{
			// Rows are independent. Unlocking this tile needs only its own pair of keys, not those
			// of the level before it.
			Unlockedlvl3.enabled = true;
			LockedLvl3.enabled = false;
			videoAnim3.SetActive(false);
		}

		// lvl4
		if (PlayerPrefs.GetInt("CametoLvl4") == 1 || PlayerPrefs.GetInt("watchedlvl4") == 1)
		{
			Unlockedlvl4.enabled = true;
			LockedLvl4.enabled = false;
			videoAnim4.SetActive(false);
		}

		// lvl5
		if (PlayerPrefs.GetInt("CametoLvl5") == 1 || PlayerPrefs.GetInt("watchedlvl5") == 1)
		{
			// Worked case: with CametoLvl5 = 0 and watchedlvl5 = 1, the first test gives 0 == 1,
			// which is false, and the second gives 1 == 1, which is true, so the tile unlocks. If
			// CametoLvl5 were 1, the || would skip reading watchedlvl5.
			Unlockedlvl5.enabled = true;
			LockedLvl5.enabled = false;
			videoAnim5.SetActive(false);
		}

		// lvl6
		if (PlayerPrefs.GetInt("CametoLvl6") == 1 || PlayerPrefs.GetInt("watchedlvl6") == 1)
		{
			Unlockedlvl6.enabled = true;
			LockedLvl6.enabled = false;
			videoAnim6.SetActive(false);
		}

		// lvl7
		if (PlayerPrefs.GetInt("CametoLvl7") == 1 || PlayerPrefs.GetInt("watchedlvl7") == 1)
		{
			Unlockedlvl7.enabled = true;
			LockedLvl7.enabled = false;
			// Rows run in order within one Update. If a row's test passes while any of its three
			// references is unassigned, it throws and every later row is skipped for that frame.
			videoAnim7.SetActive(false);
		}

		// lvl7Bonus
		if (PlayerPrefs.GetInt("CametoLvlBonus") == 1 || PlayerPrefs.GetInt("watchedlvl7Bonus") == 1)
		{
			// The arrival key here carries no level number, unlike the rows around it.
			Unlockedlvl7Bonus.enabled = true;
			LockedLvl7Bonus.enabled = false;
			videoAnim7Bonus.SetActive(false);
		}

		// lvl8
		if (PlayerPrefs.GetInt("CametoLvl8") == 1 || PlayerPrefs.GetInt("watchedlvl8") == 1)
		{
			Unlockedlvl8.enabled = true;
			LockedLvl8.enabled = false;
			// The short-circuiting || means a row reads at most two keys, so one frame makes at
			// most 78 GetInt calls across the 39 rows.
			videoAnim8.SetActive(false);
		}

		// lvl9
		if (PlayerPrefs.GetInt("CametoLvl9") == 1 || PlayerPrefs.GetInt("watchedlvl9") == 1)
		{
			Unlockedlvl9.enabled = true;
			LockedLvl9.enabled = false;
			videoAnim9.SetActive(false);
		}

		// lvl10
		if (PlayerPrefs.GetInt("CametoLvl10") == 1 || PlayerPrefs.GetInt("watchedlvl10") == 1)
		{
			Unlockedlvl10.enabled = true;
			LockedLvl10.enabled = false;
			videoAnim10.SetActive(false);
		}

		// lvl11
		if (PlayerPrefs.GetInt("CametoLvl11") == 1 || PlayerPrefs.GetInt("watchedlvl11") == 1)
		{
			Unlockedlvl11.enabled = true;
			LockedLvl11.enabled = false;
			videoAnim11.SetActive(false);
		}

		// lvl12
		if (PlayerPrefs.GetInt("CametoLvl12") == 1 || PlayerPrefs.GetInt("watchedlvl12") == 1)
		{
			Unlockedlvl12.enabled = true;
			LockedLvl12.enabled = false;
			videoAnim12.SetActive(false);
		}

		// lvl13
		if (PlayerPrefs.GetInt("CametoLvl13") == 1 || PlayerPrefs.GetInt("watchedlvl13") == 1)
		{
			Unlockedlvl13.enabled = true;
			LockedLvl13.enabled = false;
			videoAnim13.SetActive(false);
		}

		// lvl14
		if (PlayerPrefs.GetInt("CametoLvl14") == 1 || PlayerPrefs.GetInt("watchedlvl14") == 1)
		{
			Unlockedlvl14.enabled = true;
			LockedLvl14.enabled = false;
			videoAnim14.SetActive(false);
		}

		// lvl15
		if (PlayerPrefs.GetInt("CametoLvl15") == 1 || PlayerPrefs.GetInt("watchedlvl15") == 1)
		{
			Unlockedlvl15.enabled = true;
			LockedLvl15.enabled = false;
			// Key strings must match exactly what the writing code saves. A misspelled key never
			// throws; it reads as 0, and the tile simply stays locked.
			videoAnim15.SetActive(false);
		}

		// lvl16
		if (PlayerPrefs.GetInt("CametoLvl16") == 1 || PlayerPrefs.GetInt("watchedlvl16") == 1)
		{
			Unlockedlvl16.enabled = true;
			LockedLvl16.enabled = false;
			videoAnim16.SetActive(false);
		}

		// lvl17Bonus
		if (PlayerPrefs.GetInt("CametoLvlBonus2") == 1 || PlayerPrefs.GetInt("watchedlvl17Bonus") == 1)
		{
			Unlockedlvl17Bonus.enabled = true;
			LockedLvl17Bonus.enabled = false;
			// The arrival key is "CametoLvlBonus2", so this tile and the lvl7Bonus tile unlock
			// from different arrival keys even though both are bonus tiles.
			videoAnim17Bonus.SetActive(false);
		}

		// lvl18
		if (PlayerPrefs.GetInt("CametoLvl17") == 1 || PlayerPrefs.GetInt("watchedlvl18") == 1)
		{
			Unlockedlvl18.enabled = true;
			LockedLvl18.enabled = false;
			// Setting "CametoLvl17" unlocks this lvl18 tile, since this is the only row that reads
			// that key.
			videoAnim18.SetActive(false);
		}

		// lvl19
		if (PlayerPrefs.GetInt("CametoLvl18") == 1 || PlayerPrefs.GetInt("watchedlvl19") == 1)
		{
			Unlockedlvl19.enabled = true;
			LockedLvl19.enabled = false;
			// Setting "CametoLvl18" unlocks this lvl19 tile. Saving a key named "CametoLvl19" has
			// no effect in this class.
			videoAnim19.SetActive(false);
		}

		// lvl20
		if (PlayerPrefs.GetInt("CametoLvl20") == 1 || PlayerPrefs.GetInt("watchedlvl20") == 1)
		{
			Unlockedlvl20.enabled = true;
			LockedLvl20.enabled = false;
			videoAnim20.SetActive(false);
		}

		// lvl21
		if (PlayerPrefs.GetInt("CametoLvl21") == 1 || PlayerPrefs.GetInt("watchedlvl21") == 1)
		{
			Unlockedlvl21.enabled = true;
			LockedLvl21.enabled = false;
			videoAnim21.SetActive(false);
		}

		// lvl23
		if (PlayerPrefs.GetInt("CametoLvl23") == 1 || PlayerPrefs.GetInt("watchedlvl23") == 1)
		{
			Unlockedlvl23.enabled = true;
			LockedLvl23.enabled = false;
			videoAnim23.SetActive(false);
		}

		// lvl24
		if (PlayerPrefs.GetInt("CametoLvl24") == 1 || PlayerPrefs.GetInt("watchedlvl24") == 1)
		{
			Unlockedlvl24.enabled = true;
			LockedLvl24.enabled = false;
			videoAnim24.SetActive(false);
		}

		// Newlvl4
		if (PlayerPrefs.GetInt("CametoLvl4New") == 1 || PlayerPrefs.GetInt("Newwatchedlvl4") == 1)
		{
			NewUnlockedlvl4.enabled = true;
			NewLockedLvl4.enabled = false;
			// Saving "CametoLvl4" unlocks only the lvl4 tile, and saving "CametoLvl4New" unlocks
			// only this one. The two tiles never change each other.
			NewvideoAnim4.SetActive(false);
		}

		// Newlvl5
		if (PlayerPrefs.GetInt("CametoLvl5New") == 1 || PlayerPrefs.GetInt("Newwatchedlvl5") == 1)
		{
			NewUnlockedlvl5.enabled = true;
			NewLockedLvl5.enabled = false;
			NewvideoAnim5.SetActive(false);
		}

		// Newlvl7
		if (PlayerPrefs.GetInt("CametoLvl7New") == 1 || PlayerPrefs.GetInt("Newwatchedlvl7") == 1)
		{
			NewUnlockedlvl7.enabled = true;
			NewLockedLvl7.enabled = false;
			NewvideoAnim7.SetActive(false);
		}

		// NewlvlBonus28
		if (PlayerPrefs.GetInt("CametoLvlBonus3") == 1 || PlayerPrefs.GetInt("watchedlvl28") == 1)
		{
			Unlockedlvl28B.enabled = true;
			LockedLvl28B.enabled = false;
			// The arrival key here is "CametoLvlBonus3", paired with "watchedlvl28", which has no
			// "B" in it.
			videoAnim28B.SetActive(false);
		}

		// Newlvl29
		if (PlayerPrefs.GetInt("CametoLvl29") == 1 || PlayerPrefs.GetInt("watchedlvl29") == 1)
		{
			Unlockedlvl29.enabled = true;
			LockedLvl29.enabled = false;
			videoAnim29.SetActive(false);
		}

		// Newlvl30
		if (PlayerPrefs.GetInt("CametoLvl30") == 1 || PlayerPrefs.GetInt("watchedlvl30") == 1)
		{
			Unlockedlvl30.enabled = true;
			LockedLvl30.enabled = false;
			videoAnim30.SetActive(false);
		}

		// Newlvl31
		if (PlayerPrefs.GetInt("CametoLvl31") == 1 || PlayerPrefs.GetInt("watchedlvl31") == 1)
		{
			Unlockedlvl31.enabled = true;
			LockedLvl31.enabled = false;
			videoAnim31.SetActive(false);
		}

		// Newlvl32
		if (PlayerPrefs.GetInt("CametoLvl32") == 1 || PlayerPrefs.GetInt("watchedlvl32") == 1)
		{
			Unlockedlvl32.enabled = true;
			LockedLvl32.enabled = false;
			// The Newlvl29 to Newlvl32 rows use the plain "CametoLvlN" and "watchedlvlN" pattern
			// of the earlier numbered rows. Only their headers say New.
			videoAnim32.SetActive(false);
		}

		// NewEASYlvl1
		if (PlayerPrefs.GetInt("CametoNewLvl1") == 1 || PlayerPrefs.GetInt("watchedNewLvl1") == 1)
		{
			UnlockedNewLvl1.enabled = true;
			LockedNewLvl1.enabled = false;
			// "CametoNewLvl1" is read only here. It is distinct from any "…New" suffixed key, so
			// the EASY and Newlvl tiles unlock separately.
			videoAnimNewLvl1.SetActive(false);
		}

		// NewEASYlvl2
		if (PlayerPrefs.GetInt("CametoNewLvl2") == 1 || PlayerPrefs.GetInt("watchedNewLvl2") == 1)
		{
			UnlockedNewLvl2.enabled = true;
			LockedNewLvl2.enabled = false;
			videoAnimNewLvl2.SetActive(false);
		}

		// NewEASYlvl3
		if (PlayerPrefs.GetInt("CametoNewLvl3") == 1 || PlayerPrefs.GetInt("watchedNewLvl3") == 1)
		{
			UnlockedNewLvl3.enabled = true;
			LockedNewLvl3.enabled = false;
			videoAnimNewLvl3.SetActive(false);
		}

		// NewEASYlvl4
		if (PlayerPrefs.GetInt("CametoNewLvl4") == 1 || PlayerPrefs.GetInt("watchedNewLvl4") == 1)
		{
			UnlockedNewLvl4.enabled = true;
			LockedNewLvl4.enabled = false;
			// The EASY 4 tile reads "CametoNewLvl4" and "watchedNewLvl4", while the Newlvl4 tile
			// reads "CametoLvl4New" and "Newwatchedlvl4". Setting one pair leaves the other tile
			// locked.
			videoAnimNewLvl4.SetActive(false);
		}

		// NewEASYlvl5
		if (PlayerPrefs.GetInt("CametoNewLvl5") == 1 || PlayerPrefs.GetInt("watchedNewLvl5") == 1)
		{
			UnlockedNewLvl5.enabled = true;
			LockedNewLvl5.enabled = false;
			videoAnimNewLvl5.SetActive(false);
		}

		// NewEASYlvl6
		if (PlayerPrefs.GetInt("CametoNewLvl6") == 1 || PlayerPrefs.GetInt("watchedNewLvl6") == 1)
		{
			UnlockedNewLvl6.enabled = true;
			LockedNewLvl6.enabled = false;
			videoAnimNewLvl6.SetActive(false);
		}

		// NewEASYlvl7
		if (PlayerPrefs.GetInt("CametoNewLvl7") == 1 || PlayerPrefs.GetInt("watchedNewLvl7") == 1)
		{
			UnlockedNewLvl7.enabled = true;
			LockedNewLvl7.enabled = false;
			videoAnimNewLvl7.SetActive(false);
		}

		// NewEASYlvl8
		if (PlayerPrefs.GetInt("CametoNewLvl8") == 1 || PlayerPrefs.GetInt("watchedNewLvl8") == 1)
		{
			UnlockedNewLvl8.enabled = true;
			LockedNewLvl8.enabled = false;
			// Adding a tile takes a new field group plus a matching row here, with all three
			// references assigned in the Inspector. Otherwise an unlocked row will throw.
			videoAnimNewLvl8.SetActive(false);
		}
	}
}
