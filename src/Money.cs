/*
 * Holds the player's money in one static instance and mirrors it to PlayerPrefs. When no instance
 * exists, the static methods read and write PlayerPrefs directly.
 */
using UnityEngine;
using UnityEngine.UI;

public class Money : MonoBehaviour
{
	private static Money instance;

	[System.Reflection.Obfuscation(Exclude = true)]
	public int money;

	private Text label;

	public bool persistent;

	public bool extraFlag;

	private void Start()
	{
		// A second Money only logs an error. It still replaces instance below.
		if (instance != null)
		{
			Debug.LogError(d.gxz.hyvj());
		}
		label = GetComponent<Text>();
		if (persistent)
		{
			money = PlayerPrefs.GetInt(d.gxz.hyvk(), 0);
			UpdateUI();
		}
		instance = this;
	}

	private void Update()
	{
	}

	/// <summary>
	/// A persistent instance overwrites the stored total. A non-persistent one adds its session
	/// amount to the stored total and then zeroes its own count, so a repeated call never adds the
	/// same money twice.
	/// </summary>
	public static void Save()
	{
		if (instance)
		{
			if (instance.persistent)
			{
				PlayerPrefs.SetInt(d.gxz.hyvk(), instance.money);
				PlayerPrefs.Save();
			}
			else
			{
				PlayerPrefs.SetInt(d.gxz.hyvk(), PlayerPrefs.GetInt(d.gxz.hyvk(), 0) + instance.money);
				PlayerPrefs.Save();
				instance.money = 0;
			}
		}
	}

	public void UpdateUI()
	{
		if (label)
		{
			label.text = d.gxz.hyuz() + money;
		}
	}

	public static void AddMoney(int amount)
	{
		if (instance)
		{
			Debug.Log(d.gxz.hyvl() + amount);
			instance.money += amount;
			instance.UpdateUI();
			if (instance.persistent)
			{
				// Persistent instances save on every change. Non-persistent ones wait for an
				// explicit Save.
				Save();
			}
		}
		else
		{
			PlayerPrefs.SetInt(d.gxz.hyvk(), PlayerPrefs.GetInt(d.gxz.hyvk(), 0) + amount);
			PlayerPrefs.Save();
		}
	}

	public static void RemoveMoney(int amount)
	{
		if (instance)
		{
			instance.money -= amount;
			instance.UpdateUI();
			if (instance.persistent)
			{
				Save();
			}
		}
		else
		{
			PlayerPrefs.SetInt(d.gxz.hyvk(), PlayerPrefs.GetInt(d.gxz.hyvk(), 0) - amount);
			PlayerPrefs.Save();
		}
	}

	public static int GetMoney()
	{
		if (instance)
		{
			return instance.money;
		}
		// Without an instance, the stored total is returned, and it is 0 if no value has been
		// saved yet.
		return PlayerPrefs.GetInt(d.gxz.hyvk(), 0);
	}

	[ContextMenu("Parayı Maxla")]
	private void MaxMoney()
	{
		PlayerPrefs.SetInt(d.gxz.hyvk(), 9999999);
	}

	[ContextMenu("Parayı Minle")]
	private void ResetMoney()
	{
		// Deletes every PlayerPrefs key, not only the money value.
		PlayerPrefs.DeleteAll();
	}
}
