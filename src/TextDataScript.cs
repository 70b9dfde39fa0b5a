/*
 * Loads game text and catalogue tables from JSON files in the streaming assets folder into
 * parallel public arrays, with one coroutine per table. Start picks the blueprint folder by the
 * current language, keeps the object across scene loads and launches all twelve loaders at once.
 * Each loader builds its path from BluePrintPath and its own file-name field, waits on WWW,
 * deserializes an array of row dictionaries, and writes each row into the slot given by its ID.
 * Nothing here allocates the arrays, so they must already have their sizes before the loaders run.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using System.IO;
using UnityEngine;

[Serializable]
public class TextDataScript : MonoBehaviour
{
	/// <summary>
	/// Each file-name field is joined to BluePrintPath and then to Application.streamingAssetsPath,
	/// so a name of Food.txt with the default folder is read from
	/// streamingAssetsPath/Blueprints/Food.txt.
	/// </summary>
	public string NotificationsFileName;
	public string CostumesFileName;
	public string BoostsFileName;
	public string FoodFileName;
	public string SkinsFileName;
	public string DiamondsFileName;
	public string GemsFileName;
	public string LoadingFileName;
	public string CreditsFileName;
	public string EXPFileName;
	public string MiscFileName;
	public string NewsFileName;
	/// <summary>
	/// Start overwrites this with Blueprints_JA for Japanese and Blueprints for every other
	/// language, so any value set beforehand is lost.
	/// </summary>
	public string BluePrintPath;
	/// <summary>
	/// Indexed by row ID; slot 0 is never filled, because a row with ID 0 ends the load.
	/// </summary>
	public string[] Notifications;
	
	/// <summary>
	/// The costume arrays are parallel, with index n holding row n's fields, and each must be at
	/// least as long as CostumeName, because only that length bounds the ID.
	/// </summary>
	public string[] CostumeName;
	public string[] CostumeDesc;
	public int[] CostumePrice;
	public string[] CostumeCurrency;
	public int[] CostumeUnlock;

	/// <summary>
	/// Same parallel layout, bounded by BoostName.Length.
	/// </summary>
	public string[] BoostName;
	public string[] BoostDesc;
	public int[] BoostPrice;
	public string[] BoostCurrency;

	/// <summary>
	/// Bounded by FoodName.Length; all six food arrays need at least that length.
	/// </summary>
	public string[] FoodName;
	public string[] FoodDesc;
	public int[] FoodWeight;
	public int[] FoodPrice;
	public string[] FoodCurrency;
	public int[] FoodUnlock;

	/// <summary>
	/// Bounded by SkinName.Length.
	/// </summary>
	public string[] SkinName;
	public string[] SkinDesc;
	public int[] SkinPrice;
	public string[] SkinCurrency;
	public int[] SkinUnlock;
	
	/// <summary>
	/// Bounded by DiamondName.Length; prices here are floats, unlike the int prices of costumes,
	/// boosts, food and skins.
	/// </summary>
	public string[] DiamondName;
	/// <summary>
	/// Holds the prefix from TSGame.GetIAPProductIDPrefix followed by the row's Product ID text.
	/// </summary>
	public string[] DiamondProductID;
	public string[] DiamondDesc;
	public int[] DiamondQuantity;
	public float[] DiamondPrice;

	/// <summary>
	/// Bounded by GemName.Length, with the same layout and prefixing as the diamond arrays.
	/// </summary>
	public string[] GemName;
	public string[] GemProductID;
	public string[] GemDesc;
	public int[] GemQuantity;
	public float[] GemPrice;

	/// <summary>
	/// Bounded by LoadingText.Length.
	/// </summary>
	public string[] LoadingText;
	public int[] LoadingModel;
	public string[] LoadingImage;

	/// <summary>
	/// Bounded by CreditsText.Length.
	/// </summary>
	public string[] CreditsText;
	public int[] CreditsSize;

	/// <summary>
	/// Bounded by EXP.Length; Unlock1 and Unlock2 use the same row IDs.
	/// </summary>
	public int[] EXP;
	public string[] Unlock1;
	public string[] Unlock2;

	/// <summary>
	/// Bounded by MiscPrice.Length; only the Price column is read into it.
	/// </summary>
	public int[] MiscPrice;

	
	/// <summary>
	/// Filled by position rather than by ID: row k of the news file goes to element k, so the array
	/// needs at least as many elements as the file has rows.
	/// </summary>
	public NewsMessage[] NewsMessages;
	
	/// <summary>
	/// Every loader writes this as it walks its rows, so its value after loading depends on which
	/// loader wrote last.
	/// </summary>
	public int CurrentID;
	
	
	/// <summary>
	/// Reads the notification file and stores each row's Notification text at its ID.
	/// </summary>
	public virtual IEnumerator NotificationData()
	{
		Debug.Log("TextDataScript::NotificationData");
		string json = null;
		string filePath;
		
		// in the form of "Blueprints/LoadingScreens.txt"
		filePath = Path.Combine(BluePrintPath, NotificationsFileName);
		Debug.Log("filepath: " + filePath);
		filePath = Path.Combine(Application.streamingAssetsPath, filePath);
		var www = new WWW(filePath);
		yield return www;
		json = www.text;
		// If the result is not an array of row dictionaries, the cast gives null and the foreach
		// throws, which ends this coroutine with nothing stored.
		var parsedResult = JsonFx.Json.JsonReader.Deserialize(json) as Dictionary<string, object>[];
		
		foreach (var entry in parsedResult) {
			CurrentID = TFUtils.LoadInt (entry, "ID");
			
			// The first row whose ID is 0 ends the whole load, and rows after it are dropped, as
			// is a row whose ID does not fit the array.
			if (CurrentID >= Notifications.Length || CurrentID == 0)
				break;
			
			Notifications [CurrentID] = TFUtils.LoadString (entry, "Notification");
		}
	}
	
	/// <summary>
	/// Fills the five costume arrays at each row's ID. With CostumeName of length 10, IDs 1 to 9
	/// are stored, and the first row with ID 0 or 10 or more stops the loop, so later rows are not
	/// read even if their IDs are valid.
	/// </summary>
	public virtual IEnumerator CostumeData()
	{
		Debug.Log("TextDataScript::CostumeData");
		string json = null;
		string filePath;
		
		// in the form of "Blueprints/LoadingScreens.txt"
		filePath = Path.Combine(BluePrintPath, CostumesFileName);
		Debug.Log("filepath: " + filePath);
		filePath = Path.Combine(Application.streamingAssetsPath, filePath);
		var www = new WWW(filePath);
		yield return www;
		json = www.text;
		var parsedResult = JsonFx.Json.JsonReader.Deserialize(json) as Dictionary<string, object>[];
		
		foreach (var entry in parsedResult) {
			CurrentID = TFUtils.LoadInt (entry, "ID");
			
			if (CurrentID >= CostumeName.Length || CurrentID == 0)
				break;
			
			CostumeName [CurrentID] = TFUtils.LoadString (entry, "Name");
			CostumeDesc [CurrentID] = TFUtils.LoadString (entry, "Desc");
			CostumePrice [CurrentID] = TFUtils.LoadInt (entry, "Price");
			CostumeCurrency [CurrentID] = TFUtils.LoadString (entry, "Currency");
			CostumeUnlock [CurrentID] = TFUtils.LoadInt (entry, "Unlock");
			
		}
	}
	
	/// <summary>
	/// Follows the same pattern as CostumeData for the four boost arrays, without the log lines.
	/// </summary>
	public virtual IEnumerator BoostData()
	{
		string json = null;
		string filePath;
		
		// in the form of "Blueprints/LoadingScreens.txt"
		filePath = Path.Combine(BluePrintPath, BoostsFileName);
		filePath = Path.Combine(Application.streamingAssetsPath, filePath);
		var www = new WWW(filePath);
		yield return www;
		json = www.text;
		var parsedResult = JsonFx.Json.JsonReader.Deserialize(json) as Dictionary<string, object>[];
		
		foreach (var entry in parsedResult) {
			CurrentID = TFUtils.LoadInt (entry, "ID");
			
			if (CurrentID >= BoostName.Length || CurrentID == 0)
				break;
			
			BoostName [CurrentID] = TFUtils.LoadString (entry, "Name");
			BoostDesc [CurrentID] = TFUtils.LoadString (entry, "Desc");
			BoostPrice [CurrentID] = TFUtils.LoadInt (entry, "Price");
			BoostCurrency [CurrentID] = TFUtils.LoadString (entry, "Currency");
			
		}
	}
	
	/// <summary>
	/// Follows the same pattern for the six food arrays; Weight is read as an int.
	/// </summary>
	public virtual IEnumerator FoodData()
	{
		string json = null;
		string filePath;
		
		// in the form of "Blueprints/LoadingScreens.txt"
		filePath = Path.Combine(BluePrintPath, FoodFileName);
		filePath = Path.Combine(Application.streamingAssetsPath, filePath);
		var www = new WWW(filePath);
		yield return www;
		json = www.text;
		var parsedResult = JsonFx.Json.JsonReader.Deserialize(json) as Dictionary<string, object>[];
		
		foreach (var entry in parsedResult) {
			CurrentID = TFUtils.LoadInt (entry, "ID");
			
			if (CurrentID >= FoodName.Length || CurrentID == 0)
				break;
			
			FoodName [CurrentID] = TFUtils.LoadString (entry, "Name");
			FoodDesc [CurrentID] = TFUtils.LoadString (entry, "Desc");
			FoodWeight [CurrentID] = TFUtils.LoadInt (entry, "Weight");
			FoodPrice [CurrentID] = TFUtils.LoadInt (entry, "Price");
			FoodCurrency [CurrentID] = TFUtils.LoadString (entry, "Currency");
			FoodUnlock [CurrentID] = TFUtils.LoadInt (entry, "Unlock");
			
		}
	}
	
	/// <summary>
	/// Follows the same pattern for the five skin arrays.
	/// </summary>
	public virtual IEnumerator SkinData()
	{
		string json = null;
		string filePath;
		
		// in the form of "Blueprints/LoadingScreens.txt"
		filePath = Path.Combine(BluePrintPath, SkinsFileName);
		filePath = Path.Combine(Application.streamingAssetsPath, filePath);
		var www = new WWW(filePath);
		yield return www;
		json = www.text;
		var parsedResult = JsonFx.Json.JsonReader.Deserialize(json) as Dictionary<string, object>[];
		
		foreach (var entry in parsedResult) {
			CurrentID = TFUtils.LoadInt (entry, "ID");

			if (CurrentID >= SkinName.Length || CurrentID == 0)
				break;
			
			SkinName [CurrentID] = TFUtils.LoadString (entry, "Name");
			SkinDesc [CurrentID] = TFUtils.LoadString (entry, "Desc");
			SkinPrice [CurrentID] = TFUtils.LoadInt (entry, "Price");
			SkinCurrency [CurrentID] = TFUtils.LoadString (entry, "Currency");
			SkinUnlock [CurrentID] = TFUtils.LoadInt (entry, "Unlock");
		}
	}
	
	/// <summary>
	/// Follows the same pattern for the diamond arrays and adds the store prefix to each product
	/// ID.
	/// </summary>
	public virtual IEnumerator DiamondData()
	{
		string json = null;
		string filePath;
		
		// in the form of "Blueprints/LoadingScreens.txt"
		filePath = Path.Combine(BluePrintPath, DiamondsFileName);
		filePath = Path.Combine(Application.streamingAssetsPath, filePath);
		var www = new WWW(filePath);
		yield return www;
		json = www.text;
		var parsedResult = JsonFx.Json.JsonReader.Deserialize(json) as Dictionary<string, object>[];
		
		// Fetched once before the loop and put in front of every row's Product ID, so a prefix P
		// and a Product ID of d1 give Pd1.
		string prefix = TSGame.GetIAPProductIDPrefix();
		foreach (var entry in parsedResult) {
			CurrentID = TFUtils.LoadInt (entry, "ID");
			
			if (CurrentID >= DiamondName.Length || CurrentID == 0)
				break;
			
			DiamondName[CurrentID] = TFUtils.LoadString(entry, "Name");
			DiamondProductID[CurrentID] = prefix + TFUtils.LoadString(entry, "Product ID");
			DiamondDesc[CurrentID] = TFUtils.LoadString(entry, "Desc");
			DiamondQuantity[CurrentID] = TFUtils.LoadInt(entry, "Quantity");
			// Price is read with LoadFloat, so fractional prices are kept.
			DiamondPrice[CurrentID] = TFUtils.LoadFloat(entry, "Price");
		}
		
	}
	
	/// <summary>
	/// Works like DiamondData but fills the gem arrays from GemsFileName.
	/// </summary>
	public virtual IEnumerator GemData()
	{
		string json = null;
		string filePath;
		
		// in the form of "Blueprints/LoadingScreens.txt"
		filePath = Path.Combine(BluePrintPath, GemsFileName);
		filePath = Path.Combine(Application.streamingAssetsPath, filePath);
		var www = new WWW(filePath);
		yield return www;
		json = www.text;
		var parsedResult = JsonFx.Json.JsonReader.Deserialize(json) as Dictionary<string, object>[];
		
		string prefix = TSGame.GetIAPProductIDPrefix();
		foreach (var entry in parsedResult) {
			CurrentID = TFUtils.LoadInt (entry, "ID");
			
			if (CurrentID >= GemName.Length || CurrentID == 0)
				break;
			
			GemName[CurrentID] = TFUtils.LoadString(entry, "Name");
			GemProductID[CurrentID] = prefix + TFUtils.LoadString(entry, "Product ID");
			GemDesc[CurrentID] = TFUtils.LoadString(entry, "Desc");
			GemQuantity[CurrentID] = TFUtils.LoadInt(entry, "Quantity");
			GemPrice[CurrentID] = TFUtils.LoadFloat(entry, "Price");
		}
	}
	
	/// <summary>
	/// Stores each row's Text, Model and Image at its ID.
	/// </summary>
	public virtual IEnumerator LoadingData()
	{
		string json = null;
		string filePath;
		
		// in the form of "Blueprints/LoadingScreens.txt"
		filePath = Path.Combine(BluePrintPath, LoadingFileName);
		filePath = Path.Combine(Application.streamingAssetsPath, filePath);
		var www = new WWW(filePath);
		yield return www;
		json = www.text;
		var parsedResult = JsonFx.Json.JsonReader.Deserialize(json) as Dictionary<string, object>[];
		
		foreach (var entry in parsedResult) 
		{
			CurrentID = TFUtils.LoadInt (entry, "ID");
			
			if (CurrentID >= LoadingText.Length || CurrentID == 0)
				break;
			
			LoadingText [CurrentID] = TFUtils.LoadString (entry, "Text");
			LoadingModel [CurrentID] = TFUtils.LoadInt (entry, "Model");
			LoadingImage [CurrentID] = TFUtils.LoadString (entry, "Image");
			
		}
	}
	
	/// <summary>
	/// Stores each row's Text and Size at its ID.
	/// </summary>
	public virtual IEnumerator CreditsData()
	{
		string json = null;
		string filePath;
		
		// in the form of "Blueprints/LoadingScreens.txt"
		filePath = Path.Combine(BluePrintPath, CreditsFileName);
		filePath = Path.Combine(Application.streamingAssetsPath, filePath);
		var www = new WWW(filePath);
		yield return www;
		json = www.text;
		var parsedResult = JsonFx.Json.JsonReader.Deserialize(json) as Dictionary<string, object>[];
		
		foreach (var entry in parsedResult) {
			CurrentID = TFUtils.LoadInt (entry, "ID");
			
			if (CurrentID >= CreditsText.Length || CurrentID == 0)
				break;
			
			CreditsText [CurrentID] = TFUtils.LoadString (entry, "Text");
			CreditsSize [CurrentID] = TFUtils.LoadInt (entry, "Size");
			
		}
	}
	
	/// <summary>
	/// Stores each row's EXP value and its two unlock strings at its ID.
	/// </summary>
	public virtual IEnumerator EXPData()
	{
		string json = null;
		string filePath;
		
		// in the form of "Blueprints/LoadingScreens.txt"
		filePath = Path.Combine(BluePrintPath, EXPFileName);
		filePath = Path.Combine(Application.streamingAssetsPath, filePath);
		var www = new WWW(filePath);
		yield return www;
		json = www.text;
		var parsedResult = JsonFx.Json.JsonReader.Deserialize(json) as Dictionary<string, object>[];
		
		foreach (var entry in parsedResult) {
			CurrentID = TFUtils.LoadInt (entry, "ID");
			
			if (CurrentID >= EXP.Length || CurrentID == 0)
				break;

			EXP [CurrentID] = TFUtils.LoadInt (entry, "EXP");
			Unlock1 [CurrentID] = TFUtils.LoadString (entry, "Unlock1");
			Unlock2 [CurrentID] = TFUtils.LoadString (entry, "Unlock2");
		}
	}
	
	/// <summary>
	/// Stores only each row's Price at its ID.
	/// </summary>
	public virtual IEnumerator MiscData()
	{
		string json = null;
		string filePath;
		
		// in the form of "Blueprints/LoadingScreens.txt"
		filePath = Path.Combine(BluePrintPath, MiscFileName);
		filePath = Path.Combine(Application.streamingAssetsPath, filePath);
		var www = new WWW(filePath);
		yield return www;
		json = www.text;
		var parsedResult = JsonFx.Json.JsonReader.Deserialize(json) as Dictionary<string, object>[];
		
		foreach (var entry in parsedResult) {
			CurrentID = TFUtils.LoadInt (entry, "ID");
			
			if (CurrentID >= MiscPrice.Length || CurrentID == 0)
				break;
			
			MiscPrice [CurrentID] = TFUtils.LoadInt (entry, "Price");
			
		}
	}
	
	/// <summary>
	/// Unlike the other loaders, this one has no ID column and no stop condition: every row is
	/// stored, in file order.
	/// </summary>
	public virtual IEnumerator NewsData()
	{
		string json = null;
		string filePath;
		
		// in the form of "Blueprints/LoadingScreens.txt"
		filePath = Path.Combine(BluePrintPath, NewsFileName);
		filePath = Path.Combine(Application.streamingAssetsPath, filePath);
		var www = new WWW(filePath);
		yield return www;
		json = www.text;
		var parsedResult = JsonFx.Json.JsonReader.Deserialize(json) as Dictionary<string, object>[];
		
		// Reset so that the first row lands in element 0.
		CurrentID = 0;
		foreach (var entry in parsedResult) {
			NewsMessages [CurrentID].MessageID = TFUtils.LoadString (entry, "MessageID");
			NewsMessages [CurrentID].Title = TFUtils.LoadString (entry, "Title");
			NewsMessages [CurrentID].Message = TFUtils.LoadString (entry, "Message");
			// GemReward comes from the Currency column, not from a column of the same name.
			NewsMessages [CurrentID].GemReward = TFUtils.LoadInt (entry, "Currency");
			NewsMessages [CurrentID].Frequency = TFUtils.LoadInt (entry, "Frequency");
			NewsMessages [CurrentID].Priority = TFUtils.LoadInt (entry, "Priority");
			NewsMessages [CurrentID].Action = TFUtils.LoadString (entry, "Action");
			
			// After the loop, CurrentID equals the number of rows read, for example 3 for a
			// three-row file.
			CurrentID++;
		}
	}
	
	public virtual void Start ()
	{
		// initialize language
		LORNETIALocalization.Get(null);
		
		
		// BluePrintPath has to be set before the StartCoroutine calls below, because each
		// coroutine builds its path synchronously inside StartCoroutine, before its first yield.
		if (Language.CurrentLanguage() == LanguageCode.Japanese)
			BluePrintPath = "Blueprints_JA";
		else
			BluePrintPath = "Blueprints";
		
		Debug.Log("LanguageCode = " + Language.CurrentLanguage() + " Blueprints: " + BluePrintPath);
		
		// Keeps this component, and with it the loaded arrays, alive when a new scene loads.
		DontDestroyOnLoad (gameObject);

		Debug.Log("will start to load notification data");
		// The twelve loads run concurrently and finish in no fixed order. This class sets no flag
		// when they are done, so readers in early frames may still see unfilled arrays.
		StartCoroutine(NotificationData());
		Debug.Log("will start to load costume data");
		StartCoroutine (CostumeData ());
		StartCoroutine (BoostData ());
		StartCoroutine (FoodData ());
		StartCoroutine (SkinData ());
		StartCoroutine (DiamondData ());
		StartCoroutine (GemData ());
		StartCoroutine (LoadingData ());
		StartCoroutine (CreditsData ());
		StartCoroutine (EXPData ());
		StartCoroutine (MiscData ());
		StartCoroutine (NewsData ());
		
	}
	
	public virtual void Main()
	{
	}
	
}
