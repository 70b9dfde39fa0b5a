/*
 * A plain data holder that pairs a description and a FoodType with an integer FoodSpat amount.
 */
using UnityEngine;

[System.Serializable]
public class FoodInfo {
	public string description;
	public FoodType foodType;
	public int FoodSpat;

	public FoodInfo(string desc, FoodType ft, int spatAmt) {
		description = desc;
		foodType = ft;
		FoodSpat = spatAmt;
	}

}
