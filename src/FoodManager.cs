/*
 * Keeps one food count per FoodType in an array, indexed by the enum cast to int, plus a running
 * FoodEaten total. Its object is kept alive across scene loads.
 */
using UnityEngine;

[System.Serializable]
public class FoodManager : MonoBehaviour {
	private FoodInfo[] foodItems;
	private int[] FoodCounts;

	private int FoodEaten;

	public virtual int GetFoodEaten() {
		return FoodEaten;
	}

	public virtual void AdjFoodEaten(int inc) {
		FoodEaten += inc;
	}

	public virtual void SetFoodEaten(int val) {
		FoodEaten = val;
	}

	/// <summary>
	/// The count methods need Awake to have run first, because FoodCounts is null before then.
	/// </summary>
	public virtual void IncFood(FoodType index) {
	 	FoodCounts[(int)index] = FoodCounts[(int)index] + 1;
	}

	public virtual void DecFood(FoodType index) {
	  	// There is no floor on the counts, so DecFood on a count of 0 gives -1.
	  	FoodCounts[(int)index] = FoodCounts[(int)index] - 1;
	}

	public virtual int GetFoodCount(FoodType index) {
	 	return FoodCounts[(int)index];
	}

	public virtual void SetFoodCount(FoodType index, int val) {
	 	FoodCounts[(int)index] = val;
	}

	public virtual void Awake() {
		// MAX_FOOD_ITEMS sizes the array, so a FoodType value at or above it throws
		// IndexOutOfRangeException in the count methods.
		FoodCounts = new int[(int)FoodType.MAX_FOOD_ITEMS];

		for (int i = 0; i < (int)FoodType.MAX_FOOD_ITEMS; i++)
			FoodCounts[i] = 0;


		foodItems = new FoodInfo[3];
		foodItems[0] = new FoodInfo("Boba", FoodType.Boba ,340);
		foodItems[1] = new FoodInfo("Boba", FoodType.Boba ,340);
		foodItems[2] = new FoodInfo("Boba", FoodType.Boba ,340);
	}

	public virtual void Start() {
		DontDestroyOnLoad(gameObject);
	 }

}
