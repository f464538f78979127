/*
 * Shows a persisted on/off switch: state 1 shows the open sprite and state 0 the close sprite, and
 * tapping flips it and saves it under "audioSwitch".
 */
using UnityEngine;
using UnityEngine.UI;

public class Audio_Menu : MonoBehaviour
{
	public Sprite open;

	public Sprite close;

	private int state = 1;

	private void OnEnable()
	{
		// This is re-read on every enable, and it defaults to on when the key is missing.
		state = PlayerPrefs.GetInt("audioSwitch", 1);
		if (state == 1)
		{
			GetComponent<Image>().sprite = open;
		}
		else
		{
			GetComponent<Image>().sprite = close;
		}
	}

	public void OnTapticBtn()
	{
		if (state == 1)
		{
			state = 0;
			GetComponent<Image>().sprite = close;
		}
		else
		{
			state = 1;
			GetComponent<Image>().sprite = open;
		}
		// Saved right away, so the next OnEnable shows this choice.
		PlayerPrefs.SetInt("audioSwitch", state);
	}
}
