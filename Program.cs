// The example: does Unity's part and prints each job's result.
using UnityEngine;
using UnityEngine.UI;

// Adds the Image that the last line reads back. open and close are separate Sprite objects, so
// comparing against close tests which one is set.
var audio = Enable<Audio_Menu>(a => { a.gameObject.AddComponent<Image>(); a.open = new(); a.close = new(); });
var gold = Enable<GoldDown>(g => g.gold = new());
var brick = Enable<Move_Challenge>(m => m.brick = new GameObject().transform);
audio.OnTapticBtn();
// Runs 128 frames of 1/64 second each.
Engine.Run(2);
brick.gameObject.SetActive(false);
// This is the live child list, so coins removed later show in the final count.
var coins = gold.transform.children;
Console.WriteLine($"{coins.Count} coins fell to y {coins.Max(c => c.localPosition.Y)}");
gold.CloseGoldDown();
Engine.Run(3);
Console.WriteLine($"gold hidden: {!gold.gameObject.activeSelf}, coins left: {coins.Count}\nbrick y: {brick.brick.position.Y}\naudio off: {audio.GetComponent<Image>().sprite == audio.close}, saved {PlayerPrefs.GetInt("audioSwitch", 1)}");

// set runs while the object is still inactive, so its fields are filled before activation calls
// OnEnable.
T Enable<T>(Action<T> set) where T : MonoBehaviour, new()
{
	var script = new GameObject().AddComponent<T>();
	set(script);
	script.gameObject.SetActive(true);
	return script;
}
